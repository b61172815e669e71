namespace XGSLabGlobals.Enums
{
    public enum EnumLYNetsColBy
    {
        Undefined,
        Tag,
        Type,
        // Names A/BVN.ColourCategories use that match none above (own values).
        FF_NetsCellTag, GG_NetsCellType, HH_NetsClassType,
        // Names CEX (the NETS/line charts, 005) uses that match none above (own values).
        ByPhaseGroup
    }
}
