namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// RGB color array index selection
    /// </summary>
    public enum Rgb
    {
        Red   = 0,
        Green,
        Blue
    }
}
