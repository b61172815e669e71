namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Part of cable or source
    /// </summary>
    public enum CablePart
    {
        C,
        S,
        A,
        O = C,
        AN = S,
        NN = A,
        Core = C,
        // Part names the nets cable/hybrid edits store (as text).
        Cable = A + 1,
        Screen,
        Armour,
        ConductorBraid,
        LongitudinalScreen,
        TransversalScreen,
        // Names A/HG use that match none above (own values).
        CABLEPART, SCREENEDCABLE
    }
}
