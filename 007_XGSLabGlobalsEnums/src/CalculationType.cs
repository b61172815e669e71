namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Type of analysis to undertake
    /// </summary>
    public enum CalculationType
    {
        Null,
        cResistivitySL,
        cResistivityML,
        cEccSL,
        cECCDL,
        cLineSlTSV,
        cLineMlTSV,
        cAreaSlTSV,
        cAreaMlTSV,
        cLineMF,
        cAreaMF,
        cLineEF,
        cAreaEF,
        cAreaTSVThread,
        cAreaTV2DThread,
        cAreaTSVThreadZoom,
        cAreaTV2DThreadZoom,
        cImportDxf,
        cNets,
        cShield,
        cShield_A,
        cEMagnForces,

        // The names the main window's calculation switch uses.
        MFLine = cLineMF, MFArea = cAreaMF, EFLine = cLineEF, EFArea = cAreaEF
    }
}
