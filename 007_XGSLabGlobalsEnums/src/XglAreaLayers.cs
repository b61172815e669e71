namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Layers to be enumerated  in Area Opengl control
    /// </summary>
    public enum XglAreaLayers
    {
        Default = 0,
        Background,
        SoilSurface,
        Mesh,
        System,
        AreaCalc,
        ReferenceBox,
        LevelContours,
        Shapes,
        AsArrows,
        VectorField,
        Area,
        CadArea,
        // Names A/EPN, A/QJN, A/MainWindow.Distribution use that match none above (own values).
        AreaLayer, AreaGrid, AreaRaw, AreaRawVect, RegionColor, VISIBLE
    }
}
