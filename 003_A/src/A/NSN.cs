namespace A
{
    /// <summary>
    /// What the CAD manager's compilation of the drawing (KZN.XN(out string, NSN)) is run for: NN for
    /// the project's compiled save (A/XW.FileTab), AN after the background design is written (KZN.CN).
    /// </summary>
    public enum NSN
    {
        AN,
        NN,
    }
}
