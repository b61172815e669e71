namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Add is value 0.
    /// </summary>
    public enum DataOperation
    {
        Add,
        Remove,
        Modify
    }
}
