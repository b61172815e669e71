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
        Select_Points = Arbitrary
    }
}
