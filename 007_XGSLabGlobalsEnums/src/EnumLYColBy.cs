namespace XGSLabGlobals.Enums
{
    public enum EnumLYColBy
    {
        Undefined,
        Electrode,
        Tag,
        Material,
        Description,
        // Colouring by the element's own colour (A/XW.9) and by layer (A/XW.11).
        Color,
        Layer,
        // Names A/BVN.6, A/XW.8 use that match none above (own values).
        AA_ConductorType, BB_Tag, CC_CellClasification, DD_CellSubClass, EE_WireLookup, Elements
    }
}
