namespace A
{
    /// <summary>
    /// What the CAD manager's compilation of the drawing (CadManager.XN(out string, NSN)) is run for: NN for
    /// the project's compiled save (A/MainWindow.FileTab), AN after the background design is written (CadManager.CN).
    /// </summary>
    public enum NSN
    {
        AN,
        NN,
    }
}
