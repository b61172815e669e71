namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Shield model
    /// </summary>
    public enum ShieldModel
    {
        Basic,      // Vertical Conductor
        Advanced    // Horizontal Conductor
    }
}
