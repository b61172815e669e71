namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Electromagnetic wave types in Time Domain channels
    /// </summary>
    public enum TDType
    {
        Function,
        Samples,
        // The time-domain kind the project panel tests for.
        Frequency
    }
}
