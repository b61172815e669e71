using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// Bound checks of the edit forms' Validating handlers: true (cancel the edit) when the edit's
    /// text is not a number or lies beyond the bound. The message comes from the form's
    /// InvalidValue handler.
    /// </summary>
    public static class IL
    {
        /// <summary>The value is below the lower bound (the bound itself is allowed).</summary>
        public static bool XN(TextEdit edit, double min) => !double.TryParse(edit.Text, out double value) || value < min;

        /// <summary>The value is above the upper bound (the bound itself is allowed).</summary>
        public static bool NN(TextEdit edit, double max) => !double.TryParse(edit.Text, out double value) || value > max;

        // vnn6:
        /// <summary>Alternate shading of the conductor grid's groups (VNN): a group at an even place among the groups (the lighter shade).</summary>
        public static bool O(int groupIndex) => groupIndex % 2 == 0;

        /// <summary>A group at an odd place (the darker shade); a row whose group is not listed (-1) is neither.</summary>
        public static bool AN(int groupIndex) => groupIndex % 2 == 1;
    }
}
