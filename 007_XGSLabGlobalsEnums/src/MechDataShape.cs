namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Shape of the conductor
    /// </summary>
    public enum MechDataShape
    {
        Circular = 0,
        Rectangular,
        // The mechanical shape combo's names.
        RoundType = Circular,
        RectangularType = Rectangular
    }
}
