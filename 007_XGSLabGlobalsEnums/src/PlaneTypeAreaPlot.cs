namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Plot plane types
    /// </summary>
    public enum PlaneTypeAreaPlot
    {
        XY,
        Vertical,
        General
    }
}
