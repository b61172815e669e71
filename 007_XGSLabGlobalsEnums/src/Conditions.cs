namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Null is value 0, meaning no condition set.
    /// </summary>
    public enum Conditions
    {
        Null,
        Saltwater_wet,
        Water_wet,
        Dry
    }
}
