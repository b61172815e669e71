namespace XGSLab.Classes.Xgl
{
    /// <summary>Marks the property-grid views of drawing items (conductors, connections, symbols ...).</summary>
    public interface IXMM
    {
    }
}
