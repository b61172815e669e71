namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Sceneries (layers) to be enumerated in Cad Opengl control
    /// </summary>
    public enum XglCadLayers
    {
        Default = 0,
        Background,
        Shapes,
        Connections,
        Region,
        AsArrows,
        SoilModel,
        BaseLayer,
        CadArea,
        InicidentalD,
        Dimensions,
        SymbolsLabels,
        AABB
    }
}
