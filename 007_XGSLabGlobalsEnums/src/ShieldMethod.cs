namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Shielding calculation method
    /// </summary>
    public enum ShieldMethod
    {
        RollingSphere,
        Eriksson
    }
}
