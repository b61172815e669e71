namespace XGSLabGlobals.Enums
{
    public enum SoilFreqDep
    {
        Independent,
        Messier,
        Visacro_Portela,
        Visacro_Alipio,
        CIGRE_TB_781
    }
}
