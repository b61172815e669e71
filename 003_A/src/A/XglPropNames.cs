using XGSLab.Classes;
using XGSLab.Classes.Xgl;

namespace A
{
    // The property-grid views name their marker, precision attribute and converters under these
    // names too; each is the readable class it derives from.
    public interface XBN : IXMM { }

    public class GVAttribute : XglPropPrecisionAttribute
    {
        public GVAttribute(string format) : base(format) { }
    }

    public class PV : XgslNoCalcDoubleCnv { }

    public class GR : XgslPoint3dCnv { }
}
