namespace A
{
    /// <summary>
    /// Scale and orientation choices of plots and legends (PlotBase.PlotScaleType cast from its index,
    /// legend lines, horizontal or vertical legends).
    /// </summary>
    public enum UF
    {
        NN,
        MI,
        UF,
        SF,
        TF,
        Horizontal,
        Vertical,

        // Plot scale names of the legends and graph limits. The scale is chosen by its index
        // (PlotBase.PlotScaleType casts the index), linear first and logarithmic second, as in the
        // panels' PlotScaleType.
        Linear = NN, LINEAR = NN, LOGARITHMIC = MI, Logarithmic = MI,
        // Names A/GraphLimits, A/RPN, A/JBN use that match none above (own values).
        Exponential = Vertical + 1, dB_10, dB20, HOTSPOT
    }
}
