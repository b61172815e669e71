namespace XGSLab.Utilities
{
    /// <summary>
    /// The level of a status log line: XGSLab.Utilities.BVN.IsTSUSTUSSActive logs the warning it
    /// shows with A.VL.O(level, message, source). Written from its one caller.
    /// </summary>
    public enum StatusLogLevel
    {
        Warning
    }
}
