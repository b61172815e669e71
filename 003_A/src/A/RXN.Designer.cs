namespace A
{
    partial class RXN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvMain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfo2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfo3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrD;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrMaterial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrInsulation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrR;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrC;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnD;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnMaterial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnInsulation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnR;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScrnC;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrD;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrMaterial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrInsulation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrR;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArmrC;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdditional2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdditional3;
        private System.Windows.Forms.BindingSource bsMaterialIsolation;
        private System.Windows.Forms.BindingSource bsMaterialMains;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riCndrMaterial;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riCndrInsulation;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riScrnMaterial;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riScrnInsulation;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riArmrMaterial;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riArmrInsulation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfo4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCondType;
        private System.Windows.Forms.BindingSource bsMaterials;
        private System.Windows.Forms.BindingSource bsConTypeMap;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riCondType;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbGeneral;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbConductor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbConductorElectric;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbScreen;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbScreenElectric;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbArmour;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbArmourElectric;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbAdditional;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfo1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdditional1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReadOnlyInfo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCndrRc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riButtonEdit;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RXN));
            this.riButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gvMain = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gbGeneral = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCondType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riCondType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsConTypeMap = new System.Windows.Forms.BindingSource(this.components);
            this.colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInfo1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInfo2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInfo3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInfo4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCndrN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCndrRc = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbConductor = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCndrMaterial = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riCndrMaterial = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsMaterialMains = new System.Windows.Forms.BindingSource(this.components);
            this.colCndrD = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCndrS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCndrInsulation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riCndrInsulation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsMaterialIsolation = new System.Windows.Forms.BindingSource(this.components);
            this.colCndrT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbConductorElectric = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCndrR = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCndrL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCndrC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbScreen = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colScrnMaterial = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riScrnMaterial = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colScrnD = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colScrnS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colScrnInsulation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riScrnInsulation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colScrnT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbScreenElectric = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colScrnR = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colScrnL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colScrnC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbArmour = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colArmrMaterial = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riArmrMaterial = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colArmrD = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colArmrS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colArmrInsulation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riArmrInsulation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colArmrT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbArmourElectric = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colArmrR = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colArmrL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colArmrC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbAdditional = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdditional1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdditional2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdditional3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReadOnlyInfo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bsMaterials = new System.Windows.Forms.BindingSource(this.components);
            this.riLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCondType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConTypeMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCndrMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterialMains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCndrInsulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterialIsolation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riScrnMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riScrnInsulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riArmrMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riArmrInsulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUp)).BeginInit();
            this.SuspendLayout();
            // 
            // djd
            // 
            this.djd.DataSource = typeof(XGSLabData.db.LibCables);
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
            gridLevelNode1.RelationName = GDN.O(69214);
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dji.MainView = this.gvMain;
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit1.Name = GDN.O(70645);
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            this.riButtonEdit,
            this.riComboBox,
            this.riCndrMaterial,
            this.riCndrInsulation,
            this.riScrnMaterial,
            this.riScrnInsulation,
            this.riArmrMaterial,
            this.riArmrInsulation,
            this.riLookUp,
            this.riCondType});
            this.dji.Size = new System.Drawing.Size(1140, 530);
            this.dji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // djj
            // 
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.djj.Appearance.EvenRow.Options.UseBackColor = true;
            this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.djj.Appearance.OddRow.Options.UseBackColor = true;
            this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.djj.Appearance.Row.Options.UseForeColor = true;
            this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsNavigation.AutoFocusNewRow = true;
            this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.djj.OptionsSelection.MultiSelect = true;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            // 
            // djk
            // 
            this.djk.Size = new System.Drawing.Size(1140, 28);
            // 
            // djn
            // 
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(GDN.O(69280))));
            this.djn.Images.SetKeyName(0, GDN.O(69337));
            this.djn.Images.SetKeyName(1, GDN.O(69368));
            this.djn.Images.SetKeyName(2, GDN.O(69397));
            this.djn.Images.SetKeyName(3, GDN.O(69426));
            this.djn.Images.SetKeyName(4, GDN.O(69455));
            this.djn.Images.SetKeyName(5, GDN.O(69482));
            this.djn.Images.SetKeyName(6, GDN.O(69515));
            this.djn.Images.SetKeyName(7, GDN.O(69544));
            this.djn.Images.SetKeyName(8, GDN.O(69579));
            this.djn.Images.SetKeyName(9, GDN.O(69608));
            this.djn.Images.SetKeyName(10, GDN.O(69643));
            this.djn.Images.SetKeyName(11, GDN.O(69708));
            this.djn.Images.SetKeyName(12, GDN.O(69739));
            this.djn.Images.SetKeyName(13, GDN.O(69784));
            this.djn.Images.SetKeyName(14, GDN.O(69813));
            this.djn.Images.SetKeyName(15, GDN.O(69866));
            this.djn.Images.SetKeyName(16, GDN.O(69915));
            this.djn.Images.SetKeyName(17, GDN.O(69950));
            this.djn.Images.SetKeyName(18, GDN.O(69981));
            this.djn.Images.SetKeyName(19, GDN.O(70014));
            this.djn.Images.SetKeyName(20, GDN.O(41903));
            this.djn.Images.SetKeyName(21, GDN.O(70047));
            // 
            // djp
            // 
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
            // riButtonEdit
            // 
            this.riButtonEdit.AutoHeight = false;
            this.riButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riButtonEdit.Name = GDN.O(70339);
            // 
            // gvMain
            // 
            this.gvMain.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvMain.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvMain.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvMain.Appearance.FocusedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.gvMain.Appearance.FocusedRow.Options.UseFont = true;
            this.gvMain.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvMain.Appearance.OddRow.Options.UseBackColor = true;
            this.gvMain.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvMain.Appearance.Row.Options.UseForeColor = true;
            this.gvMain.Appearance.SelectedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.gvMain.Appearance.SelectedRow.Options.UseFont = true;
            this.gvMain.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbGeneral,
            this.gbConductor,
            this.gbConductorElectric,
            this.gbScreen,
            this.gbScreenElectric,
            this.gbArmour,
            this.gbArmourElectric,
            this.gbAdditional});
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colId,
            this.colCondType,
            this.colDescription,
            this.colInfo1,
            this.colInfo2,
            this.colInfo4,
            this.colInfo3,
            this.colCndrN,
            this.colCndrRc,
            this.colCndrD,
            this.colCndrS,
            this.colCndrMaterial,
            this.colCndrT,
            this.colCndrInsulation,
            this.colCndrR,
            this.colCndrL,
            this.colCndrC,
            this.colScrnD,
            this.colScrnS,
            this.colScrnMaterial,
            this.colScrnT,
            this.colScrnInsulation,
            this.colScrnR,
            this.colScrnL,
            this.colScrnC,
            this.colArmrD,
            this.colArmrS,
            this.colArmrMaterial,
            this.colArmrT,
            this.colArmrInsulation,
            this.colArmrR,
            this.colArmrL,
            this.colArmrC,
            this.colAdditional1,
            this.colAdditional2,
            this.colAdditional3,
            this.colReadOnlyInfo});
            this.gvMain.GridControl = this.dji;
            this.gvMain.Name = GDN.O(227473);
            this.gvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvMain.OptionsNavigation.AutoFocusNewRow = true;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMain.OptionsSelection.MultiSelect = true;
            this.gvMain.OptionsView.ColumnAutoWidth = false;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvMain_CustomDrawRowIndicator);
            this.gvMain.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvMain_CellValueChanged);
            this.gvMain.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvMain_CellValueChanging);
            this.gvMain.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvMain_ValidateRow);
            // 
            // gbGeneral
            // 
            this.gbGeneral.Caption = GDN.O(8234);
            this.gbGeneral.Columns.Add(this.colId);
            this.gbGeneral.Columns.Add(this.colCondType);
            this.gbGeneral.Columns.Add(this.colDescription);
            this.gbGeneral.Columns.Add(this.colInfo1);
            this.gbGeneral.Columns.Add(this.colInfo2);
            this.gbGeneral.Columns.Add(this.colInfo3);
            this.gbGeneral.Columns.Add(this.colInfo4);
            this.gbGeneral.Columns.Add(this.colCndrN);
            this.gbGeneral.Columns.Add(this.colCndrRc);
            this.gbGeneral.Name = GDN.O(90772);
            this.gbGeneral.VisibleIndex = 0;
            this.gbGeneral.Width = 670;
            // 
            // colId
            // 
            this.colId.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colId.AppearanceCell.Options.UseBackColor = true;
            this.colId.Caption = GDN.O(10890);
            this.colId.FieldName = GDN.O(10890);
            this.colId.Name = GDN.O(71288);
            this.colId.OptionsColumn.ReadOnly = true;
            this.colId.Width = 100;
            // 
            // colCondType
            // 
            this.colCondType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCondType.AppearanceCell.Options.UseBackColor = true;
            this.colCondType.AppearanceCell.Options.UseTextOptions = true;
            this.colCondType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCondType.AppearanceHeader.Options.UseTextOptions = true;
            this.colCondType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCondType.Caption = GDN.O(215438);
            this.colCondType.ColumnEdit = this.riCondType;
            this.colCondType.FieldName = GDN.O(90674);
            this.colCondType.Name = GDN.O(226580);
            this.colCondType.Visible = true;
            this.colCondType.Width = 80;
            // 
            // riCondType
            // 
            this.riCondType.AutoHeight = false;
            this.riCondType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCondType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(72067), GDN.O(72067), 41, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14314), GDN.O(14314), 43, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.riCondType.DataSource = this.bsConTypeMap;
            this.riCondType.DisplayMember = GDN.O(14406);
            this.riCondType.Name = GDN.O(225865);
            this.riCondType.NullText = "";
            this.riCondType.ValueMember = GDN.O(72067);
            // 
            // bsConTypeMap
            // 
            this.bsConTypeMap.DataSource = typeof(ConductorTypeItem);
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colDescription.AppearanceCell.Options.UseBackColor = true;
            this.colDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDescription.Caption = GDN.O(175003);
            this.colDescription.FieldName = GDN.O(14406);
            this.colDescription.Name = GDN.O(90645);
            this.colDescription.Visible = true;
            this.colDescription.Width = 80;
            // 
            // colInfo1
            // 
            this.colInfo1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colInfo1.AppearanceCell.Options.UseBackColor = true;
            this.colInfo1.AppearanceHeader.Options.UseTextOptions = true;
            this.colInfo1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInfo1.Caption = GDN.O(175057);
            this.colInfo1.FieldName = GDN.O(175057);
            this.colInfo1.Name = GDN.O(215509);
            this.colInfo1.Visible = true;
            this.colInfo1.Width = 70;
            // 
            // colInfo2
            // 
            this.colInfo2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colInfo2.AppearanceCell.Options.UseBackColor = true;
            this.colInfo2.AppearanceCell.Options.UseTextOptions = true;
            this.colInfo2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInfo2.AppearanceHeader.Options.UseTextOptions = true;
            this.colInfo2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInfo2.Caption = GDN.O(214667);
            this.colInfo2.FieldName = GDN.O(214667);
            this.colInfo2.Name = GDN.O(215555);
            this.colInfo2.Visible = true;
            this.colInfo2.Width = 100;
            // 
            // colInfo3
            // 
            this.colInfo3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colInfo3.AppearanceCell.Options.UseBackColor = true;
            this.colInfo3.AppearanceCell.Options.UseTextOptions = true;
            this.colInfo3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInfo3.AppearanceHeader.Options.UseTextOptions = true;
            this.colInfo3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInfo3.Caption = GDN.O(226593);
            this.colInfo3.FieldName = GDN.O(216463);
            this.colInfo3.Name = GDN.O(217404);
            this.colInfo3.Visible = true;
            this.colInfo3.Width = 110;
            // 
            // colInfo4
            // 
            this.colInfo4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colInfo4.AppearanceCell.Options.UseBackColor = true;
            this.colInfo4.AppearanceCell.Options.UseTextOptions = true;
            this.colInfo4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInfo4.AppearanceHeader.Options.UseTextOptions = true;
            this.colInfo4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInfo4.Caption = GDN.O(227490);
            this.colInfo4.FieldName = GDN.O(216534);
            this.colInfo4.Name = GDN.O(227527);
            this.colInfo4.Visible = true;
            this.colInfo4.Width = 110;
            // 
            // colCndrN
            // 
            this.colCndrN.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrN.AppearanceCell.Options.UseBackColor = true;
            this.colCndrN.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrN.Caption = GDN.O(80871);
            this.colCndrN.FieldName = GDN.O(216678);
            this.colCndrN.Name = GDN.O(227562);
            this.colCndrN.Visible = true;
            this.colCndrN.Width = 60;
            // 
            // colCndrRc
            // 
            this.colCndrRc.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrRc.AppearanceCell.Options.UseBackColor = true;
            this.colCndrRc.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrRc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrRc.Caption = GDN.O(86246);
            this.colCndrRc.FieldName = GDN.O(227159);
            this.colCndrRc.Name = GDN.O(227571);
            this.colCndrRc.Visible = true;
            this.colCndrRc.Width = 60;
            // 
            // gbConductor
            // 
            this.gbConductor.Caption = GDN.O(80887);
            this.gbConductor.Columns.Add(this.colCndrMaterial);
            this.gbConductor.Columns.Add(this.colCndrD);
            this.gbConductor.Columns.Add(this.colCndrS);
            this.gbConductor.Columns.Add(this.colCndrInsulation);
            this.gbConductor.Columns.Add(this.colCndrT);
            this.gbConductor.Name = GDN.O(227582);
            this.gbConductor.VisibleIndex = 1;
            this.gbConductor.Width = 550;
            // 
            // colCndrMaterial
            // 
            this.colCndrMaterial.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrMaterial.AppearanceCell.Options.UseBackColor = true;
            this.colCndrMaterial.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrMaterial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrMaterial.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrMaterial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrMaterial.Caption = GDN.O(217523);
            this.colCndrMaterial.ColumnEdit = this.riCndrMaterial;
            this.colCndrMaterial.FieldName = GDN.O(216628);
            this.colCndrMaterial.Name = GDN.O(217544);
            this.colCndrMaterial.Visible = true;
            this.colCndrMaterial.Width = 110;
            // 
            // riCndrMaterial
            // 
            this.riCndrMaterial.AutoHeight = false;
            this.riCndrMaterial.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCndrMaterial.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406))});
            this.riCndrMaterial.DataSource = this.bsMaterialMains;
            this.riCndrMaterial.DisplayMember = GDN.O(14406);
            this.riCndrMaterial.Name = GDN.O(227597);
            this.riCndrMaterial.NullText = "";
            this.riCndrMaterial.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riCndrMaterial.ValueMember = GDN.O(10890);
            // 
            // bsMaterialMains
            // 
            this.bsMaterialMains.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // colCndrD
            // 
            this.colCndrD.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrD.AppearanceCell.Options.UseBackColor = true;
            this.colCndrD.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrD.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrD.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrD.Caption = GDN.O(215642);
            this.colCndrD.FieldName = GDN.O(216691);
            this.colCndrD.Name = GDN.O(217577);
            this.colCndrD.Visible = true;
            this.colCndrD.Width = 110;
            // 
            // colCndrS
            // 
            this.colCndrS.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrS.AppearanceCell.Options.UseBackColor = true;
            this.colCndrS.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrS.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrS.Caption = GDN.O(215750);
            this.colCndrS.FieldName = GDN.O(216704);
            this.colCndrS.Name = GDN.O(217596);
            this.colCndrS.Visible = true;
            this.colCndrS.Width = 110;
            // 
            // colCndrInsulation
            // 
            this.colCndrInsulation.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrInsulation.AppearanceCell.Options.UseBackColor = true;
            this.colCndrInsulation.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrInsulation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrInsulation.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrInsulation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrInsulation.Caption = GDN.O(217615);
            this.colCndrInsulation.ColumnEdit = this.riCndrInsulation;
            this.colCndrInsulation.FieldName = GDN.O(216717);
            this.colCndrInsulation.Name = GDN.O(217640);
            this.colCndrInsulation.Visible = true;
            this.colCndrInsulation.Width = 110;
            // 
            // riCndrInsulation
            // 
            this.riCndrInsulation.AutoHeight = false;
            this.riCndrInsulation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCndrInsulation.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.riCndrInsulation.DataSource = this.bsMaterialIsolation;
            this.riCndrInsulation.DisplayMember = GDN.O(14406);
            this.riCndrInsulation.Name = GDN.O(227628);
            this.riCndrInsulation.NullText = "";
            this.riCndrInsulation.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riCndrInsulation.ValueMember = GDN.O(10890);
            // 
            // bsMaterialIsolation
            // 
            this.bsMaterialIsolation.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // colCndrT
            // 
            this.colCndrT.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrT.AppearanceCell.Options.UseBackColor = true;
            this.colCndrT.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrT.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrT.Caption = GDN.O(227649);
            this.colCndrT.FieldName = GDN.O(225625);
            this.colCndrT.Name = GDN.O(217694);
            this.colCndrT.Visible = true;
            this.colCndrT.Width = 110;
            // 
            // gbConductorElectric
            // 
            this.gbConductorElectric.Caption = GDN.O(217713);
            this.gbConductorElectric.Columns.Add(this.colCndrR);
            this.gbConductorElectric.Columns.Add(this.colCndrL);
            this.gbConductorElectric.Columns.Add(this.colCndrC);
            this.gbConductorElectric.Name = GDN.O(227666);
            this.gbConductorElectric.VisibleIndex = 2;
            this.gbConductorElectric.Width = 210;
            // 
            // colCndrR
            // 
            this.colCndrR.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrR.AppearanceCell.Options.UseBackColor = true;
            this.colCndrR.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrR.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrR.Caption = GDN.O(217789);
            this.colCndrR.FieldName = GDN.O(216786);
            this.colCndrR.Name = GDN.O(217810);
            this.colCndrR.Visible = true;
            this.colCndrR.Width = 70;
            // 
            // colCndrL
            // 
            this.colCndrL.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrL.AppearanceCell.Options.UseBackColor = true;
            this.colCndrL.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrL.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrL.Caption = GDN.O(217829);
            this.colCndrL.FieldName = GDN.O(216799);
            this.colCndrL.Name = GDN.O(217848);
            this.colCndrL.Visible = true;
            this.colCndrL.Width = 70;
            // 
            // colCndrC
            // 
            this.colCndrC.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colCndrC.AppearanceCell.Options.UseBackColor = true;
            this.colCndrC.AppearanceCell.Options.UseTextOptions = true;
            this.colCndrC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCndrC.AppearanceHeader.Options.UseTextOptions = true;
            this.colCndrC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCndrC.Caption = GDN.O(227007);
            this.colCndrC.FieldName = GDN.O(216812);
            this.colCndrC.Name = GDN.O(217886);
            this.colCndrC.Visible = true;
            this.colCndrC.Width = 70;
            // 
            // gbScreen
            // 
            this.gbScreen.Caption = GDN.O(85677);
            this.gbScreen.Columns.Add(this.colScrnMaterial);
            this.gbScreen.Columns.Add(this.colScrnD);
            this.gbScreen.Columns.Add(this.colScrnS);
            this.gbScreen.Columns.Add(this.colScrnInsulation);
            this.gbScreen.Columns.Add(this.colScrnT);
            this.gbScreen.Name = GDN.O(218233);
            this.gbScreen.VisibleIndex = 3;
            this.gbScreen.Width = 435;
            // 
            // colScrnMaterial
            // 
            this.colScrnMaterial.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnMaterial.AppearanceCell.Options.UseBackColor = true;
            this.colScrnMaterial.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnMaterial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnMaterial.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnMaterial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnMaterial.Caption = GDN.O(12617);
            this.colScrnMaterial.ColumnEdit = this.riScrnMaterial;
            this.colScrnMaterial.FieldName = GDN.O(216915);
            this.colScrnMaterial.Name = GDN.O(218252);
            this.colScrnMaterial.Visible = true;
            this.colScrnMaterial.Width = 95;
            // 
            // riScrnMaterial
            // 
            this.riScrnMaterial.AutoHeight = false;
            this.riScrnMaterial.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riScrnMaterial.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.riScrnMaterial.DataSource = this.bsMaterialMains;
            this.riScrnMaterial.DisplayMember = GDN.O(14406);
            this.riScrnMaterial.Name = GDN.O(227687);
            this.riScrnMaterial.NullText = "";
            this.riScrnMaterial.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riScrnMaterial.ValueMember = GDN.O(10890);
            // 
            // colScrnD
            // 
            this.colScrnD.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnD.AppearanceCell.Options.UseBackColor = true;
            this.colScrnD.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnD.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnD.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnD.Caption = GDN.O(82106);
            this.colScrnD.FieldName = GDN.O(216965);
            this.colScrnD.Name = GDN.O(218336);
            this.colScrnD.Visible = true;
            this.colScrnD.Width = 80;
            // 
            // colScrnS
            // 
            this.colScrnS.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnS.AppearanceCell.Options.UseBackColor = true;
            this.colScrnS.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnS.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnS.Caption = GDN.O(82203);
            this.colScrnS.FieldName = GDN.O(216978);
            this.colScrnS.Name = GDN.O(218374);
            this.colScrnS.Visible = true;
            this.colScrnS.Width = 80;
            // 
            // colScrnInsulation
            // 
            this.colScrnInsulation.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnInsulation.AppearanceCell.Options.UseBackColor = true;
            this.colScrnInsulation.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnInsulation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnInsulation.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnInsulation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnInsulation.Caption = GDN.O(85598);
            this.colScrnInsulation.ColumnEdit = this.riScrnInsulation;
            this.colScrnInsulation.FieldName = GDN.O(216991);
            this.colScrnInsulation.Name = GDN.O(218393);
            this.colScrnInsulation.Visible = true;
            this.colScrnInsulation.Width = 95;
            // 
            // riScrnInsulation
            // 
            this.riScrnInsulation.AutoHeight = false;
            this.riScrnInsulation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riScrnInsulation.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.riScrnInsulation.DataSource = this.bsMaterialIsolation;
            this.riScrnInsulation.DisplayMember = GDN.O(14406);
            this.riScrnInsulation.Name = GDN.O(227708);
            this.riScrnInsulation.NullText = "";
            this.riScrnInsulation.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riScrnInsulation.ValueMember = GDN.O(10890);
            // 
            // colScrnT
            // 
            this.colScrnT.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnT.AppearanceCell.Options.UseBackColor = true;
            this.colScrnT.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnT.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnT.Caption = GDN.O(227729);
            this.colScrnT.FieldName = GDN.O(217022);
            this.colScrnT.Name = GDN.O(218481);
            this.colScrnT.Visible = true;
            this.colScrnT.Width = 85;
            // 
            // gbScreenElectric
            // 
            this.gbScreenElectric.Caption = GDN.O(218500);
            this.gbScreenElectric.Columns.Add(this.colScrnR);
            this.gbScreenElectric.Columns.Add(this.colScrnL);
            this.gbScreenElectric.Columns.Add(this.colScrnC);
            this.gbScreenElectric.Name = GDN.O(227744);
            this.gbScreenElectric.VisibleIndex = 4;
            this.gbScreenElectric.Width = 210;
            // 
            // colScrnR
            // 
            this.colScrnR.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnR.AppearanceCell.Options.UseBackColor = true;
            this.colScrnR.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnR.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnR.Caption = GDN.O(217789);
            this.colScrnR.FieldName = GDN.O(217035);
            this.colScrnR.Name = GDN.O(218574);
            this.colScrnR.Visible = true;
            this.colScrnR.Width = 70;
            // 
            // colScrnL
            // 
            this.colScrnL.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnL.AppearanceCell.Options.UseBackColor = true;
            this.colScrnL.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnL.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnL.Caption = GDN.O(217829);
            this.colScrnL.FieldName = GDN.O(217048);
            this.colScrnL.Name = GDN.O(218593);
            this.colScrnL.Visible = true;
            this.colScrnL.Width = 70;
            // 
            // colScrnC
            // 
            this.colScrnC.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colScrnC.AppearanceCell.Options.UseBackColor = true;
            this.colScrnC.AppearanceCell.Options.UseTextOptions = true;
            this.colScrnC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScrnC.AppearanceHeader.Options.UseTextOptions = true;
            this.colScrnC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScrnC.Caption = GDN.O(227007);
            this.colScrnC.FieldName = GDN.O(217061);
            this.colScrnC.Name = GDN.O(218612);
            this.colScrnC.Visible = true;
            this.colScrnC.Width = 70;
            // 
            // gbArmour
            // 
            this.gbArmour.Caption = GDN.O(86317);
            this.gbArmour.Columns.Add(this.colArmrMaterial);
            this.gbArmour.Columns.Add(this.colArmrD);
            this.gbArmour.Columns.Add(this.colArmrS);
            this.gbArmour.Columns.Add(this.colArmrInsulation);
            this.gbArmour.Columns.Add(this.colArmrT);
            this.gbArmour.Name = GDN.O(227769);
            this.gbArmour.VisibleIndex = 5;
            this.gbArmour.Width = 435;
            // 
            // colArmrMaterial
            // 
            this.colArmrMaterial.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrMaterial.AppearanceCell.Options.UseBackColor = true;
            this.colArmrMaterial.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrMaterial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrMaterial.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrMaterial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrMaterial.Caption = GDN.O(12617);
            this.colArmrMaterial.ColumnEdit = this.riArmrMaterial;
            this.colArmrMaterial.FieldName = GDN.O(227223);
            this.colArmrMaterial.Name = GDN.O(227786);
            this.colArmrMaterial.Visible = true;
            this.colArmrMaterial.Width = 95;
            // 
            // riArmrMaterial
            // 
            this.riArmrMaterial.AutoHeight = false;
            this.riArmrMaterial.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riArmrMaterial.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.riArmrMaterial.DataSource = this.bsMaterialMains;
            this.riArmrMaterial.DisplayMember = GDN.O(14406);
            this.riArmrMaterial.Name = GDN.O(227819);
            this.riArmrMaterial.NullText = "";
            this.riArmrMaterial.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riArmrMaterial.ValueMember = GDN.O(10890);
            // 
            // colArmrD
            // 
            this.colArmrD.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrD.AppearanceCell.Options.UseBackColor = true;
            this.colArmrD.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrD.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrD.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrD.Caption = GDN.O(82106);
            this.colArmrD.FieldName = GDN.O(227197);
            this.colArmrD.Name = GDN.O(227838);
            this.colArmrD.Visible = true;
            this.colArmrD.Width = 80;
            // 
            // colArmrS
            // 
            this.colArmrS.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrS.AppearanceCell.Options.UseBackColor = true;
            this.colArmrS.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrS.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrS.Caption = GDN.O(82203);
            this.colArmrS.FieldName = GDN.O(227210);
            this.colArmrS.Name = GDN.O(227857);
            this.colArmrS.Visible = true;
            this.colArmrS.Width = 80;
            // 
            // colArmrInsulation
            // 
            this.colArmrInsulation.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrInsulation.AppearanceCell.Options.UseBackColor = true;
            this.colArmrInsulation.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrInsulation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrInsulation.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrInsulation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrInsulation.Caption = GDN.O(85598);
            this.colArmrInsulation.ColumnEdit = this.riArmrInsulation;
            this.colArmrInsulation.FieldName = GDN.O(227263);
            this.colArmrInsulation.Name = GDN.O(227876);
            this.colArmrInsulation.Visible = true;
            this.colArmrInsulation.Width = 95;
            // 
            // riArmrInsulation
            // 
            this.riArmrInsulation.AutoHeight = false;
            this.riArmrInsulation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riArmrInsulation.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.riArmrInsulation.DataSource = this.bsMaterialIsolation;
            this.riArmrInsulation.DisplayMember = GDN.O(14406);
            this.riArmrInsulation.Name = GDN.O(227913);
            this.riArmrInsulation.NullText = "";
            this.riArmrInsulation.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riArmrInsulation.ValueMember = GDN.O(10890);
            // 
            // colArmrT
            // 
            this.colArmrT.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrT.AppearanceCell.Options.UseBackColor = true;
            this.colArmrT.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrT.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrT.Caption = GDN.O(227729);
            this.colArmrT.FieldName = GDN.O(227250);
            this.colArmrT.Name = GDN.O(227932);
            this.colArmrT.Visible = true;
            this.colArmrT.Width = 85;
            // 
            // gbArmourElectric
            // 
            this.gbArmourElectric.Caption = GDN.O(227951);
            this.gbArmourElectric.Columns.Add(this.colArmrR);
            this.gbArmourElectric.Columns.Add(this.colArmrL);
            this.gbArmourElectric.Columns.Add(this.colArmrC);
            this.gbArmourElectric.Name = GDN.O(227984);
            this.gbArmourElectric.VisibleIndex = 6;
            this.gbArmourElectric.Width = 210;
            // 
            // colArmrR
            // 
            this.colArmrR.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrR.AppearanceCell.Options.UseBackColor = true;
            this.colArmrR.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrR.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrR.Caption = GDN.O(217789);
            this.colArmrR.FieldName = GDN.O(227294);
            this.colArmrR.Name = GDN.O(228007);
            this.colArmrR.Visible = true;
            this.colArmrR.Width = 70;
            // 
            // colArmrL
            // 
            this.colArmrL.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrL.AppearanceCell.Options.UseBackColor = true;
            this.colArmrL.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrL.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrL.Caption = GDN.O(217829);
            this.colArmrL.FieldName = GDN.O(227307);
            this.colArmrL.Name = GDN.O(228026);
            this.colArmrL.Visible = true;
            this.colArmrL.Width = 70;
            // 
            // colArmrC
            // 
            this.colArmrC.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colArmrC.AppearanceCell.Options.UseBackColor = true;
            this.colArmrC.AppearanceCell.Options.UseTextOptions = true;
            this.colArmrC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colArmrC.AppearanceHeader.Options.UseTextOptions = true;
            this.colArmrC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArmrC.Caption = GDN.O(227007);
            this.colArmrC.FieldName = GDN.O(227320);
            this.colArmrC.Name = GDN.O(228045);
            this.colArmrC.Visible = true;
            this.colArmrC.Width = 70;
            // 
            // gbAdditional
            // 
            this.gbAdditional.Caption = GDN.O(97569);
            this.gbAdditional.Columns.Add(this.colAdditional1);
            this.gbAdditional.Columns.Add(this.colAdditional2);
            this.gbAdditional.Columns.Add(this.colAdditional3);
            this.gbAdditional.Name = GDN.O(97580);
            this.gbAdditional.VisibleIndex = 7;
            this.gbAdditional.Width = 292;
            // 
            // colAdditional1
            // 
            this.colAdditional1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colAdditional1.AppearanceCell.Options.UseBackColor = true;
            this.colAdditional1.AppearanceCell.Options.UseTextOptions = true;
            this.colAdditional1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAdditional1.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdditional1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdditional1.Caption = GDN.O(216138);
            this.colAdditional1.FieldName = GDN.O(81482);
            this.colAdditional1.Name = GDN.O(165831);
            this.colAdditional1.Visible = true;
            this.colAdditional1.Width = 70;
            // 
            // colAdditional2
            // 
            this.colAdditional2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colAdditional2.AppearanceCell.Options.UseBackColor = true;
            this.colAdditional2.AppearanceCell.Options.UseTextOptions = true;
            this.colAdditional2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAdditional2.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdditional2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdditional2.FieldName = GDN.O(81452);
            this.colAdditional2.Name = GDN.O(216096);
            this.colAdditional2.Visible = true;
            this.colAdditional2.Width = 111;
            // 
            // colAdditional3
            // 
            this.colAdditional3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colAdditional3.AppearanceCell.Options.UseBackColor = true;
            this.colAdditional3.AppearanceCell.Options.UseTextOptions = true;
            this.colAdditional3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAdditional3.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdditional3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdditional3.FieldName = GDN.O(81463);
            this.colAdditional3.Name = GDN.O(216113);
            this.colAdditional3.Visible = true;
            this.colAdditional3.Width = 111;
            // 
            // colReadOnlyInfo
            // 
            this.colReadOnlyInfo.Caption = GDN.O(81582);
            this.colReadOnlyInfo.FieldName = GDN.O(81567);
            this.colReadOnlyInfo.Name = GDN.O(216161);
            this.colReadOnlyInfo.OptionsColumn.AllowEdit = false;
            this.colReadOnlyInfo.OptionsColumn.ReadOnly = true;
            // 
            // riComboBox
            // 
            this.riComboBox.AutoHeight = false;
            this.riComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComboBox.Name = GDN.O(228064);
            // 
            // bsMaterials
            // 
            this.bsMaterials.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // riLookUp
            // 
            this.riLookUp.AutoHeight = false;
            this.riLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUp.Name = GDN.O(212131);
            // 
            // RXN
            // 
            this.ClientSize = new System.Drawing.Size(1140, 558);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(228087))));
            this.Name = GDN.O(228148);
            this.Text = GDN.O(228175);
            this.Load += new System.EventHandler(this.LoadForm);
            this.Enter += new System.EventHandler(this.FormEnter);
            this.Leave += new System.EventHandler(this.FormLeave);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCondType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConTypeMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCndrMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterialMains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCndrInsulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterialIsolation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riScrnMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riScrnInsulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riArmrMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riArmrInsulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
