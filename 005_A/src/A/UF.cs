namespace A
{
    /// <summary>
    /// Scale and orientation choices of plots and legends (WRX.PlotScaleType cast from its index,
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
        Vertical
    }
}
