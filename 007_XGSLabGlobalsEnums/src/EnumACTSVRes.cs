namespace XGSLabGlobals.Enums
{
    public enum EnumACTSVRes
    {
        SafeHaz,
        TV,
        SV,
    }
}
