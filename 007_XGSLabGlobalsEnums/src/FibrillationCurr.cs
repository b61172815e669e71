namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Fibrillation current
    /// </summary>
    public enum FibrillationCurr
    {
        Null,
        c1,
        c2,
        c3
    }
}
