namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enum to specify desired average, in touch and step voltage calculations
    /// </summary>
    public enum Average
    {
        None        = 0,
        Arithmetic  = 1,
        Geometric   = 2
    }
}
