namespace XGSLab.Controls
{
    /// <summary>Scale of a plot's axis of values.</summary>
    public enum PlotScaleType
    {
        Linear,
        Logarithmic
    }
}
