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

        // Short names the main window uses.
        TSVA = AreaTSV, TSVL = LineTSV, EMFA = AreaMF, EMFL = LineMF, EFA = AreaEF, EFL = LineEF
    }
}
