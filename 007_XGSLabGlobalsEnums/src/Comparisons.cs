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
        // (MNN, RXN, CableEditForm.HandlersAndDrawing: Greater with minValue, GreaterOrEqual with minValue).
        Greater = Upper,
        GreaterOrEqual = UpperEqual,

        // XXN's name for its required positive values: FXN, its two-winding twin, makes the same
        // checks (message 84616 with 80804, bound 0) with Upper.
        Coms_NotEqual = Upper,
        // VK's name for the same rule: CableEditForm.HandlersAndDrawing, its twin, makes the same checks (message 80770, the same
        // quantities and bounds) with Greater.
        D = Upper,
        // The library windows' names for the rules above (the range rules read maxValue, the others minValue):
        // CableEditForm.HandlersAndDrawing's conductor/screen/armour section checks: bounds 0 and the disc area (message 80812 with 80846 and the bound), a range without "WithEnds"
        Between = InRange,
        // VK's name for the same checks: CableEditForm.HandlersAndDrawing, its twin, makes them (message 80812, the same quantities and bounds) with Between
        GT = InRange,
        // VK's single-bound check that a conductor stays inside the screen: r + d/2 below the bound in minValue
        LT = Lower,
        // AXN: Rho, Epsr, Mur "must not be zero" with message 84616 and 80804 at bound 0, as Coms_NotEqual
        Different = Upper,
        // RXN: message 84616 with 80804 at bound 0 (or the diameter), as Coms_NotEqual
        NotEqualTo = Upper,
        // ConductorsLibraryForm/RXN: R, L, C above 0, the name of Greater
        GreaterThan = Upper,
        // ConductorsLibraryForm: a diameter/thickness that "CantBeEmpty" at bound 0, as its GreaterThan checks
        EqualTo = Upper,
        // ConductorsLibraryForm: with an AIR covering the thickness must be 0 ("ValueMustBeZeroSinceMatIsAir")
        IsEmpty = Equal,
        // CXN: "the four electrical values may be zero or positive, but never negative" (bound 0)
        IsLesThan = UpperEqual,
        // MNN: section up to the disc-area limit (bounds 0 and sup, message 65893 with 80846 and the limit)
        LessOrEqual = InRangeWithEnds,
        // RXN: the same section check as MNN's LessOrEqual (message 65893 with 80846, bounds 0 and the area)
        GreaterOrEqualThreshold = InRangeWithEnds,
        // ConductorsLibraryForm: the same section check against the disc area (bounds 0 and the area in maxValue)
        GreaterThanEqualTo = InRangeWithEnds,
        // CXN: "the upper limit for the inner section" (bounds 0 and the disc area, message UD_2850 with UD_2852 and the limit)
        LowAndEqualThan = InRangeWithEnds,
        // SoilsLibraryForm's Rho checks at bound 0 (the name of GreaterOrEqual)
        GreaterOrEqualsThan = UpperEqual,
        // MechanicalDataLibraryForm names the values it refuses: LessThan 1 where 'a bundle needs at least one sub-conductor', LessThan 0 for the dimensions (range 0 and greater)
        LessThan = UpperEqual,
        // MechanicalDataLibraryForm: 'zero is rejected' for the dimensions the chosen shape uses (LessThanOrEqual 0)
        LessThanOrEqual = Upper
    }
}
