using System;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The calculation's working window (FF.MyForm): shows the worker's progress text (AN; MainWindow.Closures
    /// sets it from each report's user state) in a row; EN switches its display language.
    /// </summary>
    public class XWMF : Form
    {
        private readonly Label text = new Label { Dock = DockStyle.Top, Height = 40 };

        public XWMF()
        {
            Controls.Add(text);
            ClientSize = new System.Drawing.Size(360, 40);
        }

        /// <summary>The progress text shown.</summary>
        public string AN
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        /// <summary>Switches the window's display language.</summary>
        public void EN(string lang)
        {
            // The window's texts per language are in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The working window while it is shown (FF.MyForm in MainWindow.Closures and MainWindow.XR: FF is this class's
        /// name there, which MainWindow's method FF() hides), null otherwise.
        /// </summary>
        public static XWMF MyForm { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            MyForm = this;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (MyForm == this)
            {
                MyForm = null;
            }
            base.OnFormClosed(e);
        }
    }
}
