using XglLibrary.Classes;

namespace XglLibrary.Forms
{
    /// <summary>
    /// Line chooser: Line is the line the user is on, Current the one last highlighted for it.
    /// </summary>
    public class XglSelectLineForm : XglBaseForm
    {
        public XglLine Line { get; set; }
        public XglLine Current { get; set; }
    }
}
