namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Fragmentation level
    /// </summary>
    public enum ShieldAFragm
    {
        Coarse,
        Medium,
        Finer,
    }
}
