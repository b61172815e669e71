namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Nets cell types
    /// </summary>
    public enum NetsCellTypeMap
    {
        Null,
        Source,
        IdealVoltSrc,
        IdealCurrSrc,
        TransImp,
        Line,
        Cable,
        Transformer,
        LongImp,
        Transformer3W,
        Hybrid
    }
}
