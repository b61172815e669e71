namespace XGSLabGlobals.Enums
{
    public enum ShowAreaRes
    {
        Null = 0,
        ProspectiveTSV,
        EffectiveTSV
    }
}
