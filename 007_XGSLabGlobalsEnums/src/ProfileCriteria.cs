namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Profile criteria
    /// </summary>
    public enum ProfileCriteria
    {
        PortNum,
        PortTag
    }
}
