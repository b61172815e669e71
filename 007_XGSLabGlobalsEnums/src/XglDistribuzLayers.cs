namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Members take implicit values from zero in order, so reordering changes stored or compared
    /// numbers.
    /// </summary>
    public enum XglDistribuzLayers
    {
        Default,
        Background,
        SoilSurface,
        System,
        Shapes,
        AsArrows,
        VectorField,
        // Names A/EPN use that match none above (own values).
        FirstLine, PlotLinesOn, PlotLinesOff
    }
}
