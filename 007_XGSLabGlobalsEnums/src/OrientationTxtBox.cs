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
        LR // Vertical Bottom Right
    }
}
