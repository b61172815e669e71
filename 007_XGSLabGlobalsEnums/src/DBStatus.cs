namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Aligned is value 0.
    /// </summary>
    public enum DBStatus
    {
        Aligned,
        Update,
        Close
    }
}
