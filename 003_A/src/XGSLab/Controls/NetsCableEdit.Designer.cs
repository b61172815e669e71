namespace XGSLab.Controls
{
    partial class NetsCableEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetsCableEdit));
            this.navData = new DevExpress.XtraEditors.DataNavigator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gcCables = new DevExpress.XtraGrid.GridControl();
            this.bsCableConfig = new System.Windows.Forms.BindingSource(this.components);
            this.gvCables = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIDCell = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDCable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbDescription = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsCableLib = new System.Windows.Forms.BindingSource(this.components);
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZShown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcCables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCableConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCableLib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // navData
            // 
            this.navData.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navData.Appearance.Options.UseBackColor = true;
            this.navData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navData.Buttons.Append.ImageIndex = 4;
            this.navData.Buttons.Append.Visible = false;
            this.navData.Buttons.CancelEdit.ImageIndex = 8;
            this.navData.Buttons.CancelEdit.Visible = false;
            this.navData.Buttons.EndEdit.ImageIndex = 11;
            this.navData.Buttons.EndEdit.Visible = false;
            this.navData.Buttons.First.ImageIndex = 0;
            this.navData.Buttons.First.Visible = false;
            this.navData.Buttons.ImageList = this.imageList1;
            this.navData.Buttons.Last.ImageIndex = 3;
            this.navData.Buttons.Last.Visible = false;
            this.navData.Buttons.Next.ImageIndex = 1;
            this.navData.Buttons.Next.Visible = false;
            this.navData.Buttons.NextPage.Visible = false;
            this.navData.Buttons.Prev.ImageIndex = 2;
            this.navData.Buttons.Prev.Visible = false;
            this.navData.Buttons.PrevPage.Visible = false;
            this.navData.Buttons.Remove.ImageIndex = 5;
            this.navData.Buttons.Remove.Visible = false;
            this.navData.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navData.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 4, true, false, "", "AddRecord"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 16, true, true, "", "Duplicate"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 5, true, true, "", "RemoveRecord"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7, true, true, "", "Refresh"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6, true, false, "", "Save"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 9, true, false, "", "Check")});
            this.navData.Dock = System.Windows.Forms.DockStyle.Top;
            this.navData.Location = new System.Drawing.Point(0, 0);
            this.navData.Name = "navData";
            this.navData.ShowToolTips = true;
            this.navData.Size = new System.Drawing.Size(385, 28);
            this.navData.TabIndex = 13;
            this.navData.Text = "navData";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "First_16x16.png");
            this.imageList1.Images.SetKeyName(1, "Next_16x16.png");
            this.imageList1.Images.SetKeyName(2, "Prev_16x16.png");
            this.imageList1.Images.SetKeyName(3, "Last_16x16.png");
            this.imageList1.Images.SetKeyName(4, "New_16x16.png");
            this.imageList1.Images.SetKeyName(5, "Remove_16x16.png");
            this.imageList1.Images.SetKeyName(6, "Edit_16x16.png");
            this.imageList1.Images.SetKeyName(7, "Reset_16x16.png");
            this.imageList1.Images.SetKeyName(8, "Cancel_16x16.png");
            this.imageList1.Images.SetKeyName(9, "Apply_16x16.png");
            this.imageList1.Images.SetKeyName(10, "Refresh2_16x16.png");
            this.imageList1.Images.SetKeyName(11, "Save_16x16.png");
            this.imageList1.Images.SetKeyName(12, "Contract_16x16.png");
            this.imageList1.Images.SetKeyName(13, "Copy_16x16.png");
            this.imageList1.Images.SetKeyName(14, "Log_16x16.png");
            this.imageList1.Images.SetKeyName(15, "Details_16x16.png");
            this.imageList1.Images.SetKeyName(16, "MultiRow_16x16.png");
            // 
            // gcCables
            // 
            this.gcCables.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcCables.DataSource = this.bsCableConfig;
            this.gcCables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCables.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcCables.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcCables.Location = new System.Drawing.Point(0, 28);
            this.gcCables.MainView = this.gvCables;
            this.gcCables.Name = "gcCables";
            this.gcCables.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbDescription});
            this.gcCables.Size = new System.Drawing.Size(385, 255);
            this.gcCables.TabIndex = 14;
            this.gcCables.UseEmbeddedNavigator = true;
            this.gcCables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCables,
            this.gridView2});
            // 
            // bsCableConfig
            // 
            this.bsCableConfig.DataSource = typeof(A.VWN);
            // 
            // gvCables
            // 
            this.gvCables.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvCables.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvCables.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvCables.Appearance.OddRow.Options.UseBackColor = true;
            this.gvCables.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIDCell,
            this.colIDCable,
            this.colIDItem,
            this.colCode,
            this.colX,
            this.colZ,
            this.colZShown});
            this.gvCables.GridControl = this.gcCables;
            this.gvCables.Name = "gvCables";
            this.gvCables.OptionsView.ShowGroupPanel = false;
            this.gvCables.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCables_FocusedRowChanged);
            this.gvCables.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvCables_CellValueChanged);
            this.gvCables.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvPorts_InvalidRowException);
            this.gvCables.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvPorts_ValidateRow);
            // 
            // colIDCell
            // 
            this.colIDCell.FieldName = "IDCell";
            this.colIDCell.Name = "colIDCell";
            this.colIDCell.Width = 64;
            // 
            // colIDCable
            // 
            this.colIDCable.AppearanceHeader.Options.UseTextOptions = true;
            this.colIDCable.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIDCable.FieldName = "IDCable";
            this.colIDCable.Name = "colIDCable";
            this.colIDCable.Visible = true;
            this.colIDCable.VisibleIndex = 0;
            this.colIDCable.Width = 64;
            // 
            // colIDItem
            // 
            this.colIDItem.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colIDItem.AppearanceCell.Options.UseBackColor = true;
            this.colIDItem.AppearanceCell.Options.UseTextOptions = true;
            this.colIDItem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colIDItem.AppearanceHeader.Options.UseTextOptions = true;
            this.colIDItem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIDItem.Caption = "Description";
            this.colIDItem.ColumnEdit = this.cmbDescription;
            this.colIDItem.FieldName = "IDItem";
            this.colIDItem.Name = "colIDItem";
            this.colIDItem.Visible = true;
            this.colIDItem.VisibleIndex = 1;
            this.colIDItem.Width = 64;
            // 
            // cmbDescription
            // 
            this.cmbDescription.AutoHeight = false;
            this.cmbDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDescription.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbDescription.DataSource = this.bsCableLib;
            this.cmbDescription.DisplayMember = "Description";
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.NullText = "";
            this.cmbDescription.ValueMember = "ID";
            // 
            // bsCableLib
            // 
            this.bsCableLib.DataSource = typeof(XGSLabData.db.LibCables);
            // 
            // colCode
            // 
            this.colCode.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCode.AppearanceCell.Options.UseBackColor = true;
            this.colCode.AppearanceCell.Options.UseTextOptions = true;
            this.colCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Width = 64;
            // 
            // colX
            // 
            this.colX.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colX.AppearanceCell.Options.UseBackColor = true;
            this.colX.AppearanceCell.Options.UseTextOptions = true;
            this.colX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colX.AppearanceHeader.Options.UseTextOptions = true;
            this.colX.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colX.Caption = "x-Position";
            this.colX.FieldName = "X";
            this.colX.Name = "colX";
            this.colX.Visible = true;
            this.colX.VisibleIndex = 2;
            this.colX.Width = 64;
            // 
            // colZ
            // 
            this.colZ.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colZ.AppearanceCell.Options.UseBackColor = true;
            this.colZ.AppearanceCell.Options.UseTextOptions = true;
            this.colZ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colZ.AppearanceHeader.Options.UseTextOptions = true;
            this.colZ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colZ.Caption = "z-Position";
            this.colZ.FieldName = "Z";
            this.colZ.Name = "colZ";
            this.colZ.Visible = true;
            this.colZ.VisibleIndex = 3;
            this.colZ.Width = 64;
            // 
            // colZShown
            // 
            this.colZShown.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colZShown.AppearanceCell.Options.UseBackColor = true;
            this.colZShown.AppearanceCell.Options.UseTextOptions = true;
            this.colZShown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colZShown.AppearanceHeader.Options.UseTextOptions = true;
            this.colZShown.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colZShown.Caption = "z-Position";
            this.colZShown.FieldName = "Zshown";
            this.colZShown.Name = "colZShown";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcCables;
            this.gridView2.Name = "gridView2";
            // 
            // NetsCableEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcCables);
            this.Controls.Add(this.navData);
            this.Name = "NetsCableEdit";
            this.Size = new System.Drawing.Size(385, 283);
            this.Load += new System.EventHandler(this.NetsCableEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCableConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCableLib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public DevExpress.XtraEditors.DataNavigator navData;
        private DevExpress.XtraGrid.GridControl gcCables;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCables;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colIDCell;
        private DevExpress.XtraGrid.Columns.GridColumn colIDCable;
        private DevExpress.XtraGrid.Columns.GridColumn colIDItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colX;
        private DevExpress.XtraGrid.Columns.GridColumn colZ;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbDescription;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.BindingSource bsCableConfig;
        private System.Windows.Forms.BindingSource bsCableLib;
        private DevExpress.XtraGrid.Columns.GridColumn colZShown;
    }
}
