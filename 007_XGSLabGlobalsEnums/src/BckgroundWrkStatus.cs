namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Life cycle of a background worker, in the order it passes through.
    /// </summary>
    public enum BckgroundWrkStatus
    {
        Idle,
        Initializing,
        Running,
        Closing,
        // The CAD import window waits for its import worker to reach Completed (own value).
        Completed,
    }
}
