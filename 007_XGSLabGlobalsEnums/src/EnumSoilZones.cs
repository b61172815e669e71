namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enumerates possible number of soil zones
    /// </summary>
    public enum EnumSoilZones
    {
        OneZone = 1,
        MultiZone,
        SoilSurface,

        // The names the windows use for the same models.
        Single = OneZone, SingleZone = OneZone, Uniform = OneZone, UniformModel = OneZone, Ground = OneZone,
        Multi = MultiZone, Multizone = MultiZone, SoilMultiZone = MultiZone,
        z1 = OneZone, z2 = MultiZone,
        // Soil models the project panel tests for (their own values).
        BothSoils = SoilSurface + 1,
        Ground2,
        Mutual,
        Zone3,
        // HG's name for the zoned model: only with it does HG pick each element's zone at its
        // midpoint (and mark the element's parameter set SoilModelZone = 2); else it takes the first zone.
        LayeredSoil1D = MultiZone,
        // Names A/HZN, A/QJN, A/TZN, A/MainWindow.PostProc, A/MainWindow.Commands, XGSLab/Controls/ProjectPanelControlEx.InputBoxes use that match none above (own values).
        Delimitation = Zone3 + 1, ZonaA, AsPlan, TWO_ZONES, Layer3, Layer3MHS,
        // The project panel's soil boxes (ProjectPanelControlEx.InputBoxes): the multizone box stores Zone and opens the zone
        // selectors for it; the multilayer box stores Layer, the one zone of a layered soil (as the ribbon's
        // multilayer button, MainWindow.ZN: layers multi, zones single).
        Zone = MultiZone, Layer = OneZone,
        Zoned = MultiZone
    }
}
