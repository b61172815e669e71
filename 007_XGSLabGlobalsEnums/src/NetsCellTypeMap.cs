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
        Hybrid,
        Calculadora,
        Fuente = Source,
        VSI = IdealVoltSrc,
        ICS = IdealCurrSrc,
        ABCD = TransImp,
        Linea = Line,
        TR = Transformer,
        TR3W = Transformer3W
    }
}
