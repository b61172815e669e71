namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Clamp type
    /// </summary>
    public enum ClampType
    {
        TwoWays     = 2,
        ThreeWays   = 3,
        FourWays    = 4,
        ManyWays    = 5,
        // Names A/FZ.Designer use that match none above (own values).
        Quad_bundle, Tension, Aerial_Bundle, Triangular
    }
}
