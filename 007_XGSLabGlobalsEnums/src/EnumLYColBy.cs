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
    }
}
