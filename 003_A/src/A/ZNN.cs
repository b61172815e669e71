using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// The terms window of the main window's menu (MainWindow.FileTab's MenuTerm_ItemClick): made for the
    /// application object, filled by IN once its window is created, then shown as a dialog. Laid
    /// out in rows: the text it shows.
    /// </summary>
    public class ZNN : XtraForm
    {
        private readonly IApplication app;
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public ZNN(IApplication app)
        {
            this.app = app;
            Controls.Add(text);
        }

        /// <summary>Fills the window with its text.</summary>
        public void IN()
        {
            // The text the terms window shows is in no file.
            throw new NotSupportedException();
        }
    }
}
