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
        // Modules XEX.5 draws lines for (values of their own, clear of the list above).
        TEM = WindUI + 101, AMP,

        None = Null, Shield = SHIELD, ShieldA = SHIELD_A
    }
}
