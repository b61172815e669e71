namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Arrangement for bundled conductors
    /// </summary>
    public enum MechDataBundleArrang
    {
        Side = 0,
        Stack,
        AN = Stack,
        // The bundle arrangement combo's names.
        Triangle = Stack + 1,
        Square
    }
}
