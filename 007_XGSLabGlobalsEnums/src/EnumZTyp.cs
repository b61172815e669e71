namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Harmonic Impedance types
    /// </summary>
    public enum EnumZTyp
    {
        Transverse,
        Longitudinal,
        // BVN's impedance rows (Zs, Zts) and surge device labels (Electrodo, Torre).
        Zs, Zts, Electrodo, Torre,
        // Names A/HG, A/LD use that match none above (own values).
        Connection, GLB_ZPRU, GLB_ZPRD,
        // Names CEX (the NETS/line charts, 005) uses that match none above (own values).
        Cap, Ind,
        // The impedance kinds MZImpedances' type column matches by name (own values).
        Livewire, Ground
    }
}
