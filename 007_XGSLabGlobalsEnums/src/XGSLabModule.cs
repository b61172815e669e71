namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Modules of the combo
    /// </summary>
    public enum XGSLabModule
    {
        Null,
        GSA,
        GSA_FD,
        XGSA_FD,
        XGSA_TD,
        NETS,
        SHIELD,
        SHIELD_A,
        ModuleOrCell,
        XGSLab5D,
        WindScan,
        WindUI,

        None = Null, Shield = SHIELD, ShieldA = SHIELD_A
    }
}
