namespace XGSLab.K
{
    partial class EK
    {
        private System.ComponentModel.IContainer components = null;
        private UCO txtBoxDiameter;
        private UCO txtBoxOutSection;
        private UCO txtBoxCoverThickness;
        public System.Windows.Forms.PictureBox pictureBox;
        private DevExpress.XtraEditors.SimpleButton btnAddConductor;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.SimpleButton btnCopyImage;
        private System.Windows.Forms.Panel pnlPictureBox;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lciCoverThickness;
        private DevExpress.XtraLayout.LayoutControlGroup grpConductor;
        private DevExpress.XtraLayout.LayoutControlItem lciOutSection;
        private DevExpress.XtraLayout.LayoutControlItem lciDiameter;
        private DevExpress.XtraLayout.EmptySpaceItem lblOrientatorDiameter;
        private DevExpress.XtraLayout.EmptySpaceItem lblOrientatorOutSection;
        private DevExpress.XtraLayout.EmptySpaceItem lblOrientatorCoverThickness;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottom;
        private DevExpress.XtraEditors.SimpleButton btnDraw;
        private UCO txtBoxThickness;
        private DevExpress.XtraLayout.LayoutControlItem lciThickness;
        private DevExpress.XtraLayout.EmptySpaceItem lblOrientatorInsulationThick;
        private DevExpress.XtraEditors.CheckEdit checkBoxConductorAnimation;
        private DevExpress.XtraLayout.LayoutControlItem lciAnimation;
        private DevExpress.XtraLayout.EmptySpaceItem lblAnimation;
        private DevExpress.XtraLayout.EmptySpaceItem lblOrientatorConductorsType;
        private System.Windows.Forms.BindingSource conductorTypesBindingSource;
        private DevExpress.XtraEditors.LookUpEdit cmbOrientatorConductorsType;
        private DevExpress.XtraLayout.LayoutControlItem lciConductorsType;
        private DevExpress.XtraEditors.TextEdit txtBoxNameOfferedConductors;
        private DevExpress.XtraLayout.LayoutControlGroup grpName;
        private DevExpress.XtraLayout.EmptySpaceItem lblName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.LabelControl lblCopyImage;
        private System.Windows.Forms.BindingSource cmbMaterialBindingSource0;
        private System.Windows.Forms.BindingSource cmbMaterialBindingSource1;
        private DevExpress.XtraEditors.LookUpEdit cmbMaterial;
        private DevExpress.XtraLayout.LayoutControlItem lciMaterial;
        private DevExpress.XtraLayout.EmptySpaceItem lblOrientatorMaterialConductors;
        private DevExpress.XtraEditors.LookUpEdit cmbCoverage;
        private DevExpress.XtraLayout.LayoutControlItem lciCoverage;
        private DevExpress.XtraLayout.EmptySpaceItem lblCoverage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EK));
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.lblCopyImage = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cmbCoverage = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbMaterial = new DevExpress.XtraEditors.LookUpEdit();
            this.txtBoxNameOfferedConductors = new DevExpress.XtraEditors.TextEdit();
            this.cmbOrientatorConductorsType = new DevExpress.XtraEditors.LookUpEdit();
            this.txtBoxThickness = new UCO();
            this.txtBoxDiameter = new UCO();
            this.txtBoxOutSection = new UCO();
            this.txtBoxCoverThickness = new UCO();
            this.checkBoxConductorAnimation = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpConductor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOutSection = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDiameter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblOrientatorDiameter = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblOrientatorOutSection = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblOrientatorCoverThickness = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciCoverThickness = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciThickness = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblOrientatorInsulationThick = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblOrientatorConductorsType = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciConductorsType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaterial = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblOrientatorMaterialConductors = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciCoverage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblCoverage = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciAnimation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblAnimation = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grpName = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblName = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnDraw = new DevExpress.XtraEditors.SimpleButton();
            this.pnlPictureBox = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnCopyImage = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddConductor = new DevExpress.XtraEditors.SimpleButton();
            this.cmbMaterialBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.cmbMaterialBindingSource0 = new System.Windows.Forms.BindingSource(this.components);
            this.conductorTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNameOfferedConductors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrientatorConductorsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxOutSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCoverThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxConductorAnimation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConductor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOutSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorOutSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorCoverThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoverThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorInsulationThick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorConductorsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConductorsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorMaterialConductors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            this.pnlPictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterialBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterialBindingSource0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorTypesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.lblCopyImage);
            this.pnlMain.Controls.Add(this.btnDraw);
            this.pnlMain.Controls.Add(this.layoutControl);
            this.pnlMain.Controls.Add(this.pnlPictureBox);
            this.pnlMain.Controls.Add(this.btnCopyImage);
            this.pnlMain.Controls.Add(this.btnAddConductor);
            this.pnlMain.Location = new System.Drawing.Point(4, 2);
            this.pnlMain.MinimumSize = new System.Drawing.Size(647, 295);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(768, 530);
            this.pnlMain.TabIndex = 517;
            // 
            // lblCopyImage
            // 
            this.lblCopyImage.Location = new System.Drawing.Point(318, 8);
            this.lblCopyImage.Name = "lblCopyImage";
            this.lblCopyImage.Size = new System.Drawing.Size(176, 13);
            this.lblCopyImage.StyleController = this.layoutControl;
            this.lblCopyImage.TabIndex = 540;
            this.lblCopyImage.Text = "Copy image to clipboard";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cmbCoverage);
            this.layoutControl.Controls.Add(this.cmbMaterial);
            this.layoutControl.Controls.Add(this.txtBoxNameOfferedConductors);
            this.layoutControl.Controls.Add(this.cmbOrientatorConductorsType);
            this.layoutControl.Controls.Add(this.txtBoxThickness);
            this.layoutControl.Controls.Add(this.txtBoxDiameter);
            this.layoutControl.Controls.Add(this.txtBoxOutSection);
            this.layoutControl.Controls.Add(this.txtBoxCoverThickness);
            this.layoutControl.Controls.Add(this.checkBoxConductorAnimation);
            this.layoutControl.Location = new System.Drawing.Point(3, 19);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(261, 479);
            this.layoutControl.TabIndex = 535;
            this.layoutControl.Text = "layoutControl";
            // 
            // cmbCoverage
            // 
            this.cmbCoverage.Location = new System.Drawing.Point(121, 229);
            this.cmbCoverage.Name = "cmbCoverage";
            this.cmbCoverage.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cmbCoverage.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCoverage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCoverage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 23, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", "Type", 39, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 74, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Color", "Color", 43, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Category", "Category", 69, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rho", "Rho", 39, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Mu", "Mu", 52, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Eps", "Epsilon", 69, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Alpha", "Alpha", 33, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Beta", "Beta", 36, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Gamma", "Gamma", 33, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Standard", "Std", 63, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Notes", "Notes", 41, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbCoverage.Properties.DataSource = this.cmbMaterialBindingSource1;
            this.cmbCoverage.Properties.DisplayMember = "Description";
            this.cmbCoverage.Properties.NullText = "";
            this.cmbCoverage.Properties.ValueMember = "ID";
            this.cmbCoverage.Size = new System.Drawing.Size(119, 20);
            this.cmbCoverage.StyleController = this.layoutControl;
            this.cmbCoverage.TabIndex = 543;
            this.cmbCoverage.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.Location = new System.Drawing.Point(121, 125);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cmbMaterial.Properties.Appearance.Options.UseBackColor = true;
            this.cmbMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMaterial.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 23, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", "Type", 39, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 74, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Color", "Color", 43, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Category", "Category", 69, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rho", "Rho", 39, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Mu", "Mu", 52, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Eps", "Epsilon", 69, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Alpha", "Alpha", 33, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Beta", "Beta", 36, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Gamma", "Gamma", 33, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Standard", "Std", 63, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Notes", "Notes", 41, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbMaterial.Properties.DataSource = this.cmbMaterialBindingSource0;
            this.cmbMaterial.Properties.DisplayMember = "Description";
            this.cmbMaterial.Properties.NullText = "";
            this.cmbMaterial.Properties.ValueMember = "ID";
            this.cmbMaterial.Size = new System.Drawing.Size(119, 20);
            this.cmbMaterial.StyleController = this.layoutControl;
            this.cmbMaterial.TabIndex = 542;
            this.cmbMaterial.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtBoxNameOfferedConductors
            // 
            this.txtBoxNameOfferedConductors.Location = new System.Drawing.Point(121, 39);
            this.txtBoxNameOfferedConductors.Name = "txtBoxNameOfferedConductors";
            this.txtBoxNameOfferedConductors.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtBoxNameOfferedConductors.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxNameOfferedConductors.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoxNameOfferedConductors.Properties.Appearance.Options.UseFont = true;
            this.txtBoxNameOfferedConductors.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBoxNameOfferedConductors.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtBoxNameOfferedConductors.Size = new System.Drawing.Size(119, 20);
            this.txtBoxNameOfferedConductors.StyleController = this.layoutControl;
            this.txtBoxNameOfferedConductors.TabIndex = 539;
            // 
            // cmbOrientatorConductorsType
            // 
            this.cmbOrientatorConductorsType.Location = new System.Drawing.Point(121, 99);
            this.cmbOrientatorConductorsType.Name = "cmbOrientatorConductorsType";
            this.cmbOrientatorConductorsType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cmbOrientatorConductorsType.Properties.Appearance.Options.UseBackColor = true;
            this.cmbOrientatorConductorsType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrientatorConductorsType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CType", "CType", 40, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Index", "Index", 42, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbOrientatorConductorsType.Properties.DataSource = this.conductorTypesBindingSource;
            this.cmbOrientatorConductorsType.Properties.DisplayMember = "Description";
            this.cmbOrientatorConductorsType.Properties.NullText = "";
            this.cmbOrientatorConductorsType.Properties.ValueMember = "CType";
            this.cmbOrientatorConductorsType.Size = new System.Drawing.Size(119, 20);
            this.cmbOrientatorConductorsType.StyleController = this.layoutControl;
            this.cmbOrientatorConductorsType.TabIndex = 538;
            this.cmbOrientatorConductorsType.EditValueChanged += new System.EventHandler(this.cmbOrientatorConductorsType_EditValueChanged);
            this.cmbOrientatorConductorsType.TextChanged += new System.EventHandler(this.cmbOrientatorConductorsType_TextChanged);
            this.cmbOrientatorConductorsType.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtBoxThickness
            // 
            this.txtBoxThickness.UnitType = EJ.None;
            this.txtBoxThickness.Location = new System.Drawing.Point(121, 177);
            this.txtBoxThickness.Factor = 1D;
            this.txtBoxThickness.Name = "txtBoxThickness";
            this.txtBoxThickness.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtBoxThickness.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxThickness.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoxThickness.Properties.Appearance.Options.UseFont = true;
            this.txtBoxThickness.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBoxThickness.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtBoxThickness.Size = new System.Drawing.Size(119, 20);
            this.txtBoxThickness.StyleController = this.layoutControl;
            this.txtBoxThickness.TabIndex = 534;
            this.txtBoxThickness.MinValue = 0D;
            this.txtBoxThickness.Value = null;
            this.txtBoxThickness.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtBoxDiameter_InvalidValue);
            this.txtBoxThickness.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtBoxDiameter
            // 
            this.txtBoxDiameter.UnitType = EJ.None;
            this.txtBoxDiameter.Location = new System.Drawing.Point(121, 151);
            this.txtBoxDiameter.Factor = 1D;
            this.txtBoxDiameter.Name = "txtBoxDiameter";
            this.txtBoxDiameter.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtBoxDiameter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxDiameter.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoxDiameter.Properties.Appearance.Options.UseFont = true;
            this.txtBoxDiameter.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBoxDiameter.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtBoxDiameter.Size = new System.Drawing.Size(119, 20);
            this.txtBoxDiameter.StyleController = this.layoutControl;
            this.txtBoxDiameter.TabIndex = 1;
            this.txtBoxDiameter.MinValue = 0D;
            this.txtBoxDiameter.Value = null;
            this.txtBoxDiameter.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtBoxDiameter_InvalidValue);
            this.txtBoxDiameter.Leave += new System.EventHandler(this.Control_Leave);
            this.txtBoxDiameter.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxDiameter_Validating);
            // 
            // txtBoxOutSection
            // 
            this.txtBoxOutSection.UnitType = EJ.None;
            this.txtBoxOutSection.Location = new System.Drawing.Point(121, 203);
            this.txtBoxOutSection.Factor = 1D;
            this.txtBoxOutSection.Name = "txtBoxOutSection";
            this.txtBoxOutSection.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtBoxOutSection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxOutSection.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoxOutSection.Properties.Appearance.Options.UseFont = true;
            this.txtBoxOutSection.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBoxOutSection.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtBoxOutSection.Size = new System.Drawing.Size(119, 20);
            this.txtBoxOutSection.StyleController = this.layoutControl;
            this.txtBoxOutSection.TabIndex = 2;
            this.txtBoxOutSection.MinValue = 0D;
            this.txtBoxOutSection.Value = null;
            this.txtBoxOutSection.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtBoxDiameter_InvalidValue);
            this.txtBoxOutSection.Leave += new System.EventHandler(this.Control_Leave);
            this.txtBoxOutSection.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxOutSection_Validating);
            // 
            // txtBoxCoverThickness
            // 
            this.txtBoxCoverThickness.UnitType = EJ.None;
            this.txtBoxCoverThickness.Location = new System.Drawing.Point(121, 255);
            this.txtBoxCoverThickness.Factor = 1D;
            this.txtBoxCoverThickness.Name = "txtBoxCoverThickness";
            this.txtBoxCoverThickness.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtBoxCoverThickness.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxCoverThickness.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoxCoverThickness.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCoverThickness.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBoxCoverThickness.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtBoxCoverThickness.Size = new System.Drawing.Size(119, 20);
            this.txtBoxCoverThickness.StyleController = this.layoutControl;
            this.txtBoxCoverThickness.TabIndex = 3;
            this.txtBoxCoverThickness.MinValue = 0D;
            this.txtBoxCoverThickness.Value = null;
            this.txtBoxCoverThickness.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtBoxDiameter_InvalidValue);
            this.txtBoxCoverThickness.Leave += new System.EventHandler(this.Control_Leave);
            this.txtBoxCoverThickness.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxCoverThickness_Validating);
            // 
            // checkBoxConductorAnimation
            // 
            this.checkBoxConductorAnimation.Location = new System.Drawing.Point(121, 288);
            this.checkBoxConductorAnimation.Name = "checkBoxConductorAnimation";
            this.checkBoxConductorAnimation.Properties.Caption = "";
            this.checkBoxConductorAnimation.Size = new System.Drawing.Size(128, 19);
            this.checkBoxConductorAnimation.StyleController = this.layoutControl;
            this.checkBoxConductorAnimation.TabIndex = 536;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpConductor,
            this.emptySpaceBottom,
            this.lciAnimation,
            this.lblAnimation,
            this.grpName});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(261, 479);
            this.Root.TextVisible = false;
            // 
            // grpConductor
            // 
            this.grpConductor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOutSection,
            this.lciDiameter,
            this.lblOrientatorDiameter,
            this.lblOrientatorOutSection,
            this.lblOrientatorCoverThickness,
            this.lciCoverThickness,
            this.lciThickness,
            this.lblOrientatorInsulationThick,
            this.lblOrientatorConductorsType,
            this.lciConductorsType,
            this.lciMaterial,
            this.lblOrientatorMaterialConductors,
            this.lciCoverage,
            this.lblCoverage});
            this.grpConductor.Location = new System.Drawing.Point(0, 60);
            this.grpConductor.Name = "grpConductor";
            this.grpConductor.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.grpConductor.Size = new System.Drawing.Size(241, 216);
            this.grpConductor.Text = "Conductor";
            // 
            // lciOutSection
            // 
            this.lciOutSection.Control = this.txtBoxOutSection;
            this.lciOutSection.Location = new System.Drawing.Point(100, 104);
            this.lciOutSection.Name = "lciOutSection";
            this.lciOutSection.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciOutSection.Size = new System.Drawing.Size(125, 26);
            this.lciOutSection.TextSize = new System.Drawing.Size(0, 0);
            this.lciOutSection.TextVisible = false;
            // 
            // lciDiameter
            // 
            this.lciDiameter.Control = this.txtBoxDiameter;
            this.lciDiameter.Location = new System.Drawing.Point(100, 52);
            this.lciDiameter.Name = "lciDiameter";
            this.lciDiameter.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciDiameter.Size = new System.Drawing.Size(125, 26);
            this.lciDiameter.TextSize = new System.Drawing.Size(0, 0);
            this.lciDiameter.TextVisible = false;
            // 
            // lblOrientatorDiameter
            // 
            this.lblOrientatorDiameter.AllowHotTrack = false;
            this.lblOrientatorDiameter.Location = new System.Drawing.Point(0, 52);
            this.lblOrientatorDiameter.MaxSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorDiameter.MinSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorDiameter.Name = "lblOrientatorDiameter";
            this.lblOrientatorDiameter.OptionsToolTip.ToolTip = "Diameter";
            this.lblOrientatorDiameter.Size = new System.Drawing.Size(100, 26);
            this.lblOrientatorDiameter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblOrientatorDiameter.Text = "Diameter";
            this.lblOrientatorDiameter.TextSize = new System.Drawing.Size(0, 0);
            this.lblOrientatorDiameter.TextVisible = true;
            // 
            // lblOrientatorOutSection
            // 
            this.lblOrientatorOutSection.AllowHotTrack = false;
            this.lblOrientatorOutSection.Location = new System.Drawing.Point(0, 104);
            this.lblOrientatorOutSection.MaxSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorOutSection.MinSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorOutSection.Name = "lblOrientatorOutSection";
            this.lblOrientatorOutSection.OptionsToolTip.ToolTip = "Section";
            this.lblOrientatorOutSection.Size = new System.Drawing.Size(100, 26);
            this.lblOrientatorOutSection.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblOrientatorOutSection.Text = "Section";
            this.lblOrientatorOutSection.TextSize = new System.Drawing.Size(0, 0);
            this.lblOrientatorOutSection.TextVisible = true;
            // 
            // lblOrientatorCoverThickness
            // 
            this.lblOrientatorCoverThickness.AllowHotTrack = false;
            this.lblOrientatorCoverThickness.Location = new System.Drawing.Point(0, 156);
            this.lblOrientatorCoverThickness.MaxSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorCoverThickness.MinSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorCoverThickness.Name = "lblOrientatorCoverThickness";
            this.lblOrientatorCoverThickness.OptionsToolTip.ToolTip = "Covering thickness";
            this.lblOrientatorCoverThickness.Size = new System.Drawing.Size(100, 26);
            this.lblOrientatorCoverThickness.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblOrientatorCoverThickness.Text = "Covering thickness";
            this.lblOrientatorCoverThickness.TextSize = new System.Drawing.Size(0, 0);
            this.lblOrientatorCoverThickness.TextVisible = true;
            // 
            // lciCoverThickness
            // 
            this.lciCoverThickness.Control = this.txtBoxCoverThickness;
            this.lciCoverThickness.Location = new System.Drawing.Point(100, 156);
            this.lciCoverThickness.Name = "lciCoverThickness";
            this.lciCoverThickness.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciCoverThickness.Size = new System.Drawing.Size(125, 26);
            this.lciCoverThickness.TextSize = new System.Drawing.Size(0, 0);
            this.lciCoverThickness.TextVisible = false;
            // 
            // lciThickness
            // 
            this.lciThickness.Control = this.txtBoxThickness;
            this.lciThickness.Location = new System.Drawing.Point(100, 78);
            this.lciThickness.Name = "lciThickness";
            this.lciThickness.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciThickness.Size = new System.Drawing.Size(125, 26);
            this.lciThickness.TextSize = new System.Drawing.Size(0, 0);
            this.lciThickness.TextVisible = false;
            // 
            // lblOrientatorInsulationThick
            // 
            this.lblOrientatorInsulationThick.AllowHotTrack = false;
            this.lblOrientatorInsulationThick.Location = new System.Drawing.Point(0, 78);
            this.lblOrientatorInsulationThick.MaxSize = new System.Drawing.Size(104, 26);
            this.lblOrientatorInsulationThick.MinSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorInsulationThick.Name = "lblOrientatorInsulationThick";
            this.lblOrientatorInsulationThick.OptionsToolTip.ToolTip = "Thickness";
            this.lblOrientatorInsulationThick.Size = new System.Drawing.Size(100, 26);
            this.lblOrientatorInsulationThick.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblOrientatorInsulationThick.Text = "Thickness";
            this.lblOrientatorInsulationThick.TextSize = new System.Drawing.Size(0, 0);
            this.lblOrientatorInsulationThick.TextVisible = true;
            // 
            // lblOrientatorConductorsType
            // 
            this.lblOrientatorConductorsType.AllowHotTrack = false;
            this.lblOrientatorConductorsType.Location = new System.Drawing.Point(0, 0);
            this.lblOrientatorConductorsType.MaxSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorConductorsType.MinSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorConductorsType.Name = "lblOrientatorConductorsType";
            this.lblOrientatorConductorsType.OptionsToolTip.ToolTip = "Type";
            this.lblOrientatorConductorsType.Size = new System.Drawing.Size(100, 26);
            this.lblOrientatorConductorsType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblOrientatorConductorsType.Text = "Type";
            this.lblOrientatorConductorsType.TextSize = new System.Drawing.Size(0, 0);
            this.lblOrientatorConductorsType.TextVisible = true;
            // 
            // lciConductorsType
            // 
            this.lciConductorsType.Control = this.cmbOrientatorConductorsType;
            this.lciConductorsType.Location = new System.Drawing.Point(100, 0);
            this.lciConductorsType.Name = "lciConductorsType";
            this.lciConductorsType.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciConductorsType.Size = new System.Drawing.Size(125, 26);
            this.lciConductorsType.TextSize = new System.Drawing.Size(0, 0);
            this.lciConductorsType.TextVisible = false;
            // 
            // lciMaterial
            // 
            this.lciMaterial.Control = this.cmbMaterial;
            this.lciMaterial.Location = new System.Drawing.Point(100, 26);
            this.lciMaterial.Name = "lciMaterial";
            this.lciMaterial.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciMaterial.Size = new System.Drawing.Size(125, 26);
            this.lciMaterial.TextSize = new System.Drawing.Size(0, 0);
            this.lciMaterial.TextVisible = false;
            // 
            // lblOrientatorMaterialConductors
            // 
            this.lblOrientatorMaterialConductors.AllowHotTrack = false;
            this.lblOrientatorMaterialConductors.Location = new System.Drawing.Point(0, 26);
            this.lblOrientatorMaterialConductors.MaxSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorMaterialConductors.MinSize = new System.Drawing.Size(100, 26);
            this.lblOrientatorMaterialConductors.Name = "lblOrientatorMaterialConductors";
            this.lblOrientatorMaterialConductors.Size = new System.Drawing.Size(100, 26);
            this.lblOrientatorMaterialConductors.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblOrientatorMaterialConductors.Text = "Material";
            this.lblOrientatorMaterialConductors.TextSize = new System.Drawing.Size(0, 0);
            this.lblOrientatorMaterialConductors.TextVisible = true;
            // 
            // lciCoverage
            // 
            this.lciCoverage.Control = this.cmbCoverage;
            this.lciCoverage.Location = new System.Drawing.Point(100, 130);
            this.lciCoverage.Name = "lciCoverage";
            this.lciCoverage.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciCoverage.Size = new System.Drawing.Size(125, 26);
            this.lciCoverage.TextSize = new System.Drawing.Size(0, 0);
            this.lciCoverage.TextVisible = false;
            // 
            // lblCoverage
            // 
            this.lblCoverage.AllowHotTrack = false;
            this.lblCoverage.Location = new System.Drawing.Point(0, 130);
            this.lblCoverage.MaxSize = new System.Drawing.Size(100, 26);
            this.lblCoverage.MinSize = new System.Drawing.Size(100, 26);
            this.lblCoverage.Name = "lblCoverage";
            this.lblCoverage.Size = new System.Drawing.Size(100, 26);
            this.lblCoverage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblCoverage.Text = "Covering";
            this.lblCoverage.TextSize = new System.Drawing.Size(0, 0);
            this.lblCoverage.TextVisible = true;
            // 
            // emptySpaceBottom
            // 
            this.emptySpaceBottom.AllowHotTrack = false;
            this.emptySpaceBottom.Location = new System.Drawing.Point(0, 302);
            this.emptySpaceBottom.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceBottom.Name = "emptySpaceBottom";
            this.emptySpaceBottom.Size = new System.Drawing.Size(241, 157);
            this.emptySpaceBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciAnimation
            // 
            this.lciAnimation.Control = this.checkBoxConductorAnimation;
            this.lciAnimation.Location = new System.Drawing.Point(109, 276);
            this.lciAnimation.Name = "lciAnimation";
            this.lciAnimation.Size = new System.Drawing.Size(132, 26);
            this.lciAnimation.TextSize = new System.Drawing.Size(0, 0);
            this.lciAnimation.TextVisible = false;
            // 
            // lblAnimation
            // 
            this.lblAnimation.AllowHotTrack = false;
            this.lblAnimation.Location = new System.Drawing.Point(0, 276);
            this.lblAnimation.MaxSize = new System.Drawing.Size(109, 26);
            this.lblAnimation.MinSize = new System.Drawing.Size(109, 26);
            this.lblAnimation.Name = "lblAnimation";
            this.lblAnimation.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.lblAnimation.Size = new System.Drawing.Size(109, 26);
            this.lblAnimation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblAnimation.Text = "Animation";
            this.lblAnimation.TextSize = new System.Drawing.Size(0, 0);
            this.lblAnimation.TextVisible = true;
            // 
            // grpName
            // 
            this.grpName.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lblName,
            this.lciName});
            this.grpName.Location = new System.Drawing.Point(0, 0);
            this.grpName.Name = "grpName";
            this.grpName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.grpName.Size = new System.Drawing.Size(241, 60);
            this.grpName.Text = "General";
            // 
            // lblName
            // 
            this.lblName.AllowHotTrack = false;
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.MaxSize = new System.Drawing.Size(100, 26);
            this.lblName.MinSize = new System.Drawing.Size(100, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 26);
            this.lblName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblName.Text = "Description";
            this.lblName.TextSize = new System.Drawing.Size(0, 0);
            this.lblName.TextVisible = true;
            // 
            // lciName
            // 
            this.lciName.Control = this.txtBoxNameOfferedConductors;
            this.lciName.Location = new System.Drawing.Point(100, 0);
            this.lciName.Name = "lciName";
            this.lciName.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciName.Size = new System.Drawing.Size(125, 26);
            this.lciName.TextSize = new System.Drawing.Size(0, 0);
            this.lciName.TextVisible = false;
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(77, 504);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(80, 23);
            this.btnDraw.TabIndex = 536;
            this.btnDraw.Text = "Draw";
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // pnlPictureBox
            // 
            this.pnlPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPictureBox.Controls.Add(this.pictureBox);
            this.pnlPictureBox.Location = new System.Drawing.Point(288, 29);
            this.pnlPictureBox.Name = "pnlPictureBox";
            this.pnlPictureBox.Size = new System.Drawing.Size(475, 475);
            this.pnlPictureBox.TabIndex = 526;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(425, 425);
            this.pictureBox.TabIndex = 515;
            this.pictureBox.TabStop = false;
            // 
            // btnCopyImage
            // 
            this.btnCopyImage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyImage.ImageOptions.Image")));
            this.btnCopyImage.Location = new System.Drawing.Point(288, 4);
            this.btnCopyImage.Name = "btnCopyImage";
            this.btnCopyImage.Size = new System.Drawing.Size(24, 24);
            this.btnCopyImage.TabIndex = 521;
            this.btnCopyImage.ToolTip = "Copy to clipboard";
            this.btnCopyImage.Click += new System.EventHandler(this.CopyImage_Click);
            // 
            // btnAddConductor
            // 
            this.btnAddConductor.Location = new System.Drawing.Point(163, 504);
            this.btnAddConductor.Name = "btnAddConductor";
            this.btnAddConductor.Size = new System.Drawing.Size(80, 23);
            this.btnAddConductor.TabIndex = 516;
            this.btnAddConductor.Text = "Accept";
            this.btnAddConductor.Click += new System.EventHandler(this.btnAddConductor_Click);
            // 
            // cmbMaterialBindingSource1
            // 
            this.cmbMaterialBindingSource1.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // cmbMaterialBindingSource0
            // 
            this.cmbMaterialBindingSource0.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // conductorTypesBindingSource
            // 
            this.conductorTypesBindingSource.DataSource = typeof(ConductorTypeItem);
            // 
            // EK
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Appearance.Options.UseBackColor = true;
            this.ClientSize = new System.Drawing.Size(784, 541);
            this.Controls.Add(this.pnlMain);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 581);
            this.MinimumSize = new System.Drawing.Size(786, 573);
            this.Name = "LibConductorEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conductor editor";
            this.Load += new System.EventHandler(this.EK_Load);
            this.Enter += new System.EventHandler(this.EK_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNameOfferedConductors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrientatorConductorsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxOutSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCoverThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxConductorAnimation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConductor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOutSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorOutSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorCoverThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoverThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorInsulationThick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorConductorsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConductorsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientatorMaterialConductors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            this.pnlPictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterialBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterialBindingSource0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorTypesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
