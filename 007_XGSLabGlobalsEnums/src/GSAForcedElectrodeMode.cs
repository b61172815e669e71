namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Working mode of a forced electrode
    /// </summary>
     public enum GSAForcedElectrodeMode
    {
        Current,
        Potential,
        Floating
    }

}
