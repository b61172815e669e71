namespace XGSLabGlobals.Enums
{
    public enum SoilFreqDep
    {
        Independent,
        Messier,
        Visacro_Portela,
        Visacro_Alipio,
        CIGRE_TB_781,
        // Soil models the project panel lists by name.
        HomogeneousDependent,
        HomogeneousIndependent,
        LayeredTHdepIHe,
        LayeredTHdepIHeStochL,
        HomogeneousStochL
    }
}
