namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// XglNull is zero, the default for an unset field; new kinds belong at the end to keep
    /// numbers.
    /// </summary>
    public enum XglEntityType
    {
        XglNull,
        XglLine,
        XglLinearPath,
        XglRectangle,
        XglCircle,
        XglArc,
        XglShape,
        XglCatenary,
        XglCustom,
        XglSymbol,
        XglRod,
        XglConnection
    }
}
