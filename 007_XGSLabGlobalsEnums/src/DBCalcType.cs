namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Order matches XGSLabModule, so values line up with it member for member.
    /// </summary>
    public enum DBCalcType
    {
        ctNull,
        ctGSA,
        ctGSA_FD,
        ctXGSA_FD,
        ctXGSA_TD,
        ctNETS,
        ctSHIELD,
        ctSHIELD_A,
        // Names A/CalculationManager, A/PIN use that match none above (own values).
        aDTH, Density
    }
}
