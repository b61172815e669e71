using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Forms
{
    /// <summary>
    /// Lets the user pick one of the model's 3D shapes by name; Shape is the one chosen when the
    /// dialog closes with OK.
    /// </summary>
    public class XglSelect3DForm : XtraForm
    {
        private readonly ListBox lstShapes = new ListBox();
        private readonly List<XglShape> shapes;

        public XglSelect3DForm(string caption, List<XglShape> shapes, XglShape selected)
        {
            this.shapes = shapes;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(260, 240);

            shapes.ForEach(s => lstShapes.Items.Add(s.Properties.Name));
            lstShapes.SelectedIndex = shapes.IndexOf(selected);
            lstShapes.SetBounds(8, 8, 244, 190);
            lstShapes.DoubleClick += (o, e) => { if (Shape != null) DialogResult = DialogResult.OK; };

            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOk.SetBounds(96, 206, 75, 26);
            btnCancel.SetBounds(177, 206, 75, 26);
            Controls.AddRange(new Control[] { lstShapes, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>The selected shape, or null when none is selected.</summary>
        public XglShape Shape => lstShapes.SelectedIndex >= 0 ? shapes[lstShapes.SelectedIndex] : null;
    }
}
