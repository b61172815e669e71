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
        HomogeneousStochL,
        // Model names the soil windows compare and list by name (GQN's layer import, RW's
        // frequency-dependence combo); own values, since each is compared by its name.
        Constant, VisacroPortela, Portela, AlipioVisacro,
        FrequencyConstant, FrequencyVariable, ModulusAndDampingConstant, ModulusAndDampingVariable, ModulusVariable
    }
}
