namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Harmonic Impedance types
    /// </summary>
    public enum EnumZTyp
    {
        Transverse,
        Longitudinal
    }
}
