namespace XGSLabGlobals.Const
{
    /// <summary>
    /// Names the library classes pass around: the default cable part (none named, as the
    /// LinkProperties parameter's own default) and property names for change notification.
    /// </summary>
    public static class XGSLabName
    {
        public const string Default = "";
        public const string Links = "Links";
    }
}
