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
    }
}
