namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Group to which a conductor belongs
    /// </summary>
    public enum MechDataGroup
    {
        Rigid = 0,
        Flexible,
    }
}
