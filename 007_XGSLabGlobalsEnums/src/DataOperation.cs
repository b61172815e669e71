namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Add is value 0.
    /// </summary>
    public enum DataOperation
    {
        Add,
        Remove,
        Modify,
        // The names the nets scheme history's callers and its undo (NetsSchemeHistory) use.
        Create = Add, Insert = Add, Delete = Remove, Update = Modify, Modified = Modify
    }
}
