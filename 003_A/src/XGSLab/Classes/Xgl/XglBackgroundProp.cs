/*
 * Presents one CAD background line in a property grid as a read-only ID, source ID, layer name,
 * start point and end point. SetProperty must be called before any getter is read, since every
 * getter dereferences _line. Attributes set each property's name, category and order, and the
 * points are rebuilt on each read.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UserDesigner;
using PRIROBEXLibrary.Classes.Graphics3D;
using XGSLabData.db;
using a = A.Translator;
using XglLib = XglCadLibrary.Entities;
using RX = A.XBN;
using GR = A.GR;

namespace XGSLab.Classes.Xgl
{
    public class XglBackgroundProp : XglProp, RX
    {
        /// <summary>
        /// Set only by SetProperty; it stays null after either constructor.
        /// </summary>
        private XglLib.XglLine _line;

        public XglBackgroundProp()
        { }
        /// <summary>
        /// Passes the context, translator and unit flag to the base, which supplies _isMetric.
        /// </summary>
        public XglBackgroundProp(GsDataEntities ctx, a lang, bool isMetric) : base(ctx, lang, isMetric)
        {}

        public void SetProperty(XglLib.XglLine line)
        {_line = line;}

        #region Properties

        [DisplayName("ID")]
        [Description("Identity")]
        [ReadOnly(true)]
        [Category("General")]
        [Browsable(true)]
        [PropertyOrder(1)]
        public int ID
        {
            get { return _line.ID; }
        }

        [DisplayName("IdCad")]
        [ReadOnly(true)]
        [Category("General")]
        [Browsable(true)]
        [Description("IdCad")]
        [PropertyOrder(2)]
        public int IdCad
        {
            get { return _line.SourceID; }
        }

        [DisplayName("LayerName")]
        [Description("LayerName")]
        [Category("General")]
        [Browsable(true)]
        [ReadOnly(true)]
        [PropertyOrder(5)]
        public string LayerName
        {
            get
            {
                return _line.LayerName;
            }
        }

        [DisplayName("Start")]
        [Description("Start")]
        [TypeConverter(typeof(GR))]
        [Category("Layout")]
        [Browsable(true)]
        [ReadOnly(true)]
        [PropertyOrder(0)]
        public Point3D Start
        {
            // A new Point3D is built on each read with !_isMetric as its flag, so changing the
            // returned point does not touch _line.
            get { return new Point3D(_line.StartPoint.X, _line.StartPoint.Y, _line.StartPoint.Z, !_isMetric); }
        }

        [DisplayName("End")]
        [Description("End")]
        [TypeConverter(typeof(GR))]
        [Category("Layout")]
        [Browsable(true)]
        [ReadOnly(true)]
        [PropertyOrder(1)]
        public Point3D End
        {
            get { return new Point3D(_line.EndPoint.X, _line.EndPoint.Y, _line.EndPoint.Z, !_isMetric); }
        }
        #endregion
    }
}
