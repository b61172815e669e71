// NetsBusEditForm's designer part is not in the sources: its constructors call QN(), which no file
// declares, to build the fields NetsBusEditForm.cs lists. This is its plainest working form: the
// fields the code uses, one row after another, no captions (the code sets the two labels' texts).
// The bus grid's 29 columns take the field names SetColumnToolTips finds them by, in that order.
// The handlers wired are those whose roles their names and the code show: the load, the shown
// step, Escape (KeyDown, with the form seeing keys first) and Apply.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace A
{
    public partial class NetsBusEditForm
    {
        private void QN()
        {
            components = new Container();
            lblCaption = new LabelControl();
            lblValue = new LabelControl();
            lblInfo = new LabelControl();
            btnApply = new SimpleButton();
            scrollPanel = new XtraScrollableControl();
            grpBus = new GroupControl();
            txtName = new HF();
            txtTag = new HF();
            gridBus = new GridControl();
            viewBus = new GridView();
            busBindingSource = new BindingSource(components);
            directionBindingSource = new BindingSource(components);
            lookUpDirection = new RepositoryItemLookUpEdit();
            column1 = new GridColumn { FieldName = GDN.O(148566), Visible = true };
            column2 = new GridColumn { FieldName = GDN.O(138938), Visible = true };
            column3 = new GridColumn { FieldName = GDN.O(62685), Visible = true };
            column4 = new GridColumn { FieldName = GDN.O(148602), Visible = true };
            column5 = new GridColumn { FieldName = GDN.O(148613), Visible = true };
            column6 = new GridColumn { FieldName = GDN.O(148624), Visible = true };
            column7 = new GridColumn { FieldName = GDN.O(148640), Visible = true };
            column8 = new GridColumn { FieldName = GDN.O(148656), Visible = true };
            column9 = new GridColumn { FieldName = GDN.O(148672), Visible = true };
            column10 = new GridColumn { FieldName = GDN.O(148688), Visible = true };
            column11 = new GridColumn { FieldName = GDN.O(148704), Visible = true };
            column12 = new GridColumn { FieldName = GDN.O(148720), Visible = true };
            column13 = new GridColumn { FieldName = GDN.O(148736), Visible = true };
            column14 = new GridColumn { FieldName = GDN.O(148752), Visible = true };
            column15 = new GridColumn { FieldName = GDN.O(148768), Visible = true };
            column16 = new GridColumn { FieldName = GDN.O(148784), Visible = true };
            column17 = new GridColumn { FieldName = GDN.O(148795), Visible = true };
            column18 = new GridColumn { FieldName = GDN.O(148811), Visible = true };
            column19 = new GridColumn { FieldName = GDN.O(148827), Visible = true };
            column20 = new GridColumn { FieldName = GDN.O(148843), Visible = true };
            column21 = new GridColumn { FieldName = GDN.O(148859), Visible = true };
            column22 = new GridColumn { FieldName = GDN.O(148875), Visible = true };
            column23 = new GridColumn { FieldName = GDN.O(148891), Visible = true };
            column24 = new GridColumn { FieldName = GDN.O(148907), Visible = true };
            column25 = new GridColumn { FieldName = GDN.O(148923), Visible = true };
            column26 = new GridColumn { FieldName = GDN.O(148939), Visible = true };
            column27 = new GridColumn { FieldName = GDN.O(148955), Visible = true };
            column28 = new GridColumn { FieldName = GDN.O(148971), Visible = true };
            column29 = new GridColumn { FieldName = GDN.O(148982), Visible = true };
            SuspendLayout();
            lookUpDirection.DataSource = directionBindingSource;
            gridBus.RepositoryItems.Add(lookUpDirection);
            viewBus.Columns.AddRange(new GridColumn[] { column1, column2, column3, column4, column5, column6, column7, column8, column9, column10, column11, column12, column13, column14, column15, column16, column17, column18, column19, column20, column21, column22, column23, column24, column25, column26, column27, column28, column29 });
            gridBus.MainView = viewBus;
            gridBus.DataSource = busBindingSource;
            gridBus.Height = 200;
            scrollPanel.Dock = DockStyle.Fill;
            grpBus.Dock = DockStyle.Top;
            grpBus.Height = 80;
            // Rows from the top: caption and value, info, the bus's tag and name, the bus grid, Apply.
            foreach (Control control in new Control[] { btnApply, gridBus, grpBus, lblInfo, lblValue, lblCaption })
            {
                control.Dock = DockStyle.Top;
                scrollPanel.Controls.Add(control);
            }
            foreach (Control control in new Control[] { txtName, txtTag })
            {
                control.Dock = DockStyle.Top;
                grpBus.Controls.Add(control);
            }
            Controls.Add(scrollPanel);
            ClientSize = new System.Drawing.Size(600, 420);
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            btnApply.Click += HandleApplyClick;
            Load += HandleLoad;
            Shown += HandleShown;
            KeyDown += HandleKeyDown;
            ResumeLayout(false);
        }
    }
}
