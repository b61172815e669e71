namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Aligned is value 0.
    /// </summary>
    public enum DBStatus
    {
        Aligned,
        Update,
        Close,
        // The concurrency check on opening a project (MainWindow.OpenProject): the lock table answered, or not.
        OK,
        NO_CONNECTION
    }
}
