namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Analysis kind compared with RefSelection.Shield (an int) by the project panel, its only
    /// user ("check if analysis has shields active"). No file shows the number: own value.
    /// </summary>
    public enum XGSLabAnalysisType
    {
        ShieldCalc,
    }
}
