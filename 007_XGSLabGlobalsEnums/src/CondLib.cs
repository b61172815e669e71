namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Type of cond library
    /// </summary>
    public enum CondLib
    {
        Null,
        LibCond,
        LibCables,
        LibLines,
        LibScrnCond,
        WIRE,
        MINILOOP,
        OHPOWERWIRE,
        RING
    }
}
