namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enum to specify desired Limits:
    /// Default => Rules of the selected Standard
    /// Prospective => User-specified values
    /// </summary>
    public enum LimitsType
    {
        Default = 1,
        Prospective
    }
}
