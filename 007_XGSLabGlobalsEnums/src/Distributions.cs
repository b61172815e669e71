namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Phasor types
    /// </summary>
    public enum Distributions
    {
        /// <summary>
        /// EMagnForce is -1, so Null keeps value 0.
        /// </summary>
        EMagnForce = -1,    // Electromagnetic force in Z
        Null,
        Lcd1,
        Lcd2,
        Pd,
        Cd,
        Emf,
        Csv,
        Cp,
        LcdSH,      // Leakage current for shielding
        Pdiff
    }
}
