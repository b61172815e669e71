namespace XGSLabGlobals.Enums
{
    public enum ShowAreaRes
    {
        Null = 0,
        ProspectiveTSV,
        EffectiveTSV,
        // Names A/XW.10 use that match none above (own values).
        FromPoint, ResultTouchv, ResultTouchSteps
    }
}
