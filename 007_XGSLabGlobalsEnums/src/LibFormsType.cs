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
        LibMechanicalData
    }
}
