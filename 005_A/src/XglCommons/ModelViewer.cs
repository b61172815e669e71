namespace XglCommons.Classes
{
    /// <summary>Viewer settings of a shield model; the callers only create it.</summary>
    public class ModelViewer
    {
    }
}
