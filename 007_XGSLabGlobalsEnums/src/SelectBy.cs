namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Select by Layer or by Tag
    /// </summary>
    public enum SelectBy
    {
        Null = -1,
        Layer,
        Tag,
        // Selections of the project panel.
        Elements,
        Name,
        SubStations
    }
}
