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
        CABLEPART, SCREENEDCABLE,
        // The part entries NetsPortEdit lists for cable and hybrid cells (letters C, F, T):
        // Center is the core (C); the pipe and the tension part match none above (own values).
        Center = C,
        Pipe = SCREENEDCABLE + 1, Tension
    }
}
