namespace XGSLab.Controls
{
    /// <summary>
    /// Table of hidden texts, keyed by name (row captions of the shield soil surface rows of
    /// ProjectPanelControl). Their content is not in the sources: the texts are not decoded, and each
    /// entry is a placeholder made from its name.
    /// </summary>
    internal static class StringRes
    {
        internal static string Section => "#" + nameof(Section);
        internal static string TxtControlP_Path => "#" + nameof(TxtControlP_Path);
        internal static string WatchFailDos => "#" + nameof(WatchFailDos);
        internal static string _X => "#" + nameof(_X);
        internal static string _Y => "#" + nameof(_Y);
        internal static string coor_mon => "#" + nameof(coor_mon);
        internal static string lblExecute => "#" + nameof(lblExecute);
        internal static string lblZero => "#" + nameof(lblZero);
    }
}
