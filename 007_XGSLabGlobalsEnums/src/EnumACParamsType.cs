namespace XGSLabGlobals.Enums
{
    public enum EnumACParamsType
    {
        Null,
        PT,
        MF,
        EF,
        SH,
        // The value types of a custom variable (TW).
        Int,
        Float,
        String
    }
}
