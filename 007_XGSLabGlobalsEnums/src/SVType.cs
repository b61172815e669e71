namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Select between Victim / Source used in SafeRef results
    /// </summary>
    public enum SVType
    {
        Victim,
        Source
    }
}
