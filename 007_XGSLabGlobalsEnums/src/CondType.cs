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
        // Conductor arrangements of the project panel's type combo (Mapping.ConductorTypeMapInit).
        SingleConductor = SubCables + 1,
        TwinConductor,
        HorizBundleConductor,
        TwinBundleConductor,
        BundleConductor,
        RectBundleConductor,
        UnParBundleConductor,
        // Names A/EJN, A/VK use that match none above (own values).
        Insulated, InsulatedScreened, Parallel,
        // VK's spelling of SingleConductor (its single-conductor layout branch beside Parallel)
        Sinleconductor = SingleConductor,
        // bvn6: BVN.13's conductor range counts the grounding conductors (EleLinType.Grounding, compared with IdCondType): the plain conductor type
        Grounding = Solid
    }
}
