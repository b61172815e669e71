namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Part of Field to plot:
    /// </summary>
    public enum FieldPart
    {
        Fmod = 0,
        Fx   = 1,
        Fy   = 2,
        Fz   = 3
    }
}
