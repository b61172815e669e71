using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// The base window of the chat window SB (SB lays out its own controls; it uses no member of
    /// its base beyond the window's own).
    /// </summary>
    public class MX : XtraForm
    {
    }
}
