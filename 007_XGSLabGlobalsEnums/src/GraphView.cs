namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enum to specify desired result views
    /// </summary>
    public enum GraphView
    {
        _1D,
        _2D,
        _3D,

        // Axis views and the 3D object view of the profile graphs.
        X,
        Y,
        Z,
        g3Object
    }
}
