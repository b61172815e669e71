namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Fault wave model at channel simulation type
    /// </summary>
    public enum PulseModel
    {
        Null,
        DoubleExp,
        Pulse,
        Heidler
    }
}
