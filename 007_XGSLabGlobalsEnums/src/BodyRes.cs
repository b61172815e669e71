namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Resistance of the contacts to body
    /// </summary>
    public enum BodyRes
    {
        Null,
        Five,
        Fifty,
        NinetyFive,
        // XGSLab.Utilities.BVN's names: the 5th, 50th and 95th percentile body resistances, which pick
        // the 5/50/95 sample curves (lSamples*5hh, *50hh, *95hh).
        Percentile5 = Five,
        Percentile50 = Fifty,
        Percentile95 = NinetyFive,
        // Names A/PO use that match none above (own values).
        N = NinetyFive + 1, F, B, M
    }
}
