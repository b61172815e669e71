namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Calculation mode
    /// </summary>
    public enum CalcMode
    {
        Serial,
        Parallel,
    }
}
