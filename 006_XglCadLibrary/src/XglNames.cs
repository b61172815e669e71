namespace XglCadLibrary
{
    /// <summary>
    /// Fixed texts of the draw box: the cursor position format of the status bar and the
    /// prefix of the language keys that name the current action.
    /// </summary>
    internal static class XglNames
    {
        /// <summary>X, Y and Z of the cursor, eight decimals each.</summary>
        public const string XYZ_POS8 = "X: {0:F8}  Y: {1:F8}  Z: {2:F8}";

        /// <summary>Followed by the operation status, e.g. TXT_Idle.</summary>
        public const string XGL_CURRENT_ACTION_BAR_NAME = "TXT_";
    }

    /// <summary>
    /// Column names of the layers grid and the language key of its message; they are never
    /// translated.
    /// </summary>
    internal static class LatinStrings
    {
        public const string LayerName = "Name";
        public const string LayerVisibility = "Visible";
        public const string LayerLocked = "Locked";
        public const string LayerColor = "Color";
        public const string Unblocking_not_possible = "Unblocking_not_possible";
    }

    /// <summary>
    /// Options of the draw box shared by all its instances.
    /// </summary>
    public static class XglCommonOptions
    {
        /// <summary>
        /// When a draw box starts, every bar is shown when this is true and hidden when it is
        /// false.
        /// </summary>
        public static bool IsAdministratorRoot { get; set; }
    }

    /// <summary>
    /// Marks the entities of a reference box: they are kept out of copy and move and take the
    /// layer of the box.
    /// </summary>
    public interface IEntityReferenceBox
    {
    }

    /// <summary>
    /// Names of the standard views of the draw box.
    /// </summary>
    internal static class ViewType
    {
        public const string TopXY = nameof(TopXY);
    }
}
