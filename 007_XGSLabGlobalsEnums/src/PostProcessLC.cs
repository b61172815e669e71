namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Post-processing methods in LeakageCurrent (LC)
    /// </summary>
    public enum PostProcessLC
    {
        LcTsvLine = 1,
        LcTsvRes = 2,
        LcMfLine = 3,
        LcMfRes = 4,
        LcEfLine = 5,
        LcEfRes = 6,
        // Names CEX (the NETS/line charts, 005) uses that match none above (own values).
        VZ, IZ, sV
    }
}
