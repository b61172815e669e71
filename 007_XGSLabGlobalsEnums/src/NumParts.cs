namespace XGSLabGlobals.Enums
{
    public enum NumParts
    {
        Value,
        Modulus,
        Real,
        Imaginary,

        // Parts the legends and panels name that have no value above.
        No,
        GPR,
        Integrity,
        MarkP15,
        MarkN15,
        Part1,
        Part2,
        Part3,

        // Spelling some callers use.
        Immaginary = Imaginary
    }
}
