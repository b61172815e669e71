namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Enumerate de position of the Co-ords control points.
    /// </summary>
    public enum OrientationTxtBox
    {
        Null,
        HR, // Horizontal Right
        HL, // Horizontal Left
        LL, // Vertical Bottom Left
        LR, // Vertical Bottom Right
        // XEX.ZoneOutlines's names (its switch takes them in this order; the leader runs to the box corner that faces the anchor).
        None = Null, TopRight = HR, TopLeft = HL, BottomLeft = LL, BottomRight = LR,
        // Names A/BVN.NetsChains use that match none above (own values).
        Horizontal = LR + 1, Horizontal_Below, Vertical_Up, Vertical_Down, Horizontal_Above
    }
}
