namespace XGSLab.Controls
{
    partial class NetsHybridEdit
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetsHybridEdit));
            this.navData = new DevExpress.XtraEditors.DataNavigator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gcHybrid = new DevExpress.XtraGrid.GridControl();
            this.bsHybridConfig = new System.Windows.Forms.BindingSource(this.components);
            this.gvHybrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIDCell = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsType = new System.Windows.Forms.BindingSource(this.components);
            this.colBtnChooseDescr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnChooseDescr = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colIDItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZShown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edtDescription = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcHybrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHybridConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHybrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDescr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription)).BeginInit();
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
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 4, true, false, "", "AddButton"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 16, true, true, "", "Duplicate"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 5, true, true, "", "CancelButton"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7, true, true, "", "RefreshBarButton"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6, true, false, "", A.GDN.O(74158)),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 9, true, false, "", A.GDN.O(139233))});
            this.navData.Dock = System.Windows.Forms.DockStyle.Top;
            this.navData.Location = new System.Drawing.Point(0, 0);
            this.navData.Name = A.GDN.O(80116);
            this.navData.ShowToolTips = true;
            this.navData.Size = new System.Drawing.Size(385, 28);
            this.navData.TabIndex = 13;
            this.navData.Text = A.GDN.O(80116);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(A.GDN.O(42561))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, A.GDN.O(80131));
            this.imageList1.Images.SetKeyName(1, A.GDN.O(80170));
            this.imageList1.Images.SetKeyName(2, A.GDN.O(80207));
            this.imageList1.Images.SetKeyName(3, A.GDN.O(80252));
            this.imageList1.Images.SetKeyName(4, A.GDN.O(80289));
            this.imageList1.Images.SetKeyName(5, A.GDN.O(80304));
            this.imageList1.Images.SetKeyName(6, A.GDN.O(80325));
            this.imageList1.Images.SetKeyName(7, A.GDN.O(80342));
            this.imageList1.Images.SetKeyName(8, A.GDN.O(80377));
            this.imageList1.Images.SetKeyName(9, A.GDN.O(57377));
            this.imageList1.Images.SetKeyName(10, A.GDN.O(69950));
            this.imageList1.Images.SetKeyName(11, A.GDN.O(80406));
            this.imageList1.Images.SetKeyName(12, A.GDN.O(80427));
            this.imageList1.Images.SetKeyName(13, A.GDN.O(80456));
            this.imageList1.Images.SetKeyName(14, A.GDN.O(80483));
            this.imageList1.Images.SetKeyName(15, A.GDN.O(80508));
            this.imageList1.Images.SetKeyName(16, A.GDN.O(80535));
            // 
            // gcHybrid
            // 
            this.gcHybrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcHybrid.DataSource = this.bsHybridConfig;
            this.gcHybrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcHybrid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcHybrid.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcHybrid.Location = new System.Drawing.Point(0, 28);
            this.gcHybrid.MainView = this.gvHybrid;
            this.gcHybrid.Name = A.GDN.O(231953);
            this.gcHybrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edtDescription,
            this.btnChooseDescr,
            this.cmbType});
            this.gcHybrid.Size = new System.Drawing.Size(385, 255);
            this.gcHybrid.TabIndex = 14;
            this.gcHybrid.UseEmbeddedNavigator = true;
            this.gcHybrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHybrid,
            this.gridView2});
            // 
            // bsHybridConfig
            // 
            this.bsHybridConfig.DataSource = typeof(A.HybridLineLink);
            // 
            // gvHybrid
            // 
            this.gvHybrid.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvHybrid.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvHybrid.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvHybrid.Appearance.OddRow.Options.UseBackColor = true;
            this.gvHybrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIDCell,
            this.colIDLink,
            this.colType,
            this.colBtnChooseDescr,
            this.colIDItem,
            this.colX,
            this.colZ,
            this.colZShown});
            this.gvHybrid.GridControl = this.gcHybrid;
            this.gvHybrid.Name = A.GDN.O(231970);
            this.gvHybrid.OptionsView.ShowGroupPanel = false;
            this.gvHybrid.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvHybrid_RowClick);
            this.gvHybrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvHybrid_FocusedRowChanged);
            this.gvHybrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvHybrid_CellValueChanged);
            this.gvHybrid.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvHybrid_CellValueChanging);
            this.gvHybrid.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvPorts_InvalidRowException);
            this.gvHybrid.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvPorts_ValidateRow);
            this.gvHybrid.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvHybrid_CustomUnboundColumnData);
            // 
            // colIDCell
            // 
            this.colIDCell.FieldName = A.GDN.O(231987);
            this.colIDCell.Name = A.GDN.O(232000);
            // 
            // colIDLink
            // 
            this.colIDLink.FieldName = A.GDN.O(231882);
            this.colIDLink.Name = A.GDN.O(232019);
            this.colIDLink.OptionsColumn.ReadOnly = true;
            this.colIDLink.Visible = true;
            this.colIDLink.VisibleIndex = 0;
            this.colIDLink.Width = 95;
            // 
            // colType
            // 
            this.colType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colType.AppearanceCell.Options.UseBackColor = true;
            this.colType.ColumnEdit = this.cmbType;
            this.colType.FieldName = A.GDN.O(4939);
            this.colType.Name = A.GDN.O(71943);
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            this.colType.Width = 99;
            // 
            // cmbType
            // 
            this.cmbType.AutoHeight = false;
            this.cmbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(A.GDN.O(74074), A.GDN.O(74074), 20, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(A.GDN.O(70863), A.GDN.O(70863), 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbType.DataSource = this.bsType;
            this.cmbType.DisplayMember = A.GDN.O(70863);
            this.cmbType.Name = A.GDN.O(83771);
            this.cmbType.NullText = "";
            this.cmbType.ValueMember = A.GDN.O(74074);
            // 
            // bsType
            // 
            this.bsType.DataSource = typeof(System.Collections.Generic.KeyValuePair<int, string>);
            // 
            // colBtnChooseDescr
            // 
            this.colBtnChooseDescr.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colBtnChooseDescr.AppearanceCell.Options.UseBackColor = true;
            this.colBtnChooseDescr.Caption = A.GDN.O(14406);
            this.colBtnChooseDescr.ColumnEdit = this.btnChooseDescr;
            this.colBtnChooseDescr.FieldName = A.GDN.O(14406);
            this.colBtnChooseDescr.Name = A.GDN.O(231895);
            this.colBtnChooseDescr.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colBtnChooseDescr.Visible = true;
            this.colBtnChooseDescr.VisibleIndex = 2;
            this.colBtnChooseDescr.Width = 99;
            // 
            // btnChooseDescr
            // 
            this.btnChooseDescr.AutoHeight = false;
            this.btnChooseDescr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnChooseDescr.Name = A.GDN.O(232038);
            this.btnChooseDescr.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnChooseDescr_Click);
            // 
            // colIDItem
            // 
            this.colIDItem.FieldName = A.GDN.O(231779);
            this.colIDItem.Name = A.GDN.O(232067);
            // 
            // colX
            // 
            this.colX.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colX.AppearanceCell.Options.UseBackColor = true;
            this.colX.Caption = A.GDN.O(72796);
            this.colX.FieldName = A.GDN.O(61376);
            this.colX.Name = A.GDN.O(71354);
            this.colX.Visible = true;
            this.colX.VisibleIndex = 3;
            this.colX.Width = 34;
            // 
            // colZ
            // 
            this.colZ.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colZ.AppearanceCell.Options.UseBackColor = true;
            this.colZ.Caption = A.GDN.O(72818);
            this.colZ.FieldName = A.GDN.O(71285);
            this.colZ.Name = A.GDN.O(71394);
            this.colZ.Visible = true;
            this.colZ.VisibleIndex = 4;
            this.colZ.Width = 31;
            // 
            // colZShown
            // 
            this.colZShown.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colZShown.AppearanceCell.Options.UseBackColor = true;
            this.colZShown.AppearanceCell.Options.UseTextOptions = true;
            this.colZShown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colZShown.AppearanceHeader.Options.UseTextOptions = true;
            this.colZShown.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colZShown.Caption = A.GDN.O(72818);
            this.colZShown.FieldName = A.GDN.O(232086);
            this.colZShown.MinWidth = 21;
            this.colZShown.Name = A.GDN.O(232099);
            this.colZShown.Width = 43;
            // 
            // edtDescription
            // 
            this.edtDescription.AutoHeight = false;
            this.edtDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtDescription.Name = A.GDN.O(232118);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcHybrid;
            this.gridView2.Name = A.GDN.O(152319);
            // 
            // NetsHybridEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcHybrid);
            this.Controls.Add(this.navData);
            this.Name = A.GDN.O(232147);
            this.Size = new System.Drawing.Size(385, 283);
            this.Load += new System.EventHandler(this.NetsCableEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcHybrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHybridConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHybrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDescr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.DataNavigator navData;
        private DevExpress.XtraGrid.GridControl gcHybrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHybrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit edtDescription;
        private System.Windows.Forms.BindingSource bsHybridConfig;
        private DevExpress.XtraGrid.Columns.GridColumn colIDCell;
        private DevExpress.XtraGrid.Columns.GridColumn colIDLink;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colIDItem;
        private DevExpress.XtraGrid.Columns.GridColumn colX;
        private DevExpress.XtraGrid.Columns.GridColumn colZ;
        private DevExpress.XtraGrid.Columns.GridColumn colBtnChooseDescr;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnChooseDescr;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbType;
        private System.Windows.Forms.BindingSource bsType;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn colZShown;
    }
}
