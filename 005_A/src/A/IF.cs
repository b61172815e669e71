namespace A
{
    /// <summary>Phasor part of a field map (QRX/BRX.PhasorPart, cast from its selection index).</summary>
    public enum IF
    {
        Undefined = -1,
        Magnitude,
        Real,
        Imaginary,
        MagnitudeX,
        MagnitudeY,
        MagnitudeZ
    }
}
