using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// The debug-info window (MainWindow's CX keeps it open while it closes the other windows: O(typeof(ChillDebugInfo))).
    /// Its callers use none of its members.
    /// </summary>
    public class ChillDebugInfo : XtraForm
    {
    }
}
