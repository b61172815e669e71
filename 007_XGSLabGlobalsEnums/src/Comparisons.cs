namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Members with "WithEnds" or "Equal" include the boundary values.
    /// </summary>
    public enum Comparisons
    {
        Upper,
        UpperEqual,
        Lower,
        LowerEqual,
        InRange,
        InRangeWithEnds,
        Equal
    }
}
