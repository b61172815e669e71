using System.Globalization;
using DevExpress.XtraEditors;

namespace XglLibrary.Classes.HelpersAndGlobals
{
    /// <summary>
    /// Checks on the values typed into edit boxes.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// True when the box does not hold a number, or holds one lower than x.
        /// </summary>
        public static bool IsXlowerThan(TextEdit edit, float x)
        {
            return !float.TryParse(edit.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out float value) || value < x;
        }
    }
}
