namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Show Solid-like postprocessing mode
    /// </summary>
    public enum SolidShowColorMap
    {
        FromSolid = 0,
        Infeasibility_dist,
        Degree_infeasibility
    }
}
