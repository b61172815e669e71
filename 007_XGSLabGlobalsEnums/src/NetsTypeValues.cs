namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Type of magnitude to present on NETS module results plot
    /// </summary>
    public enum NetsTypeValues
    {
        Potential = 0,
        Current,
        Complex_Power,
        // Result kinds of the project panel's nets type list (compared by name).
        TSV,
        EF,
        MF
    }
}
