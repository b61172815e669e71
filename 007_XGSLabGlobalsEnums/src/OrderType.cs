namespace XGSLabGlobals.Enums
{
    public enum OrderType
    {
        Idx,
        Branches,

        // Orderings the conductor profile (MMN) uses.
        Consecutive,
        Physics,
        Prof
    }
}
