namespace A
{
    /// <summary>Which complement fields CadManager.SaveCC formats.</summary>
    public enum FieldsToCC
    {
        CC_Elements,
        CC_LBSystem,
        CC_GroundingAreas,
        CC_Complements
    }
}
