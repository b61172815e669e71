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
        Dry,
        // Names XGSLab/Utilities/BVN use that match none above (own values).
        Wet, Sweat
    }
}
