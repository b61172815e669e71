namespace A
{
    /// <summary>
    /// Page layout of the report pages (QZ): the values QZ's comments give, and the font QZ's
    /// designer sets on its labels.
    /// </summary>
    public static class Declare
    {
        /// <summary>Page space available.</summary>
        public const float ReportsWidth = 775;

        /// <summary>Footer height minus logo height.</summary>
        public const float ReportsMaxWidthHeight = 478;

        /// <summary>Left and right margin.</summary>
        public const float ReportsMargins = 10;

        /// <summary>Font of the labels drawn on the pages.</summary>
        public const string ReportLabelFonType = "Tahoma";
    }
}
