namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Group to which a conductor belongs
    /// </summary>
    public enum MechDataGroup
    {
        Rigid = 0,
        Flexible,
        // The mechanical bundle-type combo's names.
        NormalBundle = Flexible + 1,
        OptimalBundle
    }
}
