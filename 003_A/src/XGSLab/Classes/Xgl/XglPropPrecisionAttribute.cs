using PRIROBEXLibrary.Ext;

namespace XGSLab.Classes.Xgl
{
    /// <summary>The number format (for example "n3") a property-grid value is shown with.</summary>
    public class XglPropPrecisionAttribute : FormatAttribute
    {
        public XglPropPrecisionAttribute(string format) : base(format)
        {
        }
    }
}
