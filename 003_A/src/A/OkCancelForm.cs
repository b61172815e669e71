using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Plainest dialog of the windows whose designer parts are in no file (the line, conductor and
    /// conductor-calculation editors, the choice of calculations to import): their content filling
    /// the window, with OK and Cancel in a row below.
    /// </summary>
    public class OkCancelForm : Form
    {
        public OkCancelForm(Control content)
        {
            var ok = new Button { DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            Width = 420;
            Height = 560;
        }

        /// <summary>A property grid editing the record's values on the record itself.</summary>
        protected static PropertyGrid Editor(object record) => new PropertyGrid { ToolbarVisible = false, SelectedObject = record };
    }
}
