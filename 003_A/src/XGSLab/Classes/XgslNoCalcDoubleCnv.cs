using PRIROBEXLibrary.Classes.Formatters;

namespace XGSLab.Classes
{
    /// <summary>
    /// Shows a double as it is (no unit conversion), with the format of the property's
    /// XglPropPrecisionAttribute when it has one.
    /// </summary>
    public class XgslNoCalcDoubleCnv : FormatedDouble
    {
    }
}
