namespace XGSLabGlobals.Enums
{
    public enum ShowAreaRes
    {
        Null = 0,
        ProspectiveTSV,
        EffectiveTSV,
        // Names A/MainWindow.Graphs use that match none above (own values).
        FromPoint, ResultTouchv, ResultTouchSteps
    }
}
