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
        Fz   = 3,
        // The parts the result labels name (their text is the member's name).
        Real, Imag, Imaginary, MagneticPhase, Angle, Normal,
        // Names A/RPN, A/MainWindow.Distribution, A/GraphForm use that match none above (own values).
        Module, X, Y, Z
    }
}
