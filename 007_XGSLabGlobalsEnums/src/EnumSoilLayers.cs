namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Number of Soil Layers
    /// </summary>
    public enum EnumSoilLayers
    {
        OneLayer = 1,
        MultiLayer,

        // The names the windows use for the same two models.
        Single = OneLayer, SingleLayer = OneLayer, Uniform = OneLayer, UniformM = OneLayer,
        UniformModel = OneLayer, Homogeneous = OneLayer, Ground = OneLayer,
        Multi = MultiLayer, Multilayer = MultiLayer, Multiple = MultiLayer,
        /// <summary>Soil taken from geological data: the soil chart (XEX.SoilChart) skips the computed model curve for it.</summary>
        eDadosGeolbicos = MultiLayer + 101,
        // GraphForm's name for the homogeneous (one-layer) model.
        HomogeneousSoil = OneLayer,
        // Names A/HZN, A/TZN, A/PIN, A/MainWindow.PostProc, A/MainWindow.Commands, A/GraphForm ... use that match none above (own values).
        Volume = eDadosGeolbicos + 1, AsPlan, FourLayer, TWO_LAYERS, Layer3, TwoLayered, SuperiorMultilayer
    }
}
