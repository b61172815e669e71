namespace XglGlobalsLibrary.XglLanguageLibrary
{
    /// <summary>
    /// Number formats of the shape forms.
    /// </summary>
    public static class XglUtils
    {
        /// <summary>
        /// Lengths, angles and coordinates are shown with three decimals, as in the 3D shape
        /// form of the drawing library.
        /// </summary>
        public static string DoubleNumberFormat() => "0.000";
    }
}
