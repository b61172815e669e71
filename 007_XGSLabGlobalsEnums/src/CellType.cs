namespace XGSLabGlobals.Enums
{
    public enum CellType
    {
        Null,

        ///NETS

        Source,
        IdealVoltSrc,
        IdealCurrSrc,

        ///GSA, GSA_FD, SHIELD, SHIELD_A

        TransImp,

        ///XGSA_FD, XGSA_TD

        Line,
        Cable,
        Transformer2W,
        LongImp,
        Transformer3W,
        Hybrid,
        // The element kinds A/MainWindow.Commands's insert menu offers beside CABLE and HYBRID (their own values).
        BUS, AREA, HDBUS, HVBUS, MVBUS, LVBUS, LDBUS,
        // NetsPortEdit's case beside every type above; it adds no ports and shows no columns.
        SET,

        NULL = Null, CABLE = Cable, HYBRID = Hybrid,

        // The names the network element forms (OH, NetsPartialobs) use for the same types.
        IVS = IdealVoltSrc, ICS = IdealCurrSrc, Impedance = TransImp, Transformer = Transformer2W, LongImpedance = LongImp,

        // OH's other names: each branch reads the element of that type (DC, Resistor: NetsSource; CS:
        // NetsICS; VS: NetsIVS; Transmission_Line: NetsTransImp; Link: NetsLongImp; NetsCable:
        // NetsCable); NOTDEFINED is the case that leaves every table untouched.
        DC = Source, Resistor = Source, CS = IdealCurrSrc, VS = IdealVoltSrc, Transmission_Line = TransImp,
        Link = LongImp, NetsCable = Cable, NOTDEFINED = Null,

        // NetsPortEdit's short names: each case edits that type's ports (TImp: AG, the trans-impedance
        // ports; LImp: HP, the long impedance ports; Transf2W: DP; Transf3W: TP).
        TImp = TransImp, LImp = LongImp, Transf2W = Transformer2W, Transf3W = Transformer3W,
        // Names A/BVN.ColourCategories, A/MainWindow.Commands use that match none above (own values).
        NetsPortL = SET + 1, NetsPortU, NetsEarthL, NetsEarthU, NetsSinglePole, NetsDoublePole, NetsFusedSwitch,
        NetsThreePhase, NetsTriphasic, NetsEarthJ, CIRCUIT,
        // BVN.ColourCategories's no-cell case, as NULL and NOTDEFINED
        None = Null,
        // Names CEX (the NETS/line charts, 005) uses that match none above (own values).
        BST = CIRCUIT + 1, BSH, BSE, BJN, BLK, BPR, BSC, BSW, BTN, BVO, BBW
    }
}
