namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Arrangement for bundled conductors
    /// </summary>
    public enum MechDataBundleArrang
    {
        Side = 0,
        Stack,
        AN = Stack
    }
}
