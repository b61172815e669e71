namespace XGSLab.gDefinition.Dialogs
{
    partial class frmMapEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapEdit));
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.XN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.JN = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            this.SuspendLayout();
            // 
            // djd
            // 
            this.djd.DataSource = typeof(XGSLabData.db.GroundMap);
            // 
            // djp
            // 
            this.djp.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.djp.Appearance.Options.UseBackColor = true;
            this.djp.Buttons.Append.Enabled = false;
            this.djp.Buttons.Append.ImageIndex = 4;
            this.djp.Buttons.CancelEdit.ImageIndex = 8;
            this.djp.Buttons.CancelEdit.Visible = false;
            this.djp.Buttons.EndEdit.ImageIndex = 11;
            this.djp.Buttons.First.ImageIndex = 0;
            this.djp.Buttons.ImageList = this.djn;
            this.djp.Buttons.Last.ImageIndex = 3;
            this.djp.Buttons.Next.ImageIndex = 1;
            this.djp.Buttons.NextPage.Visible = false;
            this.djp.Buttons.Prev.ImageIndex = 2;
            this.djp.Buttons.PrevPage.Visible = false;
            this.djp.Buttons.Remove.ImageIndex = 5;
            // 
            // dji
            // 
            this.dji.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.First.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "Level1";
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dji.Size = new System.Drawing.Size(853, 362);
            // 
            // djj
            // 
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.djj.Appearance.EvenRow.Options.UseBackColor = true;
            this.djj.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.djj.Appearance.FocusedRow.Options.UseFont = true;
            this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.djj.Appearance.OddRow.Options.UseBackColor = true;
            this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.djj.Appearance.Row.Options.UseForeColor = true;
            this.djj.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.djj.Appearance.SelectedRow.Options.UseFont = true;
            this.djj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colIDProject,
            this.XN,
            this.FN,
            this.JN});
            this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsNavigation.AutoFocusNewRow = true;
            this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.djj.OptionsSelection.MultiSelect = true;
            this.djj.OptionsView.ColumnAutoWidth = false;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            this.djj.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.XGridMapView_CustomDrawRowIndicator);
            this.djj.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.XGridMapView_MouseWheel);
            // 
            // djk
            // 
            this.djk.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.djk.Appearance.Options.UseBackColor = true;
            this.djk.Size = new System.Drawing.Size(853, 28);
            // 
            // djn
            // 
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("djn.ImageStream")));
            this.djn.Images.SetKeyName(0, "Image00");
            this.djn.Images.SetKeyName(1, "Image01");
            this.djn.Images.SetKeyName(2, "Image02");
            this.djn.Images.SetKeyName(3, "Image03");
            this.djn.Images.SetKeyName(4, "Image04");
            this.djn.Images.SetKeyName(5, "Image05");
            this.djn.Images.SetKeyName(6, "Image06");
            this.djn.Images.SetKeyName(7, "Image07");
            this.djn.Images.SetKeyName(8, "Image08");
            this.djn.Images.SetKeyName(9, "Image09");
            this.djn.Images.SetKeyName(10, "Image10");
            this.djn.Images.SetKeyName(11, "Image11");
            this.djn.Images.SetKeyName(12, "Image12");
            this.djn.Images.SetKeyName(13, "Image13");
            this.djn.Images.SetKeyName(14, "Image14");
            this.djn.Images.SetKeyName(15, "Image15");
            this.djn.Images.SetKeyName(16, "Image16");
            this.djn.Images.SetKeyName(17, "Image17");
            this.djn.Images.SetKeyName(18, "Image18");
            this.djn.Images.SetKeyName(19, "Image19");
            this.djn.Images.SetKeyName(20, "Image20");
            this.djn.Images.SetKeyName(21, "Image21");
            // 
            // colID
            // 
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colID.FieldName = "ID";
            this.colID.MinWidth = 25;
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 0;
            this.colID.Width = 100;
            // 
            // colIDProject
            // 
            this.colIDProject.FieldName = "IDProject";
            this.colIDProject.MinWidth = 25;
            this.colIDProject.Name = "colIDProject";
            this.colIDProject.Width = 94;
            // 
            // XN
            // 
            this.XN.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.XN.AppearanceCell.Options.UseBackColor = true;
            this.XN.AppearanceHeader.Options.UseTextOptions = true;
            this.XN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.XN.Caption = "X";
            this.XN.FieldName = "X";
            this.XN.MinWidth = 25;
            this.XN.Name = "XN";
            this.XN.Visible = true;
            this.XN.VisibleIndex = 1;
            this.XN.Width = 100;
            // 
            // FN
            // 
            this.FN.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.FN.AppearanceCell.Options.UseBackColor = true;
            this.FN.AppearanceHeader.Options.UseTextOptions = true;
            this.FN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FN.Caption = "Y";
            this.FN.FieldName = "Y";
            this.FN.MinWidth = 25;
            this.FN.Name = "FN";
            this.FN.Visible = true;
            this.FN.VisibleIndex = 2;
            this.FN.Width = 100;
            // 
            // JN
            // 
            this.JN.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.JN.AppearanceCell.Options.UseBackColor = true;
            this.JN.AppearanceHeader.Options.UseTextOptions = true;
            this.JN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.JN.Caption = "dz";
            this.JN.FieldName = "dz";
            this.JN.MinWidth = 25;
            this.JN.Name = "JN";
            this.JN.Visible = true;
            this.JN.VisibleIndex = 3;
            this.JN.Width = 100;
            // 
            // frmMapEdit
            // 
            this.ClientSize = new System.Drawing.Size(853, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "frmMapEdit";
            this.Load += new System.EventHandler(this.frmMapEdit_Load);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colIDProject;
        private DevExpress.XtraGrid.Columns.GridColumn XN;
        private DevExpress.XtraGrid.Columns.GridColumn FN;
        private DevExpress.XtraGrid.Columns.GridColumn JN;
    }
}
