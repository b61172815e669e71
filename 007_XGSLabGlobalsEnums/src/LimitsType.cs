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
        Prospective,
        // Names A/GraphLimits, A/NBN, A/RPN use that match none above (own values).
        DivisionValue, Minimal, Caradonna, UstussENAOC
    }
}
