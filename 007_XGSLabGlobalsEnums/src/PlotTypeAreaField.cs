namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Electromagnetic field plot types
    /// </summary>
    public enum PlotTypeAreaField
    {
        Magnetic,
        Electric
    }
}
