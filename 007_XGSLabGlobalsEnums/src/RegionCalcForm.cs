namespace XGSLabGlobals.Enums
{
    public enum RegionCalcForm
    {
        AreaTSV,
        LineTSV,
        AreaMF,
        LineMF,
        AreaEF,
        LineEF,

        // The region calculation window's names (QJN: line and area pages of each kind).
        LinearCalcTSV = LineTSV, LinearCalcMF = LineMF, LinearCalcEF = LineEF, RegionCalcTSV = AreaTSV, RegionCalcMF = AreaMF, RegionCalcEF = AreaEF,

        // Short names the main window uses.
        TSVA = AreaTSV, TSVL = LineTSV, EMFA = AreaMF, EMFL = LineMF, EFA = AreaEF, EFL = LineEF,

        // The statistics windows: the main window closes them by value 0..5 in this order.
        Touch = AreaTSV, Step = LineTSV, MTouch = AreaMF, MStep = LineMF, Ground83 = AreaEF, SafetyTables = LineEF,
        // Names the main window passes beside the line/area page of the same kind.
        TD_RLUS = LineTSV, TD_RLUS_AREA = AreaTSV, TD_RLUS_SUP = LineMF, TD_REE = LineEF,
        TSV = LineTSV, Microshock = LineMF, ELF = LineEF,
        // The post-processing half's line windows (lc_p_, lc_mf_, lc_ef_ fields).
        LINE_CALC_TSE = LineTSV, MF_MOD = LineMF, LINE_CALC_EQU = LineEF,
        // Names A/MainWindow.PostProc use that match none above (own values).
        LINE_CALC_TSE_LEGEND = LineEF + 1, MF_LEGEND_MOD, LINE_CALC_EQU_LEGEND
    }
}
