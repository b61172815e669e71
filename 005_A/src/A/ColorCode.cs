namespace A
{
    /// <summary>
    /// Colour code of an area map: what its colours stand for (voltages, steps, safety limits,
    /// GPR, ranges, thresholded fields). Cast from the colour code index of the map settings.
    /// </summary>
    public enum ColorCode
    {
        Voltage,
        Steps,
        SafetyLimits,
        GPR,
        IsRangeVisualization,
        IsRangeVisualizationPositive,
        IsFieldVisualizationThresholded,
        Raudales,
        RaudalesCov,
        // Names A/EPN, A/RPN, A/MainWindow.OpenProject, XGSLab/Controls/ProjectPanelControlEx.LevelsAndLibrary, XGSLab/Controls/ProjectPanelControlEx.ParameterStudies, XGSLab/Controls/ProjectPanelControlEx.AcMF ... use that match none above (own values).
        NORMAL_SPEED, SPEED_VECTOR, DX_DY_DZ, UNDEFINED, HzLevels, DEFAULT, PRB, QForce, Analytical, Custom, LIMITS,
        // Names the project panel (ProjectPanelControlEx.AcMFFilters, .FragmentationAndShields, .AcTsvFilters, .TsvReferences) uses under its ColCode/ColSchema/ShieldColCode names (own values).
        Direct, EMPTY, GLOBAL_LIMITS, LOCAL, Mod_Real_Imag, NONE, Nothing
    }
}
