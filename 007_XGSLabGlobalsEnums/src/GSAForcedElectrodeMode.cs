namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Working mode of a forced electrode
    /// </summary>
     public enum GSAForcedElectrodeMode
    {
        Current,
        Potential,
        Floating,
        // The forced-electrode combo's names (Mapping.GSAForcedElecMapInit).
        Conductor_Insulator,
        JustConductor,
        JustInsulator
    }

}
