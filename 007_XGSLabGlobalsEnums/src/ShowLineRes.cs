namespace XGSLabGlobals.Enums
{
    public enum ShowLineRes
    {
        Null = 0,
        ProspectiveTSV,
        BothTSV,
        EffectiveTSV
    }
}
