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
        AABB,

        // Layers the CAD manager and the drawing windows name that have no value above (layers
        // are matched by name, so each keeps its own).
        Null,
        Conductors,
        Join_Conductors,
        XglPPV,
        Calculation,
        Geometry,
        ParametricGeometry,
        ParametricGeometryBase,
        Implicants,
        ImplicantsBase,
        Textual,
        Arrows,
        AnaHat,
        SoilProfileZone,
        Other,
        OtherEntities,
        Yeni
    }
}
