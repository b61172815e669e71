namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Area to target IEC method to
    /// </summary>
    public enum ShieldReference
    {
        Structure,
        Shielding,
        // Names A/CadManager.EntityInfoAndInit, A/VNN.GuideExport use that match none above (own values).
        Shield, Core, False, True
    }
}
