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
        SingleConductor,
        // The unfiltered check, as the main window and the scheduler name it.
        None = All,
        noFilter = All
    }
}
