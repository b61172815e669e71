namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// What a calculation's progress report counts (MainWindow's progress handler picks the progress window
    /// by it; any other kind goes to the total progress window).
    /// </summary>
    public enum ProgressBarType
    {
        BySample,
        ByPartZone,
        ByPartOptimised,
        ByNodeECap,
        ByNodeFCap
    }
}
