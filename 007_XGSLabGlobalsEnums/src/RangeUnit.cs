namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// CSV output file items
    /// </summary>
    public enum RangeUnit
    {
        V,
        B,
        E,
        LC1,
        LC2,
        LCS,
        P,
        C,
        EMF,
        CSV,
        CP,
        M,
        ED
    }
}
