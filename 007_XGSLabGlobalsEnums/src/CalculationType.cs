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
        MFLine = cLineMF, MFArea = cAreaMF, EFLine = cLineEF, EFArea = cAreaEF,
        // The XGSLab half of the main window's own runs (set and tested only there).
        Computing = cEMagnForces + 1, ComputingSave, ComputingGEC, ComputingGFM, Preview,
        ResistancesFuturePlusGraphics, ResistanceBetween2PointsPlusGraphics, Tt_compute,
        // Runs the rest of part 003 sets and tests that match none above (their own values).
        CPPUCalc = Tt_compute + 101, CPCRCalc, CPPUCalcResidual, CTAMDCalc,
        FiniteElementMethod_FEM_12T, FiniteElementMethod_FEM_12NT, FiniteElementMethod_P12,
        FiniteElementMethod_TL12, FiniteElementMethod_WM12, PowerStationWithElectrodesOnly,
        Quote, GeneralQuote, MonopoleDesign,
        calcOfvEMPLOT, calcOfvLHEMP, calcOfvBJT, calcOfvInductive, calcOfvLightning, calcOfvSwitch,
        calcOfvLScattering, calcOfvRScattering, calcOfvSScattering, calcOfvTScattering,
        calcOfv3DFIELD, calcOfv2DMAXCP, calcOfv2DFIELD,
        // Names A/MainWindow.PostProc, A/MainWindow.Closures, A/MainWindow.SaveAndRun use that match none above (own values).
        Potential, TSVLineInduced, TSVLinePoints, TSVArea, TSVLpLp, DebugAncho, DebugProteccion,
        HomogeneousGriddingMethod, LayeredGriddingMethod, RootElement_ElectricField
    }
}
