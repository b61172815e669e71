namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Shield part stored as an int in ShieldParams.ShieldingPart. Written from the project panel,
    /// its only user: the part combo lists Val_Shield_ShieldingPart_0 and _1, the reference combo
    /// lists only _1 and the panel then stores TopLayer "consistent with the single entry", so
    /// TopLayer is 1.
    /// </summary>
    public enum XGSLabShieldParts
    {
        TopLayer = 1,
    }
}
