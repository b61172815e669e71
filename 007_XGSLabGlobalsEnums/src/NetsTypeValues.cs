namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Type of magnitude to present on NETS module results plot
    /// </summary>
    public enum NetsTypeValues
    {
        Potential = 0,
        Current,
        Complex_Power
    }
}
