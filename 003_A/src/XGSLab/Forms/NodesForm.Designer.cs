using XGSLab;
namespace XGSLab.Forms
{
    partial class NodesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        # region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodesForm));
            this.gridColumn118 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn119 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn120 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn121 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn122 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn117 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn124 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.EntityGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntityGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editToolBar)).BeginInit();
            this.editToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // EntityGrid
            // 
            this.EntityGrid.DataSource = typeof(NodeEntity);
            // 
            // dataNavigator
            // 
            this.dataNavigator.Buttons.Append.ImageIndex = 4;
            this.dataNavigator.Buttons.CancelEdit.ImageIndex = 8;
            this.dataNavigator.Buttons.EndEdit.ImageIndex = 11;
            this.dataNavigator.Buttons.First.ImageIndex = 0;
            this.dataNavigator.Buttons.ImageList = this.navigationImageList;
            this.dataNavigator.Buttons.Last.ImageIndex = 3;
            this.dataNavigator.Buttons.Next.ImageIndex = 1;
            this.dataNavigator.Buttons.NextPage.Visible = false;
            this.dataNavigator.Buttons.Prev.ImageIndex = 2;
            this.dataNavigator.Buttons.PrevPage.Visible = false;
            this.dataNavigator.Buttons.Remove.ImageIndex = 5;
            // 
            // EntityGridControl.EmbeddedNavigator
            // 
            this.EntityGridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.EntityGridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.EntityGridControl.Size = new System.Drawing.Size(725, 401);
            // 
            // ViewMain
            // 
            this.ViewMain.Appearance.EvenRow.BackColor = System.Drawing.Color.GhostWhite;
            this.ViewMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMain.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.ViewMain.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn118, this.gridColumn119, this.gridColumn120, this.gridColumn121, this.gridColumn122, this.gridColumn117, this.gridColumn124 });
            this.ViewMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.ViewMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.ViewMain.OptionsBehavior.AutoExpandAllGroups = true;
            this.ViewMain.OptionsBehavior.ReadOnly = true;
            this.ViewMain.OptionsNavigation.AutoFocusNewRow = true;
            this.ViewMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMain.OptionsSelection.MultiSelect = true;
            this.ViewMain.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewMain.OptionsView.EnableAppearanceOddRow = true;
            this.ViewMain.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ViewMain.OptionsView.ShowGroupPanel = false;
            // 
            // editToolBar
            // 
            this.editToolBar.Size = new System.Drawing.Size(725, 28);
            // 
            // gridColumn118
            // 
            this.gridColumn118.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn118.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn118.Caption = "Node";
            this.gridColumn118.FieldName = "Name";
            this.gridColumn118.Name = "gridColumnName";
            this.gridColumn118.Visible = true;
            this.gridColumn118.VisibleIndex = 0;
            // 
            // gridColumn119
            // 
            this.gridColumn119.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn119.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn119.Caption = "X (m)";
            this.gridColumn119.DisplayFormat.FormatString = "N3";
            this.gridColumn119.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn119.FieldName = "FacX";
            this.gridColumn119.Name = "gridColumniJ";
            this.gridColumn119.Visible = true;
            this.gridColumn119.VisibleIndex = 1;
            // 
            // gridColumn120
            // 
            this.gridColumn120.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn120.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn120.Caption = "Y (m)";
            this.gridColumn120.DisplayFormat.FormatString = "N3";
            this.gridColumn120.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn120.FieldName = "FacY";
            this.gridColumn120.Name = "gridColumnjV";
            this.gridColumn120.Visible = true;
            this.gridColumn120.VisibleIndex = 2;
            // 
            // gridColumn121
            // 
            this.gridColumn121.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn121.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn121.Caption = "Z (m)";
            this.gridColumn121.DisplayFormat.FormatString = "N3";
            this.gridColumn121.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn121.FieldName = "FacZ";
            this.gridColumn121.Name = "gridColumnjA";
            this.gridColumn121.Visible = true;
            this.gridColumn121.VisibleIndex = 3;
            // 
            // gridColumn122
            // 
            this.gridColumn122.Caption = "EnterpriseID";
            this.gridColumn122.FieldName = "EnterpriseID";
            this.gridColumn122.Name = "gridColumnEnterpriseID";
            // 
            // gridColumn117
            // 
            this.gridColumn117.FieldName = "NodeUISettings";
            this.gridColumn117.Name = "gridColumnNodeUISettings";
            // 
            // gridColumn124
            // 
            this.gridColumn124.FieldName = "Cor";
            this.gridColumn124.Name = "gridColumnCor";
            // 
            // NodesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(725, 429);
            this.Name = "NodesForm";
            this.Text = "Nodes Manager";
            this.Load += new System.EventHandler(this.NodesForm_Load);
            this.Controls.SetChildIndex(this.editToolBar, 0);
            this.Controls.SetChildIndex(this.EntityGridControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.EntityGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntityGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editToolBar)).EndInit();
            this.editToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn118;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn119;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn120;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn121;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn122;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn117;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn124;
        # endregion
    }
}
