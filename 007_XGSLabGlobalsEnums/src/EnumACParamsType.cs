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
        String,
        // Names A/MainWindow.Results use that match none above (own values).
        Scalar, Vector, CoilGroup
    }
}
