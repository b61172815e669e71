namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Shape of the conductor
    /// </summary>
    public enum MechDataShape
    {
        Circular = 0,
        Rectangular,
    }
}
