namespace XGSLab.Forms
{
    partial class ElectrodesForm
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit gridButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElectrodesForm));
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bsGSAForcedValue = new System.Windows.Forms.BindingSource(this.components);
            this.colJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumElectrode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbForcedValue = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colNameElectrode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForcedValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lkupForcedValue = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiU = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlToolBar)).BeginInit();
            this.pnlToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGSAForcedValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbForcedValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkupForcedValue)).BeginInit();
            this.SuspendLayout();
            // 
            // dsData
            // 
            this.dsData.DataSource = typeof(XGSLabData.db.Electrodes);
            // 
            // gcData
            // 
            this.gcData.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            gridButtonEdit,
            this.repositoryItemButtonEdit1,
            this.cmbForcedValue,
            this.lkupForcedValue});
            this.gcData.Size = new System.Drawing.Size(760, 362);
            // 
            // gridButtonEdit
            // 
            gridButtonEdit.AutoHeight = false;
            gridButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            gridButtonEdit.Name = "repositoryItemButtonEdit1";
            // 
            // gvData
            // 
            this.gvData.Appearance.EvenRow.BackColor = System.Drawing.Color.GhostWhite;
            this.gvData.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvData.Appearance.FocusedRow.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.FocusedRow.Options.UseFont = true;
            this.gvData.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gvData.Appearance.OddRow.Options.UseBackColor = true;
            this.gvData.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvData.Appearance.Row.Options.UseForeColor = true;
            this.gvData.Appearance.SelectedRow.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.SelectedRow.Options.UseFont = true;
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumElectrode,
            this.colNameElectrode,
            this.colForcedValue,
            this.colJ,
            this.colPhiJ,
            this.colU,
            this.colPhiU});
            this.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvData.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvData.OptionsNavigation.AutoFocusNewRow = true;
            this.gvData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvData.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvData.OptionsSelection.MultiSelect = true;
            this.gvData.OptionsView.ColumnAutoWidth = false;
            this.gvData.OptionsView.EnableAppearanceEvenRow = true;
            this.gvData.OptionsView.EnableAppearanceOddRow = true;
            this.gvData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvData_RowCellStyle);
            this.gvData.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvData_ShowingEditor);
            this.gvData.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvData_CellValueChanged);
            this.gvData.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvData_CellValueChanging);
            this.gvData.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvData_ValidateRow);
            this.gvData.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvData_ValidatingEditor);
            this.gvData.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvData_InvalidValueException);
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlToolBar.Appearance.Options.UseBackColor = true;
            this.pnlToolBar.Size = new System.Drawing.Size(760, 28);
            // 
            // imgToolBar
            // 
            this.imgToolBar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgToolBar.ImageStream")));
            // 
            // nvToolBar
            // 
            this.nvToolBar.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.nvToolBar.Appearance.Options.UseBackColor = true;
            this.nvToolBar.Buttons.Append.ImageIndex = 4;
            this.nvToolBar.Buttons.CancelEdit.ImageIndex = 8;
            this.nvToolBar.Buttons.CancelEdit.Visible = false;
            this.nvToolBar.Buttons.EndEdit.ImageIndex = 11;
            this.nvToolBar.Buttons.First.ImageIndex = 0;
            this.nvToolBar.Buttons.ImageList = this.imgToolBar;
            this.nvToolBar.Buttons.Last.ImageIndex = 3;
            this.nvToolBar.Buttons.Next.ImageIndex = 1;
            this.nvToolBar.Buttons.NextPage.Visible = false;
            this.nvToolBar.Buttons.Prev.ImageIndex = 2;
            this.nvToolBar.Buttons.PrevPage.Visible = false;
            this.nvToolBar.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // bsGSAForcedValue
            // 
            this.bsGSAForcedValue.DataSource = typeof(XGSLab.BaseClasses.EnumMapItem);
            // 
            // colJ
            // 
            this.colJ.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colJ.AppearanceCell.Options.UseBackColor = true;
            this.colJ.AppearanceCell.Options.UseTextOptions = true;
            this.colJ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colJ.Caption = "I";
            this.colJ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colJ.FieldName = PRIROBEXLibrary.Const.CURRENT_COLUMN;
            this.colJ.Name = "colJ";
            this.colJ.Visible = true;
            this.colJ.VisibleIndex = 3;
            this.colJ.Width = 100;
            // 
            // colNumElectrode
            // 
            this.colNumElectrode.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colNumElectrode.AppearanceCell.Options.UseBackColor = true;
            this.colNumElectrode.AppearanceCell.Options.UseTextOptions = true;
            this.colNumElectrode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colNumElectrode.Caption = "Nº Electrodo";
            this.colNumElectrode.FieldName = USER.Enums.XGSLabElectrodesColumns.NUM_ELECTRODE;
            this.colNumElectrode.Name = "colNumElectrode";
            this.colNumElectrode.OptionsColumn.AllowEdit = false;
            this.colNumElectrode.Visible = true;
            this.colNumElectrode.VisibleIndex = 0;
            this.colNumElectrode.Width = 100;
            // 
            // colPhiJ
            // 
            this.colPhiJ.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colPhiJ.AppearanceCell.Options.UseBackColor = true;
            this.colPhiJ.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiJ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPhiJ.Caption = "φI";
            this.colPhiJ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiJ.FieldName = PRIROBEXLibrary.Const.PHI_J_COLUMN;
            this.colPhiJ.Name = "colPhiJ";
            this.colPhiJ.Visible = true;
            this.colPhiJ.VisibleIndex = 4;
            this.colPhiJ.Width = 100;
            // 
            // cmbForcedValue
            // 
            this.cmbForcedValue.AutoHeight = false;
            this.cmbForcedValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbForcedValue.Name = "cmbForcedValue";
            // 
            // colNameElectrode
            // 
            this.colNameElectrode.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colNameElectrode.AppearanceCell.Options.UseBackColor = true;
            this.colNameElectrode.Caption = "Nombre";
            this.colNameElectrode.FieldName = PRIROBEXLibrary.Const.NAME_COLUMN;
            this.colNameElectrode.Name = "colNameElectrode";
            this.colNameElectrode.OptionsColumn.AllowEdit = false;
            this.colNameElectrode.Visible = true;
            this.colNameElectrode.VisibleIndex = 1;
            this.colNameElectrode.Width = 100;
            // 
            // colForcedValue
            // 
            this.colForcedValue.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colForcedValue.AppearanceCell.Options.UseBackColor = true;
            this.colForcedValue.AppearanceCell.Options.UseTextOptions = true;
            this.colForcedValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colForcedValue.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.colForcedValue.AppearanceHeader.Options.UseBackColor = true;
            this.colForcedValue.Caption = "Forzado con";
            this.colForcedValue.ColumnEdit = this.lkupForcedValue;
            this.colForcedValue.FieldName = USER.Enums.XGSLabElectrodesColumns.FORCED_VALUE;
            this.colForcedValue.Name = "colForcedValue";
            this.colForcedValue.Visible = true;
            this.colForcedValue.VisibleIndex = 2;
            this.colForcedValue.Width = 100;
            // 
            // lkupForcedValue
            // 
            this.lkupForcedValue.AutoHeight = false;
            this.lkupForcedValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkupForcedValue.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.lkupForcedValue.DataSource = this.bsGSAForcedValue;
            this.lkupForcedValue.DisplayMember = "Description";
            this.lkupForcedValue.KeyMember = "MyEnum2Int";
            this.lkupForcedValue.Name = "lkupForcedValue";
            this.lkupForcedValue.NullText = "";
            this.lkupForcedValue.ValueMember = "MyEnum2Int";
            // 
            // colU
            // 
            this.colU.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colU.AppearanceCell.Options.UseBackColor = true;
            this.colU.AppearanceCell.Options.UseTextOptions = true;
            this.colU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colU.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.colU.AppearanceHeader.Options.UseBackColor = true;
            this.colU.Caption = "V";
            this.colU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colU.FieldName = USER.Enums.XGSLabGridElectrodesColumns.VOLTAGE;
            this.colU.Name = "colU";
            this.colU.Visible = true;
            this.colU.VisibleIndex = 5;
            this.colU.Width = 100;
            // 
            // colPhiU
            // 
            this.colPhiU.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colPhiU.AppearanceCell.Options.UseBackColor = true;
            this.colPhiU.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPhiU.Caption = "φV";
            this.colPhiU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiU.FieldName = USER.Enums.XGSLabGridElectrodesColumns.PHI_VOLTAGE;
            this.colPhiU.Name = "colPhiU";
            this.colPhiU.Visible = true;
            this.colPhiU.VisibleIndex = 6;
            this.colPhiU.Width = 100;
            // 
            // ElectrodesForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ElectrodesForm.IconOptions.Icon")));
            this.Name = "ElectrodesForm";
            this.Load += new System.EventHandler(this.ElectrodesForm_Load);
            this.Leave += new System.EventHandler(this.ElectrodesForm_Leave);
            this.Controls.SetChildIndex(this.pnlToolBar, 0);
            this.Controls.SetChildIndex(this.gcData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlToolBar)).EndInit();
            this.pnlToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGSAForcedValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbForcedValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkupForcedValue)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbForcedValue;
        private DevExpress.XtraGrid.Columns.GridColumn colNumElectrode;
        private DevExpress.XtraGrid.Columns.GridColumn colNameElectrode;
        private DevExpress.XtraGrid.Columns.GridColumn colForcedValue;
        private DevExpress.XtraGrid.Columns.GridColumn colJ;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiJ;
        private DevExpress.XtraGrid.Columns.GridColumn colU;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiU;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkupForcedValue;
        private System.Windows.Forms.BindingSource bsGSAForcedValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
