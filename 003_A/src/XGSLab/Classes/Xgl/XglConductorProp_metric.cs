/*
 * Adds two read-only layout values, L and a, to the conductor properties shown under the Layout
 * category. In imperial mode each getter returns ImperialConversion.XN of the stored value, while
 * each setter writes to the stored conductor field directly.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using A;
using DevExpress.XtraReports.UserDesigner;
using XGSLab.Classes.Xgl;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglConductorProp_metric : XglConductorProp, XBN
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public XglConductorProp_metric() : base(){}

        /// <summary>
        /// constructor
        /// </summary>
        public XglConductorProp_metric(GsDataEntities ctx, Translator lang, bool isMetric) : base(ctx, lang, isMetric) { }

        [GV("n3")]
        [TypeConverter(typeof(PV))]
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("L [m]")]
        [Description("L")]
        [PropertyOrder(2)]
        [Category("Layout")]
        public double L
        { get
            {
                // With imperial units the stored value goes through ImperialConversion.XN before display. The
                // stored value itself stays as it is.
                if (_isMetric == false)
                    return ImperialConversion.XN(_cond.ly_L, true);
                else
                    return _cond.ly_L; }
            // The setter does no unit conversion in either mode, so the value is stored exactly as
            // given.
            set { _cond.ly_L = value; }
        }

        [PropertyOrder(3)]
        [DisplayName("a [m]")]
        [Description("a")]
        [Browsable(true)]
        [GV("n3")]
        [ReadOnly(true)]
        [Category("Layout")]
        [TypeConverter(typeof(PV))]
        public double a
        { get
            {
                // Same rule as L: only the returned value is converted, and _cond.ly_a itself is
                // left unchanged.
                if (_isMetric == false)
                    return ImperialConversion.XN(_cond.ly_a, true);
                else
                    return _cond.ly_a; }
            set { _cond.ly_a = value; }
        }
    }
}
