namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// CAD file possible formats
    /// </summary>
    public enum CADFormats
    {
        dwg,
        dxf,
        ifc,
        step,
        stl,
    }
}
