namespace A
{
    /// <summary>
    /// The cross-section shape of a mechanical data row (LibMechanicalData.IdCondType2, MechanicalDataLibraryForm): a round
    /// section takes a diameter (mchn_d), a rectangular one a width and a height (mchn_b, mchn_c).
    /// No file gives the stored numbers: they are the order of first use.
    /// </summary>
    public enum LibMz2_TypeEnum
    {
        TLD,
        RCT
    }
}
