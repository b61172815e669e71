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
        LineCS

    }
}
