namespace A
{
    /// <summary>
    /// Part of a complex result to show or read (PRX.ComplexPart, chart view modes, legend
    /// source lines, cell interpolation). Magnitude, Real and Imaginary come first, in the order
    /// of the selection index the callers cast.
    /// </summary>
    public enum ComplexPart
    {
        Magnitude,
        Real,
        Imaginary,
        NN,
        mi,
        MI,
        VF,
        DF,
        UF,
        WF,
        IN,
        I,
        CN,
        // The main window's reset of the potential map's part (MainWindow.SaveAndRun) names the real part so.
        RealPart = Real,
        // Names A/RPN, A/GraphForm use that match none above (own values).
        NaN = CN + 1, Module, None
    }
}
