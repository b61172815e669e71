namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enumerates possible number of soil zones
    /// </summary>
    public enum EnumSoilZones
    {
        OneZone = 1,
        MultiZone,
        SoilSurface
    }
}
