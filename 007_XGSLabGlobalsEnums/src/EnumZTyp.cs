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
        Zs, Zts, Electrodo, Torre
    }
}
