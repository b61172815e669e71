namespace XGSLabGlobals.Enums
{
    public enum EnumLYColBy
    {
        Undefined,
        Electrode,
        Tag,
        Material,
        Description,
    }
}
