// TK's designer part is not in the sources: its constructors call kuy(), which no file declares, to
// build the fields TK.cs lists. This is its plainest working form: the caption and value labels, the
// six coordinate edits one row after another in the coordinates group of the layout (the group
// InitExtendedItems names them under), and Apply. No captions: the code names none. The handlers
// wired are those whose roles their names show: the load, Escape (KeyDown, with the form seeing
// keys first) and Apply.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace A
{
    public partial class TK
    {
        private void kuy()
        {
            components = new Container();
            lblCaption = new LabelControl();
            lblValue = new LabelControl();
            cmdApply = new SimpleButton();
            scrollableControl = new XtraScrollableControl();
            layoutControl = new LayoutControl();
            layoutControlGroupRoot = layoutControl.Root;
            layoutGroupCoordinates = new LayoutControlGroup();
            label = new Label();
            txtXs = new IJ();
            txtYs = new IJ();
            txtZs = new IJ();
            txtXe = new IJ();
            txtYe = new IJ();
            txtZe = new IJ();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            SuspendLayout();
            layoutControlGroupRoot.Items.Add(layoutGroupCoordinates);
            foreach (Control control in new Control[] { txtXs, txtYs, txtZs, txtXe, txtYe, txtZe })
            {
                layoutControl.Controls.Add(control);
            }
            layoutControlItem1 = layoutGroupCoordinates.AddItem("", txtXs);
            layoutControlItem2 = layoutGroupCoordinates.AddItem("", txtYs);
            layoutControlItem3 = layoutGroupCoordinates.AddItem("", txtZs);
            layoutControlItem4 = layoutGroupCoordinates.AddItem("", txtXe);
            layoutControlItem5 = layoutGroupCoordinates.AddItem("", txtYe);
            layoutControlItem6 = layoutGroupCoordinates.AddItem("", txtZe);
            layoutControl.Controls.Add(label);
            layoutControlItem7 = layoutControlGroupRoot.AddItem("", label);
            layoutControlGroupRoot.Items.Add(emptySpaceItem1);
            layoutControlGroupRoot.Items.Add(emptySpaceItem2);
            layoutControl.Dock = DockStyle.Fill;
            scrollableControl.Dock = DockStyle.Fill;
            scrollableControl.Controls.Add(layoutControl);
            // Rows from the top: caption, value, the layout with the edits, Apply.
            foreach (Control control in new Control[] { cmdApply, lblValue, lblCaption })
            {
                control.Dock = control == cmdApply ? DockStyle.Bottom : DockStyle.Top;
            }
            Controls.Add(scrollableControl);
            Controls.Add(cmdApply);
            Controls.Add(lblValue);
            Controls.Add(lblCaption);
            ClientSize = new System.Drawing.Size(400, 360);
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            cmdApply.Click += cmdApply_Click;
            Load += TK_Load;
            KeyDown += TK_KeyDown;
            ResumeLayout(false);
        }
    }
}
