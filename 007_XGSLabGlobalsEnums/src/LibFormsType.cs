namespace XGSLabGlobals.Enums
{
    public enum LibFormsType
    {
        LibMaterials,
        LibConstantsEN,
        LibConstantsIEEE,
        LibSoils,
        LibCables,
        LibLines,
        LibTransformers2W,
        LibConductors,
        LibTransformers3W,
        LibSC,
        LibMechanicalData,
        Lightning_Scenario,
        frmGSMatsFlut,
        frmGSMatsFTAir,
        // The library copy's (UFX.LibraryMerge) names for the libraries its cases' bodies copy.
        Lightning_Conductors_1 = LibCables, Lightning_Conductors_2 = LibLines, UE_MaterTechn = LibTransformers2W,
        UE_RDUE = LibTransformers3W, Lightning_Scenario_Extended = LibSC,
        System_Conductors = LibConductors,
        System_Constant = LibConstantsEN,
        System_Materials = LibMaterials,
        System_Soils = LibSoils,
        System_Constant_IEEE = LibConstantsIEEE,
        frmGSMats = LibMaterials,
        frmGSWires = LibCables,
        frmGSLine = LibLines,
        frmGSTransformer2W = LibTransformers2W,
        frmGSCond = LibConductors,
        frmGSTransformer3W = LibTransformers3W,
        frmGSSec = LibSC,
        frmGSMach = LibMechanicalData,
        // The names the library forms pass to their base (AXN materials, FXN two-winding and XXN
        // three-winding transformers, ConductorsLibraryForm conductors, RXN cables).
        materials = LibMaterials,
        Transformer = LibTransformers2W,
        U3WLib = LibTransformers3W,
        Conductors = LibConductors,
        Cables = LibCables,
        // DNN edits LibConstantsEN and passes this name to its base.
        Thermocouple = LibConstantsEN,
        // The names ImportExport's library switch gives the kinds (each case exports that library's
        // rows: Coductores LibConductors, Materiales LibMaterials, ... SistemasCanalizacion LibSC).
        Coductores = LibConductors, Materiales = LibMaterials, Suelos = LibSoils, Lineas = LibLines,
        Transformadores2W = LibTransformers2W, Transformadores3W = LibTransformers3W,
        SistemasCanalizacion = LibSC, DatosMecánicos = LibMechanicalData,
        // The kinds the main window's library openers name. OpenNewForm (HomeForm.cs) opens, for each
        // of its kinds, the library form declaring that kind: ProjectData AXN (materials), FormBuilder
        // NXN (IEEE constants), LoadG_F SoilsLibraryForm (soils), ComPositions RXN (cables), ElementTable ConductorsLibraryForm
        // (conductors), Graph FXN (two-winding), FastInsertString XXN (three-winding transformers),
        // Dgn MNN (LibSC), GraphN MechanicalDataLibraryForm (mechanical data), TrolleyData DNN (EN constants), CalculationRequests
        // CXN (lines); the other kinds are their own values.
        ProjectData = LibMaterials,
        FormBuilder = LibConstantsIEEE,
        LoadG_F = LibSoils,
        ComPositions = LibCables,
        ElementTable = LibConductors,
        Graph = LibTransformers2W,
        FastInsertString = LibTransformers3W,
        Dgn = LibSC,
        GraphN = LibMechanicalData,
        TrolleyData = LibConstantsEN,
        CalculationRequests = LibLines,
        Grounding = frmGSMatsFTAir + 1, Cable, SoilZone, Bed, Conductor, Rod, Fence, Substation, Equipment, Tower, Loads, Electrodes,
        // More names the library forms pass to their base (KNN keeps it as the form's library kind):
        // CXN edits the project's LibLines, SoilsLibraryForm the soils (the form the main window opens for
        // LoadG_F), MechanicalDataLibraryForm the mechanical data (opened for GraphN).
        Condtype_lib = LibLines,
        SoilsLib = LibSoils,
        Mechanical = LibMechanicalData
    }
}
