namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Fault wave model
    /// </summary>
    public enum WaveModel
    {
        DoubleExponential,
        Pulse,
        Heidler
    }
}
