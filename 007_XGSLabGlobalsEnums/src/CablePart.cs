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
        Core = C
    }
}
