namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Cartesian coords option
    /// </summary>
    public enum CartesianOpt
    {
        X,
        LC
    }
}
