namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Select between Victim / Source used in SafeRef results
    /// </summary>
    public enum SVType
    {
        Victim,
        Source,
        // Names A/VNN.ConductorSet, A/VNN.GuideExport use that match none above (own values).
        On, Off, Guide,
        // The CAD import window's column shows Peak or else rms (own value).
        Peak,
        // The variable types gk's type column lists (own values).
        Boolean, Int
    }
}
