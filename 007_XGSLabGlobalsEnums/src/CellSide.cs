namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Difines the side of the cables
    /// </summary>
    public enum CellSide
    {
        Out2 = -3,
        Out1 = -2,
        Out = -1,
        Null = 0,
        In = 1,
        None = Null,
        // Names CEX (the NETS/line charts, 005) uses that match none above (own values).
        left = In + 1, top, center, right
    }
}
