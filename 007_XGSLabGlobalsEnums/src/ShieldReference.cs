namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Area to target IEC method to
    /// </summary>
    public enum ShieldReference
    {
        Structure,
        Shielding,
        // Names A/KZN.2, XGSLab_Module/GuideProject/VNN use that match none above (own values).
        Shield, Core, False, True
    }
}
