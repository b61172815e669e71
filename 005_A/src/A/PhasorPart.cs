namespace A
{
    /// <summary>Phasor part of a field map (QRX/BRX.PhasorPart, cast from its selection index).</summary>
    public enum PhasorPart
    {
        Undefined = -1,
        Magnitude,
        Real,
        Imaginary,
        MagnitudeX,
        MagnitudeY,
        MagnitudeZ,
        // The real and imaginary parts of the X, Y and Z components (the field panels' other choices).
        RealX,
        RealY,
        RealZ,
        ImaginaryX,
        ImaginaryY,
        ImaginaryZ,
        // Names A/EPN, A/RPN, A/MainWindow.SaveAndRun use that match none above (own values).
        NaN, Module, Absolute, uabsolute, nabsolute, Rabsolute, Rurms, Rnrms, Iabsolute, Iurms, Inrms, Dir, Value,
        // EPN's starting phasor part before one is chosen
        NONE = Undefined
    }
}
