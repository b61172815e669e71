namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// How many decimals a numeric grid column shows.
    /// </summary>
    public enum DecimalPlaces
    {
        Integral,
        ZeroDecimals,
        TwoDecimals,
        FourDecimals,
    }
}
