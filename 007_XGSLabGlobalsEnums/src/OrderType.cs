namespace XGSLabGlobals.Enums
{
    public enum OrderType
    {
        Idx,
        Branches
    }
}
