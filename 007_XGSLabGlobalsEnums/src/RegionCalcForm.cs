namespace XGSLabGlobals.Enums
{
    public enum RegionCalcForm
    {
        AreaTSV,
        LineTSV,
        AreaMF,
        LineMF,
        AreaEF,
        LineEF
    }
}
