namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Difines the class of debug cell
    /// </summary>
    public enum CellClass
    {
        none,
        one,
        two,
        three,
        // Names CEX (the NETS/line charts, 005) uses that match none above (own values).
        SPP, PP, TLN

    }
}
