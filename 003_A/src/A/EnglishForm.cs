using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// A window of the ribbon (MainWindow.XR closes it, when it is open, before a calculation). Its callers
    /// use none of its members.
    /// </summary>
    public class EnglishForm : XtraForm
    {
    }
}
