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
        Lightning_Conductors_1,
        Lightning_Conductors_2,
        UE_MaterTechn,
        UE_RDUE,
        Lightning_Scenario_Extended,
        frmGSMatsFlut,
        frmGSMatsFTAir,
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
        // The main window's library openers (XW's OpenNewForm and the buttons that call it) name
        // these kinds; they are their own values.
        Grounding = frmGSMatsFTAir + 1, Cable, SoilZone, Bed, Conductor, Rod, Fence, Substation, Equipment, Tower, Loads, Electrodes,
        ProjectData, TrolleyData, FormBuilder, LoadG_F, ComPositions, CalculationRequests, ElementTable, Graph, FastInsertString, Dgn, GraphN
    }
}
