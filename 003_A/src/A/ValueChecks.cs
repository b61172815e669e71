using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// Bound checks of the edit forms' Validating handlers: true (cancel the edit) when the edit's
    /// text is not a number or lies beyond the bound. The message comes from the form's
    /// InvalidValue handler.
    /// </summary>
    public static class ValueChecks
    {
        /// <summary>The value is below the lower bound (the bound itself is allowed).</summary>
        public static bool XN(TextEdit edit, double min) => !double.TryParse(edit.Text, out double value) || value < min;

        /// <summary>The value is above the upper bound (the bound itself is allowed).</summary>
        public static bool NN(TextEdit edit, double max) => !double.TryParse(edit.Text, out double value) || value > max;

        /// <summary>
        /// The value is not above the lower bound (the bound itself refused): CoronaForm.CoronaAndHandlers's counterpart of XN
        /// for a value that must stay above zero.
        /// </summary>
        public static bool FN(TextEdit edit, double min) => !double.TryParse(edit.Text, out double value) || value <= min;

        /// <summary>
        /// The bundle check of CoronaForm.CoronaAndHandlers: the conductor's diameter (first) must stay below the bundle's
        /// (second); true when either is not a number or the first is not smaller.
        /// </summary>
        public static bool O(TextEdit first, TextEdit second) =>
            !double.TryParse(first.Text, out double inner) || !double.TryParse(second.Text, out double outer) || inner >= outer;
        /// <summary>Alternate shading of the conductor grid's groups (VNN): a group at an even place among the groups (the lighter shade).</summary>
        public static bool O(int groupIndex) => groupIndex % 2 == 0;

        /// <summary>A group at an odd place (the darker shade); a row whose group is not listed (-1) is neither.</summary>
        public static bool AN(int groupIndex) => groupIndex % 2 == 1;
        /// <summary>The text is not a number (VW's edit checked without a bound).</summary>
        public static bool FN(string text) => !double.TryParse(text, out double value);
    }
}
