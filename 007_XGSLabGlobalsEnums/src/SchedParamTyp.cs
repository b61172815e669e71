namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Type of parameter to ned (change) in Scheduling
    /// </summary>
    public enum SchedParamTyp
    {
        Null,
        OnTag,
        OffTag,
        Frequency,
        Energization,
        StrikingDist,
        UniformSoilParams,
        AdditionalImpedance,
        MultiLayerSoilParams,

        // The names the schedule expansion (GQN) gives the same parameters.
        Energisation = Energization,
        StrikingDistance = StrikingDist,
        UniformSoilRho = UniformSoilParams,
        Impedance = AdditionalImpedance,
        Multilayer = MultiLayerSoilParams,
        // The parameters XK's schedule grid lists and compares by name (own values).
        FileOpen = MultiLayerSoilParams + 1, FileSave, Export, Global, MultiVarGlobal, SaveAndLoadGlobals, ModelFile, MultilayerGlobals
    }
}
