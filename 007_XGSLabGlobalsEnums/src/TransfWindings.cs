namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Transformer configurations
    /// </summary>
    public enum TransfWindings
    {
        None = -1,
        Y,
        D,
        Z,
        SinglePhase
    }
}
