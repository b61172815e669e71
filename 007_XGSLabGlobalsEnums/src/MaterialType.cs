namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Material types
    /// </summary>
    public enum MaterialType
    {
        Conductor = 0,
        Semi_Conductor,
        Insulator,
        Conductor_Covering,
        Air,
        IRON
    }
}
