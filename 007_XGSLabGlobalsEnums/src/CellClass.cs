namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Difines the class of debug cell
    /// </summary>
    public enum CellClass
    {
        none,
        one,
        two,
        three

    }
}
