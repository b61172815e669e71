namespace A
{
    /// <summary>
    /// The conductor build of a mechanical data row (LibMechanicalData.IdCondType3, MechanicalDataLibraryForm): a simple
    /// conductor's area follows from its section; a grid has no section dialog (BW leaves its
    /// constructor for IdCondType3 == 1, and MechanicalDataLibraryForm marks the section button of a Grid row in error).
    /// </summary>
    public enum LibMz3_TypeEnum
    {
        Simple = 0,
        Grid = 1
    }
}
