namespace A
{
    /// <summary>
    /// How complex results are shown (IApplication.qe): the project panel's Cartesian box sets O0, its Polar
    /// box ON; a new project sets Racet.
    /// </summary>
    public enum GF
    {
        O0,
        ON,
        Racet
    }
}
