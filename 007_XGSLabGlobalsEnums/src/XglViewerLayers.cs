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
        Selection,
        // Names A/EPN use that match none above (own values).
        _2D_Instrum_Location, _3D_Instrum_Location, _0_AxisXYZ, _1_Ground, TerrainContourPlot, _3_Instruments
    }
}
