namespace XGSLabGlobals.Enums
{
    public enum EnumACParamsType
    {
        Null,
        PT,
        MF,
        EF,
        SH
    }
}
