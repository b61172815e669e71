namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Default is zero; values follow declaration order, so changing order renumbers members after
    /// it.
    /// </summary>
    public enum XglViewerLayers
    {
        Default,
        Background,
        Shapes,
        Connections,
        Region,
        SoilSurface,
        SoilModel,
        SystemProjection,
        ScriptPreviewLayer,
        Selection
    }
}
