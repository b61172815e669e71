namespace XGSLabGlobals.Enums
{
    public enum NumParts
    {
        Value,
        Modulus,
        Real,
        Imaginary
    }
}
