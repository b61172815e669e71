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
        Equal,

        // The names the library windows and the tower dialog give the two lower-bound rules
        // (MNN, RXN, UK.2: Greater with minValue, GreaterOrEqual with minValue).
        Greater = Upper,
        GreaterOrEqual = UpperEqual
    }
}
