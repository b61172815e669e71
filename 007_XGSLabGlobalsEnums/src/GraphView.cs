namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enum to specify desired result views
    /// </summary>
    public enum GraphView
    {
        _1D,
        _2D,
        _3D
    }
}
