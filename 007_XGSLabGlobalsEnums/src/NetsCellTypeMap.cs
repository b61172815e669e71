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
        TR3W = Transformer3W,
        Undefined = Null,
        IVS = IdealVoltSrc,
        NetsLine = Line,
        NetsCable = Cable,
        NetsTransformer = Transformer,
        NetsTransformer3W = Transformer3W,
        NetsLongImp = LongImp,
        NetsHybrid = Hybrid,
        // The nets table's name for a cell of no type (TWN).
        None = Null,
        // OH's names: the longitudinal-impedance group and the transmission-line group, which OH
        // fills from a new NetsTransImp.
        Longitudinal_Impedance = LongImp,
        Transmission_Line = TransImp,
        // Names A/NetsSchemeHistory use that match none above (own values).
        Node = Calculadora + 1
    }
}
