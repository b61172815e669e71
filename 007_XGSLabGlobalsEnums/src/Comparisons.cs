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
        GreaterOrEqual = UpperEqual,

        // XXN's name for its required positive values: FXN, its two-winding twin, makes the same
        // checks (message 84616 with 80804, bound 0) with Upper.
        Coms_NotEqual = Upper,
        // VK's name for the same rule: UK.2, its twin, makes the same checks (message 80770, the same
        // quantities and bounds) with Greater.
        D = Upper
    }
}
