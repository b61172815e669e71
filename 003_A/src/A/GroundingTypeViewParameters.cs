namespace A
{
    /// <summary>
    /// The parameters of the grounding-type view (MainWindow.WN in the HSVwires module reads them through
    /// GetGroundingTypeViewParameters and uses none of their members).
    /// </summary>
    public class GroundingTypeViewParameters
    {
    }
}
