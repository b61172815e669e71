namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Images of several cells for GSA debug dialog
    /// </summary>
    public enum ImageType
    {
        Null,
        Source,
        IdealVoltSrc,
        IdealCurrSrc,
        TransvImp,
        Line,
        Cable,
        Transformer,
        LongImp,
        Transformer3W,
        Hybrid,
        Schlumbergers,
        AnnualFluctLeg,
        GrndTempLeg,
        SoilModelLeg,
        ConductorCS,
        CableCS,
        LineCS,
        // Names A/CXN, A/ConductorsLibraryForm, A/RXN, A/TT use that match none above (own values).
        Cond_New, CablesData_64x64, XLControls16, Multilayer, ScenarioIncr10M, ScenarioDecr

    }
}
