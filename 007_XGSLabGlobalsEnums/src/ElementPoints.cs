namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Points in which Harmonic Impedances are to be calculated
    /// </summary>
    public enum ElementPoints
    {
        /// <summary>
        /// End is -1, Centre 0, Start 1.
        /// </summary>
        End = -1,
        Centre,
        Start,
        // Names A/EPN use that match none above (own values).
        p1, p12, p2
    }
}
