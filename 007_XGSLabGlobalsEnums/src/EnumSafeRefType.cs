namespace XGSLabGlobals.Enums
{
    public enum EnumSafeRefType
    {
        Pivot,
        Arbitrary,
        AllElements,
        AllPoints,
        All_Elems = AllElements,
        All_Points = AllPoints,
        Select_Points = Arbitrary,
        // The project panel's reference kinds (espAllElTagFilter shows for Elements).
        Elements = AllElements,
        Fix = AllPoints + 1,
        Point,
        GroundMulti,
        Multiple_Gpr,
        // Names A/MainWindow.Graphs use that match none above (own values).
        ByUser
    }
}
