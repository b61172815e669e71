namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Solid is value 0 and the default.
    /// </summary>
    public enum CondType
    {
        Solid,
        Stranded,
        Pipe,
        Cable,
        Line,
        ScPipe,
        ScStranded,
        Humpling,
        GroundWire,
        OHPowerWire,
        MetallicLine,
        Conductor,
        SoilWire,
        Open,
        NA,
        Ground,
        Line_GndWires,
        SubConductors,
        SubCables,
        Cables = Cable,
        // Conductor arrangements of the project panel's type combo (Mapping.ConductorTypeMapInit): the stored
        // IdCondType codes 0-6 (the panel's default type 0, BVN.LibraryJoints's map position as the code, CXN's type 4).
        SingleConductor = 0,
        TwinConductor,
        HorizBundleConductor,
        TwinBundleConductor,
        BundleConductor,
        RectBundleConductor,
        UnParBundleConductor,
        // Names A/EJN, A/VK use that match none above (own values).
        Insulated = SubCables + 8, InsulatedScreened, Parallel,
        // VK's spelling of SingleConductor (its single-conductor layout branch beside Parallel)
        Sinleconductor = SingleConductor,
        // BVN.ColourRange's conductor range counts the grounding conductors (EleLinType.Grounding, compared with IdCondType): the plain conductor type
        Grounding = Solid
    }
}
