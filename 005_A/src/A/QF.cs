namespace A
{
    /// <summary>
    /// Colour code of an area map: what its colours stand for (voltages, steps, safety limits,
    /// GPR, ranges, thresholded fields). Cast from the colour code index of the map settings.
    /// </summary>
    public enum QF
    {
        Voltage,
        Steps,
        SafetyLimits,
        GPR,
        IsRangeVisualization,
        IsRangeVisualizationPositive,
        IsFieldVisualizationThresholded,
        Raudales,
        RaudalesCov
    }
}
