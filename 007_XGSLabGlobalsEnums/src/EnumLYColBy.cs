namespace XGSLabGlobals.Enums
{
    public enum EnumLYColBy
    {
        Undefined,
        Electrode,
        Tag,
        Material,
        Description,
        // Colouring by the element's own colour (A/MainWindow.SaveAndRun) and by layer (A/MainWindow.Ribbon).
        Color,
        Layer,
        // Names A/BVN.ColourCategories, A/MainWindow.InitProject use that match none above (own values).
        AA_ConductorType, BB_Tag, CC_CellClasification, DD_CellSubClass, EE_WireLookup, Elements
    }
}
