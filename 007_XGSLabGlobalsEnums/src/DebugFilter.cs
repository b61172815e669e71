namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Debug warning & error filters
    /// </summary>
    public enum DebugFilter
    {
        All,
        AdjacentConductors,
        DoubtfullSeparation,
        MissingConnection,
        SingleConductor
    }
}
