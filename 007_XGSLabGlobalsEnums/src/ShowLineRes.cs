namespace XGSLabGlobals.Enums
{
    public enum ShowLineRes
    {
        Null = 0,
        ProspectiveTSV,
        BothTSV,
        EffectiveTSV,
        // Names A/GraphForm use that match none above (own values).
        TBDLocal, TBCLocal, GlobalConductor
    }
}
