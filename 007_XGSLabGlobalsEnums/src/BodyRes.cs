namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Resistance of the contacts to body
    /// </summary>
    public enum BodyRes
    {
        Null,
        Five,
        Fifty,
        NinetyFive
    }
}
