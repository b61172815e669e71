namespace XGSLabGlobals.Enums
{
    public enum EnumSafeRefType
    {
        Pivot,
        Arbitrary,
        AllElements,
        AllPoints
    }
}
