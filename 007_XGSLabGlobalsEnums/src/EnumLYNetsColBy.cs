namespace XGSLabGlobals.Enums
{
    public enum EnumLYNetsColBy
    {
        Undefined,
        Tag,
        Type,
    }
}
