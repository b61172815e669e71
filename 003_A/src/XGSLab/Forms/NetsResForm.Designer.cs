namespace XGSLab.Forms
{
    partial class NetsResForm
    {
        /// <summary>
        /// Variable del diseñador de Windows Forms.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Columnas de la grilla
        private DevExpress.XtraGrid.Columns.GridColumn colCellnum;
        private DevExpress.XtraGrid.Columns.GridColumn colPortnum;
        private DevExpress.XtraGrid.Columns.GridColumn colPhase;
        private DevExpress.XtraGrid.Columns.GridColumn colInOut;
        private DevExpress.XtraGrid.Columns.GridColumn colI;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiI;
        private DevExpress.XtraGrid.Columns.GridColumn colI_Re;
        private DevExpress.XtraGrid.Columns.GridColumn colI_Im;
        private DevExpress.XtraGrid.Columns.GridColumn colU;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiU;
        private DevExpress.XtraGrid.Columns.GridColumn colU_Re;
        private DevExpress.XtraGrid.Columns.GridColumn colU_Im;
        private DevExpress.XtraGrid.Columns.GridColumn colS;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiS;
        private DevExpress.XtraGrid.Columns.GridColumn colP;
        private DevExpress.XtraGrid.Columns.GridColumn colQ;
        private DevExpress.XtraGrid.Columns.GridColumn colPart;

        private DevExpress.XtraGrid.Columns.GridColumn colCellName;
        private DevExpress.XtraGrid.Columns.GridColumn colX;
        private DevExpress.XtraGrid.Columns.GridColumn colH;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbInOut;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private System.Windows.Forms.BindingSource bsInOut;
        private DevExpress.XtraGrid.Columns.GridColumn colPortTag;
        private DevExpress.XtraGrid.Columns.GridColumn colTriggered;

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Limpia los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar el contenido de este método
        /// con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetsResForm));
            this.colCellnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPortnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbInOut = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsInOut = new System.Windows.Forms.BindingSource(this.components);
            this.colI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colI_Re = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colI_Im = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colU_Re = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colU_Im = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCellName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.colPortTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTriggered = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSource
            // 
            this.dataSource.DataSource = typeof(XGSLab.Classes.NETSResItem);
            this.dataSource.CurrentChanged += new System.EventHandler(this.bsData_CurrentChanged);
            // 
            // dataNavigator
            // 
            this.dataNavigator.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dataNavigator.Appearance.Options.UseBackColor = true;
            this.dataNavigator.Buttons.Append.ImageIndex = 4;
            this.dataNavigator.Buttons.CancelEdit.ImageIndex = 8;
            this.dataNavigator.Buttons.CancelEdit.Visible = false;
            this.dataNavigator.Buttons.EndEdit.ImageIndex = 11;
            this.dataNavigator.Buttons.First.ImageIndex = 0;
            this.dataNavigator.Buttons.ImageList = this.dataImages;
            this.dataNavigator.Buttons.Last.ImageIndex = 3;
            this.dataNavigator.Buttons.Next.ImageIndex = 1;
            this.dataNavigator.Buttons.NextPage.Visible = false;
            this.dataNavigator.Buttons.Prev.ImageIndex = 2;
            this.dataNavigator.Buttons.PrevPage.Visible = false;
            this.dataNavigator.Buttons.Remove.ImageIndex = 5;
            this.dataNavigator.Enabled = false;
            this.dataNavigator.Size = new System.Drawing.Size(220, 28);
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
            gridLevelNode1.RelationName = "UMIRASVM";
            this.gcData.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbInOut});
            this.gcData.Size = new System.Drawing.Size(963, 361);
            // 
            // gvData
            // 
            this.gvData.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gvData.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvData.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.FocusedRow.Options.UseFont = true;
            this.gvData.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gvData.Appearance.OddRow.Options.UseBackColor = true;
            this.gvData.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvData.Appearance.Row.Options.UseForeColor = true;
            this.gvData.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.SelectedRow.Options.UseFont = true;
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCellnum,
            this.colCellName,
            this.colPortnum,
            this.colPortTag,
            this.colInOut,
            this.colPhase,
            this.colPart,
            this.colTriggered,
            this.colI,
            this.colPhiI,
            this.colI_Re,
            this.colI_Im,
            this.colU,
            this.colPhiU,
            this.colU_Re,
            this.colU_Im,
            this.colS,
            this.colPhiS,
            this.colP,
            this.colQ,
            this.colX,
            this.colH});
            this.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsNavigation.AutoFocusNewRow = true;
            this.gvData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvData.OptionsSelection.MultiSelect = true;
            this.gvData.OptionsView.ColumnAutoWidth = false;
            this.gvData.OptionsView.EnableAppearanceEvenRow = true;
            this.gvData.OptionsView.EnableAppearanceOddRow = true;
            this.gvData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvData_RowCellStyle);
            this.gvData.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvData_CellValueChanging);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.layoutControl1.Appearance.Options.UseBackColor = true;
            this.layoutControl1.Size = new System.Drawing.Size(963, 28);
            // 
            // dataImages
            // 
            this.dataImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("dataImages.ImageStream")));
            this.dataImages.Images.SetKeyName(0, "");
            this.dataImages.Images.SetKeyName(1, "");
            this.dataImages.Images.SetKeyName(2, "");
            this.dataImages.Images.SetKeyName(3, "");
            this.dataImages.Images.SetKeyName(4, "");
            this.dataImages.Images.SetKeyName(5, "");
            this.dataImages.Images.SetKeyName(6, "");
            this.dataImages.Images.SetKeyName(7, "");
            this.dataImages.Images.SetKeyName(8, "");
            this.dataImages.Images.SetKeyName(9, "");
            this.dataImages.Images.SetKeyName(10, "");
            this.dataImages.Images.SetKeyName(11, "");
            this.dataImages.Images.SetKeyName(12, "");
            this.dataImages.Images.SetKeyName(13, "");
            this.dataImages.Images.SetKeyName(14, "");
            this.dataImages.Images.SetKeyName(15, "");
            this.dataImages.Images.SetKeyName(16, "");
            this.dataImages.Images.SetKeyName(17, "");
            this.dataImages.Images.SetKeyName(18, "");
            this.dataImages.Images.SetKeyName(19, "");
            this.dataImages.Images.SetKeyName(20, "↓↑");
            this.dataImages.Images.SetKeyName(21, "");
            // 
            // colCellnum
            // 
            this.colCellnum.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colCellnum.AppearanceCell.Options.UseBackColor = true;
            this.colCellnum.AppearanceCell.Options.UseTextOptions = true;
            this.colCellnum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCellnum.AppearanceHeader.Options.UseTextOptions = true;
            this.colCellnum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCellnum.Caption = "ID";
            this.colCellnum.FieldName = "Cell.ID";
            this.colCellnum.Name = "cellnum";
            this.colCellnum.OptionsColumn.AllowEdit = false;
            this.colCellnum.Visible = true;
            this.colCellnum.VisibleIndex = 0;
            this.colCellnum.Width = 100;
            // 
            // colPortnum
            // 
            this.colPortnum.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colPortnum.AppearanceCell.Options.UseBackColor = true;
            this.colPortnum.AppearanceCell.Options.UseTextOptions = true;
            this.colPortnum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPortnum.AppearanceHeader.Options.UseTextOptions = true;
            this.colPortnum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPortnum.Caption = "Puerto";
            this.colPortnum.FieldName = "Port.ID";
            this.colPortnum.Name = "portnum";
            this.colPortnum.OptionsColumn.AllowEdit = false;
            this.colPortnum.Visible = true;
            this.colPortnum.VisibleIndex = 2;
            this.colPortnum.Width = 100;
            // 
            // colPhase
            // 
            this.colPhase.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colPhase.AppearanceCell.Options.UseBackColor = true;
            this.colPhase.AppearanceCell.Options.UseTextOptions = true;
            this.colPhase.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPhase.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhase.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhase.Caption = "Phase";
            this.colPhase.FieldName = "Phase";
            this.colPhase.Name = "phase";
            this.colPhase.OptionsColumn.AllowEdit = false;
            this.colPhase.Visible = true;
            this.colPhase.VisibleIndex = 4;
            this.colPhase.Width = 100;
            // 
            // colInOut
            // 
            this.colInOut.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInOut.AppearanceCell.Options.UseBackColor = true;
            this.colInOut.AppearanceCell.Options.UseTextOptions = true;
            this.colInOut.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInOut.AppearanceHeader.Options.UseTextOptions = true;
            this.colInOut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInOut.Caption = "R/I/O";
            this.colInOut.ColumnEdit = this.cmbInOut;
            this.colInOut.FieldName = "InOut";
            this.colInOut.Name = "inout";
            this.colInOut.OptionsColumn.AllowEdit = false;
            this.colInOut.OptionsColumn.ReadOnly = true;
            this.colInOut.Visible = true;
            this.colInOut.VisibleIndex = 3;
            this.colInOut.Width = 100;
            // 
            // cmbInOut
            // 
            this.cmbInOut.AutoHeight = false;
            this.cmbInOut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInOut.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbInOut.DataSource = this.bsInOut;
            this.cmbInOut.DisplayMember = "Value";
            this.cmbInOut.Name = "cmbInOut";
            this.cmbInOut.NullText = "";
            this.cmbInOut.ReadOnly = true;
            this.cmbInOut.ValueMember = "Key";
            // 
            // bsInOut
            // 
            this.bsInOut.DataSource = typeof(System.Collections.Generic.KeyValuePair<int, string>);
            // 
            // colI
            // 
            this.colI.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colI.AppearanceCell.Options.UseBackColor = true;
            this.colI.AppearanceCell.Options.UseTextOptions = true;
            this.colI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colI.AppearanceHeader.Options.UseTextOptions = true;
            this.colI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colI.Caption = "|I|";
            this.colI.DisplayFormat.FormatString = "n2";
            this.colI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colI.FieldName = "I";
            this.colI.Name = "I";
            this.colI.OptionsColumn.AllowEdit = false;
            this.colI.Visible = true;
            this.colI.VisibleIndex = 7;
            this.colI.Width = 100;
            // 
            // colPhiI
            // 
            this.colPhiI.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colPhiI.AppearanceCell.Options.UseBackColor = true;
            this.colPhiI.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPhiI.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhiI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhiI.Caption = "\u2221 |I|";
            this.colPhiI.DisplayFormat.FormatString = "n2";
            this.colPhiI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiI.FieldName = "Phi_I";
            this.colPhiI.Name = "phiI";
            this.colPhiI.OptionsColumn.AllowEdit = false;
            this.colPhiI.Visible = true;
            this.colPhiI.VisibleIndex = 8;
            this.colPhiI.Width = 100;
            // 
            // colI_Re
            // 
            this.colI_Re.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colI_Re.AppearanceCell.Options.UseBackColor = true;
            this.colI_Re.AppearanceCell.Options.UseTextOptions = true;
            this.colI_Re.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colI_Re.AppearanceHeader.Options.UseTextOptions = true;
            this.colI_Re.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colI_Re.Caption = "R(I)";
            this.colI_Re.DisplayFormat.FormatString = "n2";
            this.colI_Re.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colI_Re.FieldName = "I_Re";
            this.colI_Re.Name = "inre";
            this.colI_Re.OptionsColumn.AllowEdit = false;
            this.colI_Re.Visible = true;
            this.colI_Re.VisibleIndex = 9;
            this.colI_Re.Width = 100;
            // 
            // colI_Im
            // 
            this.colI_Im.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colI_Im.AppearanceCell.Options.UseBackColor = true;
            this.colI_Im.AppearanceCell.Options.UseTextOptions = true;
            this.colI_Im.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colI_Im.AppearanceHeader.Options.UseTextOptions = true;
            this.colI_Im.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colI_Im.Caption = "I(I)";
            this.colI_Im.DisplayFormat.FormatString = "n2";
            this.colI_Im.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colI_Im.FieldName = "I_Im";
            this.colI_Im.Name = "inim";
            this.colI_Im.OptionsColumn.AllowEdit = false;
            this.colI_Im.Visible = true;
            this.colI_Im.VisibleIndex = 10;
            this.colI_Im.Width = 100;
            // 
            // colU
            // 
            this.colU.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colU.AppearanceCell.Options.UseBackColor = true;
            this.colU.AppearanceCell.Options.UseTextOptions = true;
            this.colU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colU.AppearanceHeader.Options.UseTextOptions = true;
            this.colU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colU.Caption = "|U|";
            this.colU.DisplayFormat.FormatString = "n2";
            this.colU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colU.FieldName = "U";
            this.colU.Name = "unorm";
            this.colU.OptionsColumn.AllowEdit = false;
            this.colU.Visible = true;
            this.colU.VisibleIndex = 11;
            this.colU.Width = 100;
            // 
            // colPhiU
            // 
            this.colPhiU.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colPhiU.AppearanceCell.Options.UseBackColor = true;
            this.colPhiU.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPhiU.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhiU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhiU.Caption = "\u2221 |U|";
            this.colPhiU.DisplayFormat.FormatString = "n2";
            this.colPhiU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiU.FieldName = "Phi_U";
            this.colPhiU.Name = "phiU";
            this.colPhiU.OptionsColumn.AllowEdit = false;
            this.colPhiU.Visible = true;
            this.colPhiU.VisibleIndex = 12;
            this.colPhiU.Width = 100;
            // 
            // colU_Re
            // 
            this.colU_Re.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colU_Re.AppearanceCell.Options.UseBackColor = true;
            this.colU_Re.AppearanceCell.Options.UseTextOptions = true;
            this.colU_Re.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colU_Re.AppearanceHeader.Options.UseTextOptions = true;
            this.colU_Re.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colU_Re.Caption = "R(U)";
            this.colU_Re.DisplayFormat.FormatString = "n2";
            this.colU_Re.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colU_Re.FieldName = "U_Re";
            this.colU_Re.Name = "vnre";
            this.colU_Re.OptionsColumn.AllowEdit = false;
            this.colU_Re.Visible = true;
            this.colU_Re.VisibleIndex = 13;
            this.colU_Re.Width = 100;
            // 
            // colU_Im
            // 
            this.colU_Im.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colU_Im.AppearanceCell.Options.UseBackColor = true;
            this.colU_Im.AppearanceCell.Options.UseTextOptions = true;
            this.colU_Im.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colU_Im.AppearanceHeader.Options.UseTextOptions = true;
            this.colU_Im.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colU_Im.Caption = "i(U)";
            this.colU_Im.DisplayFormat.FormatString = "n2";
            this.colU_Im.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colU_Im.FieldName = "U_Im";
            this.colU_Im.Name = "vnim";
            this.colU_Im.OptionsColumn.AllowEdit = false;
            this.colU_Im.Visible = true;
            this.colU_Im.VisibleIndex = 14;
            this.colU_Im.Width = 100;
            // 
            // colS
            // 
            this.colS.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colS.AppearanceCell.Options.UseBackColor = true;
            this.colS.AppearanceCell.Options.UseTextOptions = true;
            this.colS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colS.AppearanceHeader.Options.UseTextOptions = true;
            this.colS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colS.Caption = "|S|";
            this.colS.DisplayFormat.FormatString = "n5";
            this.colS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colS.FieldName = "P_Total";
            this.colS.Name = "sabstot";
            this.colS.OptionsColumn.AllowEdit = false;
            this.colS.Visible = true;
            this.colS.VisibleIndex = 15;
            this.colS.Width = 100;
            // 
            // colPhiS
            // 
            this.colPhiS.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colPhiS.AppearanceCell.Options.UseBackColor = true;
            this.colPhiS.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPhiS.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhiS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhiS.Caption = "\u2221 |S|";
            this.colPhiS.DisplayFormat.FormatString = "n2";
            this.colPhiS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiS.FieldName = "Phi_S";
            this.colPhiS.Name = "phiS";
            this.colPhiS.OptionsColumn.AllowEdit = false;
            this.colPhiS.Visible = true;
            this.colPhiS.VisibleIndex = 16;
            this.colPhiS.Width = 100;
            // 
            // colP
            // 
            this.colP.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colP.AppearanceCell.Options.UseBackColor = true;
            this.colP.AppearanceCell.Options.UseTextOptions = true;
            this.colP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colP.AppearanceHeader.Options.UseTextOptions = true;
            this.colP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colP.Caption = "P";
            this.colP.DisplayFormat.FormatString = "n5";
            this.colP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colP.FieldName = "P";
            this.colP.Name = "poten";
            this.colP.OptionsColumn.AllowEdit = false;
            this.colP.Visible = true;
            this.colP.VisibleIndex = 17;
            this.colP.Width = 100;
            // 
            // colQ
            // 
            this.colQ.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colQ.AppearanceCell.Options.UseBackColor = true;
            this.colQ.AppearanceCell.Options.UseTextOptions = true;
            this.colQ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colQ.AppearanceHeader.Options.UseTextOptions = true;
            this.colQ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQ.Caption = "Q";
            this.colQ.DisplayFormat.FormatString = "n5";
            this.colQ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQ.FieldName = "Q";
            this.colQ.Name = "react";
            this.colQ.OptionsColumn.AllowEdit = false;
            this.colQ.Visible = true;
            this.colQ.VisibleIndex = 18;
            this.colQ.Width = 100;
            // 
            // colPart
            // 
            this.colPart.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colPart.AppearanceCell.Options.UseBackColor = true;
            this.colPart.AppearanceCell.Options.UseTextOptions = true;
            this.colPart.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPart.AppearanceHeader.Options.UseTextOptions = true;
            this.colPart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPart.Caption = "BESS";
            this.colPart.FieldName = "Part";
            this.colPart.Name = "part";
            this.colPart.OptionsColumn.AllowEdit = false;
            this.colPart.Visible = true;
            this.colPart.VisibleIndex = 5;
            this.colPart.Width = 100;
            // 
            // colCellName
            // 
            this.colCellName.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colCellName.AppearanceCell.Options.UseBackColor = true;
            this.colCellName.AppearanceCell.Options.UseTextOptions = true;
            this.colCellName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCellName.AppearanceHeader.Options.UseTextOptions = true;
            this.colCellName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCellName.Caption = "Nudo";
            this.colCellName.FieldName = "Cell.UID";
            this.colCellName.Name = "cellname";
            this.colCellName.OptionsColumn.AllowEdit = false;
            this.colCellName.Visible = true;
            this.colCellName.VisibleIndex = 1;
            this.colCellName.Width = 100;
            // 
            // colX
            // 
            this.colX.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colX.AppearanceCell.Options.UseBackColor = true;
            this.colX.AppearanceCell.Options.UseTextOptions = true;
            this.colX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colX.AppearanceHeader.Options.UseTextOptions = true;
            this.colX.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colX.Caption = "X";
            this.colX.DisplayFormat.FormatString = "n2";
            this.colX.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colX.FieldName = "Cell.X";
            this.colX.Name = "X";
            this.colX.OptionsColumn.AllowEdit = false;
            this.colX.Width = 100;
            // 
            // colH
            // 
            this.colH.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colH.AppearanceCell.Options.UseBackColor = true;
            this.colH.AppearanceCell.Options.UseTextOptions = true;
            this.colH.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colH.AppearanceHeader.Options.UseTextOptions = true;
            this.colH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colH.Caption = "H";
            this.colH.DisplayFormat.FormatString = "n2";
            this.colH.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colH.FieldName = "Cell.H";
            this.colH.Name = "colH";
            this.colH.OptionsColumn.AllowEdit = false;
            this.colH.Width = 100;
            // 
            // colPortTag
            // 
            this.colPortTag.AppearanceHeader.Options.UseTextOptions = true;
            this.colPortTag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPortTag.Caption = "Puerto";
            this.colPortTag.FieldName = "DislayTag";
            this.colPortTag.Name = "colPortTag";
            this.colPortTag.Visible = true;
            this.colPortTag.VisibleIndex = 19;
            // 
            // colTriggered
            // 
            this.colTriggered.AppearanceCell.Options.UseTextOptions = true;
            this.colTriggered.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTriggered.AppearanceHeader.Options.UseTextOptions = true;
            this.colTriggered.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTriggered.Caption = "Triggered";
            this.colTriggered.FieldName = "Triggered";
            this.colTriggered.Name = "colTriggered";
            this.colTriggered.OptionsColumn.ReadOnly = true;
            this.colTriggered.Visible = true;
            this.colTriggered.VisibleIndex = 6;
            this.colTriggered.Width = 100;
            // 
            // NetsResForm
            // 
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(963, 389);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Results.IconOptions.Image")));
            this.Name = "Results";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NETS-S08";
            this.Load += new System.EventHandler(this.NetsResForm_Load);
            this.Leave += new System.EventHandler(this.NetsResForm_Leave);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            this.Controls.SetChildIndex(this.gcData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
