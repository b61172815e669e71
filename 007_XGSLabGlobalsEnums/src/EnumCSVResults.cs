namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// CSV file types
    /// </summary>
    public enum EnumCSVResults
    {
        TSV_LC,
        TSV_LC_PT,
        TSV_AC,
        MF_LC,
        MF_LC_PT,
        MF_AC,
        EF_LC,
        EF_LC_PT,
        EF_AC,
        ELEMENTS,
        NETS_Dist,
        HarmImp,
        // Line-current result files (005 PostProBaseLC).
        LineCurrent_Point_MagneticField, LineCurrent_Point_Current, LineCurrent_MagneticField, LineCurrent_MagneticVectorPotential,
        LineCurrent_ElectricField, LineCurrent_ElectricFieldIntensity, LineCurrent_FortescuePathImpulsiveAttenuation,
        LineCurrent_PathImpulsiveAttenuation, LineCurrent_PathContinousAttenuation, LineCurrent_FortescuePathContinousAttenuation,
    }
}
