namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Constraints used on shielding calculation
    /// </summary>
    public enum Constraints
    {
        Default,
        Narrow,
        Wide,
        FIXED,
        VARIABLE
    }

}
