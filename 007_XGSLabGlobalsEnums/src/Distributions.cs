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
        Pdiff,
        // Distribution shapes and result kinds the charts (005 XEX, CEX) name.
        LINEAR, PARABOLIC, SCALLOP_SINE_ZERO, SCALLOP_SINE_CENTER, RECTANGULAR, SENOIDAL, TRIANGLE, ACTUAL, Gaussian, Twin_Triangle,
        AC_FD_RMS, AC_FD_PL, AC_FD_EIG, AC_FD_IMP, AC_TS_RMS, AC_TD_RMS, DC_TS, DC_TD, DC_FD,
        // The field component curves of A/MainWindow.OpenProject's foot export (electric x/y, magnetic x/y).
        EX, EY, BX, BY,
        // Names A/BVN.ValueChecks, A/MainWindow.Results, A/MainWindow.OpenProject use that match none above (own values).
        Old_FIt, Old_R, Old_Rd, Old_Old_Log, Old_Normal, Impedance, Current, ElectromotiveE, PSX
    }
}
