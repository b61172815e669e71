namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Area to target IEC method to
    /// </summary>
    public enum ShieldReference
    {
        Structure,
        Shielding,
    }
}
