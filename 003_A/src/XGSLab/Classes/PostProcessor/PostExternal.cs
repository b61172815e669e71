using System;

namespace XGSLab.Classes.PostProcessor
{
    /// <summary>
    /// Length conversions of the report pages (QZ) between millimetres and the English unit,
    /// the inch (25.4 mm, as UnitTextEdit and XglTextBoxUM take it).
    /// </summary>
    public static class PostExternal
    {
        const double MillimetresPerInch = 25.4;

        /// <summary>Millimetres to inches, rounded up to a whole inch when <paramref name="ceil"/> is set.</summary>
        public static double FromMilimitersCeil(double value, bool ceil)
        {
            double inches = FromMilimitersEnglish(value);
            return ceil ? Math.Ceiling(inches) : inches;
        }

        /// <summary>Millimetres to inches.</summary>
        public static double FromMilimitersEnglish(double value) => value / MillimetresPerInch;

        /// <summary>Inches to millimetres.</summary>
        public static double ToMiliters_US(double value) => value * MillimetresPerInch;
    }
}
