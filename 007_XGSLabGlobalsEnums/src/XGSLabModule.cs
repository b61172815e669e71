namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Modules of the combo
    /// </summary>
    public enum XGSLabModule
    {
        Null,
        GSA,
        GSA_FD,
        XGSA_FD,
        XGSA_TD,
        NETS,
        SHIELD,
        SHIELD_A,
        ModuleOrCell,
        XGSLab5D,
        WindScan,
        WindUI,
        // Modules XEX.RatingsAndDistances draws lines for (values of their own, clear of the list above).
        TEM = WindUI + 101, AMP,

        None = Null, Shield = SHIELD, ShieldA = SHIELD_A,
        // Modules the project panel tests for (their own values).
        Ac2DOnLine = WindUI + 1,
        AcQSI,
        CSLab,
        CSLabSmk,
        Cadmec,
        Conductors,
        DbgRublin,
        DbgTVA2,
        Disperse,
        DrawingTool,
        EMCalcolator,
        EMOptimizer,
        Electrode_Frequency,
        Electrode_Static,
        Electrode_Transient,
        Gmsi,
        Gp6,
        Line_Magnetic_Fields,
        MGFastElectric,
        Modul_EDT,
        Modul_Hipotenusa,
        Modul_Inductor,
        Modul_RayleighSommerfeld,
        Modul_UniversalModeler,
        MultiFreq,
        MultiFreqDB,
        PowerLine,
        RastreosDB,
        RastreosSacDB,
        ReferenceApp,
        SHIELD_FD,
        SPRING,
        SaoMiguel,
        Shields,
        SlendLine,
        Smk,
        SoundZone,
        SubestationsMF,
        SubestationsMF2,
        TRS1,
        XglDesigner,
        eDeepBore,
        eSoilTool,
        xgsEGS,
        xgsEGS1,
        xgsEGS2A,
        xgsEGS3A,
        xgsEGS3C,
        // Modules the XGSLab half of the main window and the conductors window test for (their own values).
        Antifraud, Trains, Substation, HazardUHVDC, Grounds, Impedances, Hazard, Interference, HSVwires,
        EarthingSystems, Calculations, EMagnDamage, ElMagInteraction, WorstCase, AlwaysCase, GearingProtectionScheme,
        // The main window's reset names "no module" so (as None).
        NotDefined = Null,
        // Modules the conductors summary, results grid and electrode forms test for (their own values).
        FreedomCAD = WindUI + 201,
        Enlace,
        Engineering,
        Cylindrical,
        SOIL_S2_FEM_XT,
        // Modules the rest of part 003 tests for that match none above (their own values).
        ROCOV = WindUI + 301, FCEMC, SideBik3D, SideBik2D, ModuleConductorHeating, FQSTAC, VISUAL, No3D,
        Sockets, SPGR, RemoteViewer, ModuleEMF, ModuleCorona, JzBusbarMiner, HIT, FileTransaction,
        BlastFurnace, AEDTool, SafetyTables, Results3D, Processing, MMG, INTERCONNECTION_STUDIES, Formulate,
        Curing, Contour_Graph, CHART, SteelCost, Selection, SEGWALL,
        ModuleElectrostatic, ModuleElectromagnetic, ModuleDiameters, MESH, Ground83, GRAPH, Filter_EF_3D, FDTD,
        EMField, DynamicSimulation, DIS_ABS, CableFd, Cable, CFT_DEL, Box, ACDC, XGSLPM,
        XGSLCDM, WireThreading, UCLabDesign, Truss, TransPowerLoad, TrainingSim, Tolerance, SolidModel, Shear,
        SGhtR15aC180Re17Pl23, SEMSIM, RModuleSurge, PrimitiveGrounding, Perdidas_06, POet, PILPROF, Offset,
        ONE_COND_INS, ONE_COND, MarineObstruction, Lightning, Lighting_Voltages, INDUCED_CURRENT, HOST,
        Ferroresonance, FEMField, FDEF, ElectricArcEquipment, EasyEMagn, EHVHarmonics, EDM_Excavation,
        DocumentStatus, DesignTransmission, DesignDistribution, DPT, ConcreteCost, Column, CXL, CBIOSAVARTZ,
        CBIOSAVART, BOLTZBASE, BEPF, AutoDesign, ANCACE,
        // The product modules of the ribbon's launcher (A/MainWindow.SaveAndRun modeLaunc), as its images name them:
        // _01_gsa, _02_gsa_fd, _03_xgsa_fd, _04_xgsa_td, _05_nets, _06_shield, _07_shield_A.
        GsPro = GSA, GssPro = GSA_FD, XgsPro = XGSA_FD, TsPro = XGSA_TD, FDPro = NETS, ShieldPro = SHIELD,
        ShieldAPro = SHIELD_A,
        // The ribbon's module check items (A/MainWindow.Ribbon SelectModule), as the designer's images name them:
        // ahd icona_GSA, ahe _GSAfd, ahq _XGSAfd, aie _XGSAtd, aiz _NETS, ajx _SHIELD, akf _SHIELDa.
        Soil = GSA, Sorption = GSA_FD, PreLoaded = XGSA_FD, Sediment = XGSA_TD, PartialSat = NETS, AEM = SHIELD,
        AEMMultiLayer = SHIELD_A,
        // Modules the charts test for (their own values): BEX (RF, XF), XEX_B (SIG), CEX (XSmk, XET), XEX.ZoneOutlines (FieldCalculation).
        RF = WindUI + 601, XF, SIG, XSmk, XET, FieldCalculation,
        // Names A/BVN.DaysAndCondTypes, A/VNN.GuideExport, A/BVN.SoilEditorsGraphs, A/BVN.Lines, A/BVN, A/DebugProject ... use that match none above (own values).
        Optimization, TransientModel, TransientDisturbances, TransientDisturbancesHFT, Transferred, Magnetic,
        Electric, Potential, SAFETY, TransientLines, BE, BM, HV, EHV, MV, LV, Grounding, Results, Design,
        Network, C, TSVArea, E, TSVLine, MF, EF, Forces, PostproTD, XGSLabSafety,
        lineaAC,
        // Modules the CAD import window tests for that match none above (their own values).
        XGSShield = WindUI + 701, XGSLine, XGSLab, XGSLabSMK,
        // The module gk tests for that matches none above (own value).
        XGsProy
    }
}
