/*
 * Presents one Conductors record in a property grid, with layout coordinates, a division count and
 * text for its library, type and description. SetProperty must run first: it stores the record,
 * fills the three text properties, looks up the conductor's layer in the context's Local layers
 * and fetches the project info whose translation is added to every Start and End reading. It uses
 * _ctx and _lang without a null check, so the wrapper needs the constructor that takes them.
 */
using A;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Classes.Graphics3D;
using PRIROBEXLibrary.Ext;
using System;
using System.ComponentModel;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglScreenedProp : XglProp, XBN
    {
        /// <summary>
        /// These three fields are set only by SetProperty, and getters that read them throw until
        /// then, except LayerName, which tolerates a missing layer.
        /// </summary>
        private Conductors _cond;
        private CadLayers _layer;
        private ProjectInfo _projectInfo;

        public XglScreenedProp()
        {

        }

        public XglScreenedProp(GsDataEntities ctx, Translator lang, bool isMetric) : base(ctx, lang, isMetric)
        {

        }

        public void SetProperty(Conductors cond)
        {
            _cond = cond;

            // IdCondType is cast to the CondType enum and turned into text once here, so Library
            // and CondType do not follow later changes to the record until SetProperty runs again.
            CondType ct = (CondType)cond.IdCondType;

            Library = BVN.O(BVN.O(ct), _lang);
            CondType = BVN.O(ct, _lang);

            Description = _ctx.O(cond.IdCondType, cond.IdCond);

            _layer = _ctx.CadLayers.Local.FirstOrDefault(i => i.ID == cond.IDLayer);

            _projectInfo = _ctx.O("", 1);
        }

        /// <summary>
        /// Browsable(false) hides this from the grid, unlike IdCad.
        /// </summary>
        [Browsable(false), ReadOnly(true), Category("General")]
        [DisplayName("ID"), Description("Identity")]
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        public int ID { get => _cond.ID; }

        /// <summary>
        /// A null IdCad shows as 0; the setter writes straight into the record.
        /// </summary>
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(2)]
        [Browsable(true), Category("General"), ReadOnly(true)]
        [DisplayName("IdCad"), Description("IdCad")]
        public int IdCad { get => _cond.IdCad ?? 0; set => _cond.IdCad = value; }

        /// <summary>
        /// Shows empty text when no Local layer matched IDLayer.
        /// </summary>
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(5)]
        [Category("General")]
        [DisplayName("LayerName"), Description("LayerName")]
        [Browsable(true), ReadOnly(true)]
        public string LayerName { get => _layer?.Name ?? ""; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(0)]
        [Category("Layout")]
        [DisplayName("Start"), Description("Start")]
        [Browsable(true), ReadOnly(true)]
        [TypeConverter(typeof(PRIROBEXLibrary.Classes.Graphics3D.Point3DConverter))]
        public Point3D Start
        {
            // Adds the project translation to X and Y and negates Z: ly_Xs 2, ly_Ys 5 and ly_Zs
            // 0.5 with translation (100, 200) give (102, 205, -0.5). The last argument is true
            // when the wrapper is not metric.
            get => new Point3D(_cond.ly_Xs + _projectInfo.TranslationX, _cond.ly_Ys + _projectInfo.TranslationY, -_cond.ly_Zs, !_isMetric); set
            {
                _cond.ly_Xs = value.X;
                _cond.ly_Ys = value.Y;
                _cond.ly_Zs = value.Z;
            }
        }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Category("Layout")]
        [DisplayName("End"), Description("End")]
        [Browsable(true), ReadOnly(true)]
        [TypeConverter(typeof(PRIROBEXLibrary.Classes.Graphics3D.Point3DConverter))]
        public Point3D End
        {
            // Uses the same mapping as Start, applied to the end-point fields.
            get => new Point3D(_cond.ly_Xe + _projectInfo.TranslationX, _cond.ly_Ye + _projectInfo.TranslationY, -_cond.ly_Ze, !_isMetric); set
            {
                _cond.ly_Xe = value.X;
                _cond.ly_Ye = value.Y;
                _cond.ly_Ze = value.Z;
            }
        }

        /// <summary>
        /// Bound to ly_L and given the n3 format, which shows three decimals.
        /// </summary>
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(2)]
        [Category("Layout")]
        [DisplayName("L [m]"), Description("L")]
        [Browsable(true), ReadOnly(true)]
        [TypeConverter(typeof(PRIROBEXLibrary.Classes.Formatters.FormatedDouble)), Format("n3")]
        public double L { get => _cond.ly_L; set => _cond.ly_L = value; }


        [DevExpress.XtraReports.UserDesigner.PropertyOrder(0)]
        [Category("Division")]
        [DisplayName("Division"), Description("Elements")]
        [Browsable(true), ReadOnly(true)]
        public int Division { get => _cond.dv_N; set => _cond.dv_N = value; }



        /// <summary>
        /// Library, CondType and Description are plain stored text filled by SetProperty, not read
        /// from the record.
        /// </summary>
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(0)]
        [Category("Properties")]
        [DisplayName("Library"), Description("Library")]
        [Browsable(true), ReadOnly(true)]
        public string Library { get; set; }


        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Category("Properties")]
        [DisplayName("CondType"), Description("CondType")]
        [Browsable(true), ReadOnly(true)]
        public string CondType { get; set; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(2)]
        [Category("Properties")]
        [DisplayName("Description"), Description("Description")]
        [Browsable(true), ReadOnly(true)]
        public string Description { get; set; }
    }
}
