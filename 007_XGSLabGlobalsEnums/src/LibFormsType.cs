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
        // The names the library forms pass to their base (AXN materials, FXN two-winding and XXN
        // three-winding transformers, LXN conductors, RXN cables).
        materials = LibMaterials,
        Transformer = LibTransformers2W,
        U3WLib = LibTransformers3W,
        Conductors = LibConductors,
        Cables = LibCables
    }
}
