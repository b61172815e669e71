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
        MultiLayerSoilParams
    }
}
