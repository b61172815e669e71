namespace XGSLab
{
    /// <summary>The blocks read from a CAD file, by kind, as the import window checks them.</summary>
    public partial class CADCollection
    {
    }
}
