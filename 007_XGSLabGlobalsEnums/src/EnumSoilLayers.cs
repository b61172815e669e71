namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Number of Soil Layers
    /// </summary>
    public enum EnumSoilLayers
    {
        OneLayer = 1,
        MultiLayer
    }
}
