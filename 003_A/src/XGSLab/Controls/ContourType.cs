namespace XGSLab.Controls
{
    /// <summary>How area results are drawn: Lines shows the contour lines (the panel's area step buttons ask for them).</summary>
    public enum ContourType
    {
        Lines
    }
}
