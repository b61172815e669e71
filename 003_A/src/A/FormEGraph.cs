using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// A graph window of the other naming whose point double-clicks open the detail graph window
    /// (HomeForm_GraphPointsDoubleClicked acts only on senders of this type). Its callers use none
    /// of its members.
    /// </summary>
    public class FormEGraph : XtraForm
    {
    }
}
