/*
 * Adds the L and a length properties to the conductor grid, showing each stored value as-is in
 * metric mode and through ImperialConversion.XN otherwise.
 */
using System;
using A;
using System.ComponentModel;
using System.Numerics;
using DevExpress.XtraReports.UserDesigner;
using XGSLabData.db;
using Point3D = PRIROBEXLibrary.Classes.Graphics3D.Point3D;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglConductorProp_imperial : XglConductorProp, IXMM
    {
        public XglConductorProp_imperial()
            : base()
        {
        }

        public XglConductorProp_imperial(GsDataEntities ctx, Translator lang, bool isMetric) : base(ctx, lang, isMetric)
        {
        }

        #region Layout
        /// <summary>
        /// L and a are on the list HidePhisicalProp hides, so they leave the grid while
        /// MultiSelection is true.
        /// </summary>
        [PropertyOrder(2)]
        [TypeConverter(typeof(XGSLab.Classes.XgslNoCalcDoubleCnv))]
        [ReadOnly(true)]
        [Category("Layout")]
        [DisplayName("L [ft]")]
        [Browsable(true)]
        [Description("L")]
        [XglPropPrecisionAttribute("n3")]
        public double L
        {
            // The setter stores the value as given, with no conversion.
            get { return _isMetric ? _cond.ly_L : ImperialConversion.XN(_cond.ly_L); }
            set { _cond.ly_L = value; }
        }

        [PropertyOrder(3)]
        [TypeConverter(typeof(XGSLab.Classes.XgslNoCalcDoubleCnv))]
        [ReadOnly(true)]
        [Category("Layout")]
        [DisplayName("a [ft]")]
        [Browsable(true)]
        [Description("a")]
        [XglPropPrecisionAttribute("n3")]
        public double a
        {
            // Same metric/imperial switch as L, applied to ly_a.
            get { return _isMetric ? _cond.ly_a : ImperialConversion.XN(_cond.ly_a); }
            set { _cond.ly_a = value; }
        }
    }
    #endregion
}
