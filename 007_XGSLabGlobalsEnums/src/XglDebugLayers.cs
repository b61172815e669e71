namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// No explicit values, so each member's number is its position; inserting or reordering
    /// renumbers later members.
    /// </summary>
    public enum XglDebugLayers
    {
        Default,
        Background,
        SoilSurface,
        System,
        Error,
        Warning,
        RealElectrodes,
        AsArrows,
        Shield,
        // Names A/EPN use that match none above (own values).
        CurrentTensor, CurrentPlastif
    }
}
