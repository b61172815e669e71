namespace XGSLab.Controls
{
    /// <summary>
    /// Notation of the complex values NetsPortEdit shows: real and imaginary parts (Complex) or
    /// modulus and phase (Exponential); SetComplexNotation picks it from the notation radio index.
    /// </summary>
    public enum GF
    {
        Complex,
        Exponential,
    }
}
