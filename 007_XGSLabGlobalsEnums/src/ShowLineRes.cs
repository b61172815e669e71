namespace XGSLabGlobals.Enums
{
    public enum ShowLineRes
    {
        Null = 0,
        ProspectiveTSV,
        BothTSV,
        EffectiveTSV,
        // Names A/ZAN use that match none above (own values).
        TBDLocal, TBCLocal, GlobalConductor
    }
}
