using UnitType = A.EJ;

namespace A
{
	partial class ProjectInfoForm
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInfoForm));
			this.dataBindingRecord = new System.Windows.Forms.BindingSource(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
			this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cusPictureBox = new System.Windows.Forms.PictureBox();
			this.desPictureBox = new System.Windows.Forms.PictureBox();
			this.planButton = new DevExpress.XtraEditors.SimpleButton();
			this.btnGetName = new DevExpress.XtraEditors.SimpleButton();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabProject = new DevExpress.XtraTab.XtraTabPage();
			this.lblProjectType = new DevExpress.XtraEditors.LabelControl();
			this.cboProjectType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEditProject = new DevExpress.XtraEditors.DateEdit();
			this.memoDescription = new DevExpress.XtraEditors.MemoEdit();
			this.lblDate = new DevExpress.XtraEditors.LabelControl();
			this.xgspQTBrandName = new DevExpress.XtraEditors.TextEdit();
			this.xgspQProjectName = new DevExpress.XtraEditors.TextEdit();
			this.lblQTBrandName = new DevExpress.XtraEditors.LabelControl();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.lblQProjectName = new DevExpress.XtraEditors.LabelControl();
			this.tabCustomer = new DevExpress.XtraTab.XtraTabPage();
			this.lblProjectName2 = new DevExpress.XtraEditors.LabelControl();
			this.lblCusLogo = new DevExpress.XtraEditors.LabelControl();
			this.cusLogoTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.cusCountryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cusCityTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.cusAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblCusAddress = new DevExpress.XtraEditors.LabelControl();
			this.cusNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblCusLogoFile = new DevExpress.XtraEditors.LabelControl();
			this.lblCusName = new DevExpress.XtraEditors.LabelControl();
			this.tabDesigner = new DevExpress.XtraTab.XtraTabPage();
			this.lblProjectNameCommon = new DevExpress.XtraEditors.LabelControl();
			this.lblDesLogo = new DevExpress.XtraEditors.LabelControl();
			this.desLogoTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.desContactTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblDesContact = new DevExpress.XtraEditors.LabelControl();
			this.desCountryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.desCityTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.desAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblDesAddress = new DevExpress.XtraEditors.LabelControl();
			this.desNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblDesLogoFile = new DevExpress.XtraEditors.LabelControl();
			this.lblDesName = new DevExpress.XtraEditors.LabelControl();
			this.tabSite = new DevExpress.XtraTab.XtraTabPage();
			this.uucTranslationY = new UnitEdit();
			this.uucTranslationX = new UnitEdit();
			this.lblTranslation = new DevExpress.XtraEditors.LabelControl();
			this.xgspProjectNameView = new DevExpress.XtraEditors.TextEdit();
			this.lblProjectNameView = new DevExpress.XtraEditors.LabelControl();
			this.xgspBrandNameView = new DevExpress.XtraEditors.TextEdit();
			this.lblBrandName = new DevExpress.XtraEditors.LabelControl();
			this.lblSystemTitle = new DevExpress.XtraEditors.LabelControl();
			this.lblNote = new DevExpress.XtraEditors.LabelControl();
			this.siteAltitudeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.siteLongitudeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.siteLatitudeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblSiteAltitude = new DevExpress.XtraEditors.LabelControl();
			this.lblSiteLongitude = new DevExpress.XtraEditors.LabelControl();
			this.lblSiteLatitude = new DevExpress.XtraEditors.LabelControl();
			this.lblSiteTitle = new DevExpress.XtraEditors.LabelControl();
			this.lblProjectName = new DevExpress.XtraEditors.LabelControl();
			this.siteCountryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.siteCityTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.siteNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lblSiteName = new DevExpress.XtraEditors.LabelControl();
			this.scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
			this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
			this.setDataButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dataBindingRecord)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cusPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.desPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabProject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboProjectType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditProject.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditProject.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspQTBrandName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspQProjectName.Properties)).BeginInit();
			this.tabCustomer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cusLogoTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cusCountryComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cusCityTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cusAddressTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cusNameTextEdit.Properties)).BeginInit();
			this.tabDesigner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.desLogoTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.desContactTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.desCountryComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.desCityTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.desAddressTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.desNameTextEdit.Properties)).BeginInit();
			this.tabSite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uucTranslationY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uucTranslationX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspProjectNameView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspBrandNameView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteAltitudeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteLongitudeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteLatitudeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteCountryComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteCityTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteNameTextEdit.Properties)).BeginInit();
			this.scrollableControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataBindingRecord
			// 
			this.dataBindingRecord.DataSource = typeof(XGSLabData.db.ProjectInfo);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// textEdit1
			// 
			this.textEdit1.Location = new System.Drawing.Point(75, 111);
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Size = new System.Drawing.Size(451, 20);
			this.textEdit1.TabIndex = 8;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(6, 296);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(197, 13);
			this.labelControl1.TabIndex = 9;
			this.labelControl1.Text = "";
			// 
			// textEdit2
			// 
			this.textEdit2.Location = new System.Drawing.Point(75, 56);
			this.textEdit2.Name = "textEdit2";
			this.textEdit2.Size = new System.Drawing.Size(451, 20);
			this.textEdit2.TabIndex = 7;
			// 
			// textEdit3
			// 
			this.textEdit3.Location = new System.Drawing.Point(75, 18);
			this.textEdit3.Name = "textEdit3";
			this.textEdit3.Size = new System.Drawing.Size(451, 20);
			this.textEdit3.TabIndex = 6;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(6, 111);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(35, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(6, 59);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(63, 13);
			this.labelControl3.TabIndex = 3;
			this.labelControl3.Text = "";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(6, 18);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(38, 13);
			this.labelControl4.TabIndex = 1;
			this.labelControl4.Text = "";
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "";
			this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
			// 
			// toolTip
			// 
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// cusPictureBox
			// 
			this.cusPictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.cusPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.cusPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cusPictureBox.Location = new System.Drawing.Point(510, 24);
			this.cusPictureBox.Name = "cusPictureBox";
			this.cusPictureBox.Size = new System.Drawing.Size(160, 160);
			this.cusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.cusPictureBox.TabIndex = 15;
			this.cusPictureBox.TabStop = false;
			this.toolTip.SetToolTip(this.cusPictureBox, "");
			this.cusPictureBox.DoubleClick += new System.EventHandler(this.cusLogoButton_Click);
			// 
			// desPictureBox
			// 
			this.desPictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.desPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.desPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.desPictureBox.Location = new System.Drawing.Point(510, 24);
			this.desPictureBox.Name = "desPictureBox";
			this.desPictureBox.Size = new System.Drawing.Size(160, 160);
			this.desPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.desPictureBox.TabIndex = 24;
			this.desPictureBox.TabStop = false;
			this.toolTip.SetToolTip(this.desPictureBox, "");
			this.desPictureBox.DoubleClick += new System.EventHandler(this.desLogoButton_Click);
			// 
			// planButton
			// 
			this.planButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("planButton.ImageOptions.Image")));
			this.planButton.ImageOptions.ImageList = this.imageList;
			this.planButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.planButton.Location = new System.Drawing.Point(532, 20);
			this.planButton.Name = "planButton";
			this.planButton.Size = new System.Drawing.Size(26, 23);
			this.planButton.TabIndex = 14;
			this.planButton.ToolTip = "";
			this.planButton.Click += new System.EventHandler(this.planButton_Click);
			// 
			// btnGetName
			// 
			this.btnGetName.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetName.ImageOptions.Image")));
			this.btnGetName.ImageOptions.ImageList = this.imageList;
			this.btnGetName.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnGetName.Location = new System.Drawing.Point(564, 20);
			this.btnGetName.Name = "btnGetName";
			this.btnGetName.Size = new System.Drawing.Size(26, 23);
			this.btnGetName.TabIndex = 19;
			this.btnGetName.ToolTip = "";
			this.btnGetName.Click += new System.EventHandler(this.btnGetName_Click);
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.MaximumSize = new System.Drawing.Size(718, 327);
			this.tabControl.MinimumSize = new System.Drawing.Size(688, 304);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabProject;
			this.tabControl.Size = new System.Drawing.Size(718, 327);
			this.tabControl.TabIndex = 1;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tabProject,
			this.tabCustomer,
			this.tabDesigner,
			this.tabSite});
			// 
			// tabProject
			// 
			this.tabProject.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			this.tabProject.Appearance.PageClient.Options.UseBackColor = true;
			this.tabProject.Controls.Add(this.btnGetName);
			this.tabProject.Controls.Add(this.lblProjectType);
			this.tabProject.Controls.Add(this.cboProjectType);
			this.tabProject.Controls.Add(this.dateEditProject);
			this.tabProject.Controls.Add(this.memoDescription);
			this.tabProject.Controls.Add(this.planButton);
			this.tabProject.Controls.Add(this.lblDate);
			this.tabProject.Controls.Add(this.xgspQTBrandName);
			this.tabProject.Controls.Add(this.xgspQProjectName);
			this.tabProject.Controls.Add(this.lblQTBrandName);
			this.tabProject.Controls.Add(this.lblDescription);
			this.tabProject.Controls.Add(this.lblQProjectName);
			this.tabProject.MaximumSize = new System.Drawing.Size(718, 327);
			this.tabProject.Name = "tabProject";
			this.tabProject.Padding = new System.Windows.Forms.Padding(3);
			this.tabProject.Size = new System.Drawing.Size(712, 299);
			this.tabProject.Text = "";
			// 
			// lblProjectType
			// 
			this.lblProjectType.Appearance.Options.UseTextOptions = true;
			this.lblProjectType.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblProjectType.AutoEllipsis = true;
			this.lblProjectType.Location = new System.Drawing.Point(9, 202);
			this.lblProjectType.MaximumSize = new System.Drawing.Size(63, 13);
			this.lblProjectType.MinimumSize = new System.Drawing.Size(63, 13);
			this.lblProjectType.Name = "lblProjectType";
			this.lblProjectType.Size = new System.Drawing.Size(63, 13);
			this.lblProjectType.TabIndex = 18;
			this.lblProjectType.Text = "";
			this.lblProjectType.Visible = false;
			// 
			// cboProjectType
			// 
			this.cboProjectType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataBindingRecord, "ProjectType", true));
			this.cboProjectType.Location = new System.Drawing.Point(75, 199);
			this.cboProjectType.Name = "cboProjectType";
			this.cboProjectType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cboProjectType.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboProjectType.Properties.Appearance.Options.UseBackColor = true;
			this.cboProjectType.Properties.Appearance.Options.UseForeColor = true;
			this.cboProjectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboProjectType.Size = new System.Drawing.Size(120, 20);
			this.cboProjectType.TabIndex = 17;
			this.cboProjectType.Visible = false;
			// 
			// dateEditProject
			// 
			this.dateEditProject.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "ProjectDate", true));
			this.dateEditProject.EditValue = null;
			this.dateEditProject.Location = new System.Drawing.Point(75, 173);
			this.dateEditProject.Name = "dateEditProject";
			this.dateEditProject.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.dateEditProject.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dateEditProject.Properties.Appearance.Options.UseBackColor = true;
			this.dateEditProject.Properties.Appearance.Options.UseForeColor = true;
			this.dateEditProject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditProject.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEditProject.Size = new System.Drawing.Size(120, 20);
			this.dateEditProject.TabIndex = 15;
			// 
			// memoDescription
			// 
			this.memoDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "Description", true));
			this.memoDescription.Location = new System.Drawing.Point(75, 49);
			this.memoDescription.Name = "memoDescription";
			this.memoDescription.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.memoDescription.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.memoDescription.Properties.Appearance.Options.UseBackColor = true;
			this.memoDescription.Properties.Appearance.Options.UseForeColor = true;
			this.memoDescription.Size = new System.Drawing.Size(451, 92);
			this.memoDescription.TabIndex = 7;
			// 
			// lblDate
			// 
			this.lblDate.Appearance.Options.UseTextOptions = true;
			this.lblDate.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblDate.AutoEllipsis = true;
			this.lblDate.Location = new System.Drawing.Point(9, 176);
			this.lblDate.MaximumSize = new System.Drawing.Size(63, 13);
			this.lblDate.MinimumSize = new System.Drawing.Size(63, 13);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(63, 13);
			this.lblDate.TabIndex = 10;
			this.lblDate.Text = "";
			// 
			// xgspQTBrandName
			// 
			this.xgspQTBrandName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "BrandName", true));
			this.xgspQTBrandName.Location = new System.Drawing.Point(75, 147);
			this.xgspQTBrandName.Name = "xgspQTBrandName";
			this.xgspQTBrandName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.xgspQTBrandName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xgspQTBrandName.Properties.Appearance.Options.UseBackColor = true;
			this.xgspQTBrandName.Properties.Appearance.Options.UseForeColor = true;
			this.xgspQTBrandName.Size = new System.Drawing.Size(451, 20);
			this.xgspQTBrandName.TabIndex = 8;
			this.xgspQTBrandName.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.repository_InvalidValue);
			this.xgspQTBrandName.Validating += new System.ComponentModel.CancelEventHandler(this.QTBrandName_Validating);
			// 
			// xgspQProjectName
			// 
			this.xgspQProjectName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "ProjectName", true));
			this.xgspQProjectName.Location = new System.Drawing.Point(75, 22);
			this.xgspQProjectName.Name = "xgspQProjectName";
			this.xgspQProjectName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.xgspQProjectName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xgspQProjectName.Properties.Appearance.Options.UseBackColor = true;
			this.xgspQProjectName.Properties.Appearance.Options.UseForeColor = true;
			this.xgspQProjectName.Size = new System.Drawing.Size(451, 20);
			this.xgspQProjectName.TabIndex = 6;
			this.xgspQProjectName.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.BrandName_InvalidValue);
			this.xgspQProjectName.Validating += new System.ComponentModel.CancelEventHandler(this.ProjectName_Validating);
			// 
			// lblQTBrandName
			// 
			this.lblQTBrandName.Appearance.Options.UseTextOptions = true;
			this.lblQTBrandName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblQTBrandName.AutoEllipsis = true;
			this.lblQTBrandName.Location = new System.Drawing.Point(9, 150);
			this.lblQTBrandName.MaximumSize = new System.Drawing.Size(63, 13);
			this.lblQTBrandName.MinimumSize = new System.Drawing.Size(63, 13);
			this.lblQTBrandName.Name = "lblQTBrandName";
			this.lblQTBrandName.Size = new System.Drawing.Size(63, 13);
			this.lblQTBrandName.TabIndex = 5;
			this.lblQTBrandName.Text = "";
			// 
			// lblDescription
			// 
			this.lblDescription.Appearance.Options.UseTextOptions = true;
			this.lblDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblDescription.AutoEllipsis = true;
			this.lblDescription.Location = new System.Drawing.Point(9, 54);
			this.lblDescription.MaximumSize = new System.Drawing.Size(63, 13);
			this.lblDescription.MinimumSize = new System.Drawing.Size(63, 13);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(63, 13);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "";
			// 
			// lblQProjectName
			// 
			this.lblQProjectName.Appearance.Options.UseTextOptions = true;
			this.lblQProjectName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblQProjectName.AutoEllipsis = true;
			this.lblQProjectName.Location = new System.Drawing.Point(9, 25);
			this.lblQProjectName.MaximumSize = new System.Drawing.Size(63, 13);
			this.lblQProjectName.MinimumSize = new System.Drawing.Size(63, 13);
			this.lblQProjectName.Name = "lblQProjectName";
			this.lblQProjectName.Size = new System.Drawing.Size(63, 13);
			this.lblQProjectName.TabIndex = 1;
			this.lblQProjectName.Text = "";
			// 
			// tabCustomer
			// 
			this.tabCustomer.Controls.Add(this.lblProjectName2);
			this.tabCustomer.Controls.Add(this.lblCusLogo);
			this.tabCustomer.Controls.Add(this.cusLogoTextEdit);
			this.tabCustomer.Controls.Add(this.cusCountryComboBox);
			this.tabCustomer.Controls.Add(this.cusCityTextEdit);
			this.tabCustomer.Controls.Add(this.cusAddressTextEdit);
			this.tabCustomer.Controls.Add(this.lblCusAddress);
			this.tabCustomer.Controls.Add(this.cusPictureBox);
			this.tabCustomer.Controls.Add(this.cusNameTextEdit);
			this.tabCustomer.Controls.Add(this.lblCusLogoFile);
			this.tabCustomer.Controls.Add(this.lblCusName);
			this.tabCustomer.MaximumSize = new System.Drawing.Size(718, 327);
			this.tabCustomer.Name = "tabCustomer";
			this.tabCustomer.Padding = new System.Windows.Forms.Padding(3);
			this.tabCustomer.Size = new System.Drawing.Size(712, 299);
			this.tabCustomer.Text = "";
			// 
			// lblProjectName2
			// 
			this.lblProjectName2.Appearance.Options.UseTextOptions = true;
			this.lblProjectName2.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblProjectName2.AutoEllipsis = true;
			this.lblProjectName2.Location = new System.Drawing.Point(6, 104);
			this.lblProjectName2.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblProjectName2.MinimumSize = new System.Drawing.Size(60, 13);
			this.lblProjectName2.Name = "lblProjectName2";
			this.lblProjectName2.Size = new System.Drawing.Size(60, 13);
			this.lblProjectName2.TabIndex = 32;
			this.lblProjectName2.Text = "";
			// 
			// lblCusLogo
			// 
			this.lblCusLogo.Location = new System.Drawing.Point(510, 5);
			this.lblCusLogo.Name = "lblCusLogo";
			this.lblCusLogo.Size = new System.Drawing.Size(112, 13);
			this.lblCusLogo.TabIndex = 31;
			this.lblCusLogo.Text = "";
			// 
			// cusLogoTextEdit
			// 
			this.cusLogoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "CusLogo", true));
			this.cusLogoTextEdit.Location = new System.Drawing.Point(75, 48);
			this.cusLogoTextEdit.Name = "cusLogoTextEdit";
			this.cusLogoTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cusLogoTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cusLogoTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.cusLogoTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.cusLogoTextEdit.Size = new System.Drawing.Size(429, 20);
			this.cusLogoTextEdit.TabIndex = 13;
			// 
			// cusCountryComboBox
			// 
			this.cusCountryComboBox.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "CusCountry", true));
			this.cusCountryComboBox.Location = new System.Drawing.Point(339, 100);
			this.cusCountryComboBox.Name = "cusCountryComboBox";
			this.cusCountryComboBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cusCountryComboBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cusCountryComboBox.Properties.Appearance.Options.UseBackColor = true;
			this.cusCountryComboBox.Properties.Appearance.Options.UseForeColor = true;
			this.cusCountryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cusCountryComboBox.Size = new System.Drawing.Size(165, 20);
			this.cusCountryComboBox.TabIndex = 16;
			// 
			// cusCityTextEdit
			// 
			this.cusCityTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "CusCity", true));
			this.cusCityTextEdit.Location = new System.Drawing.Point(75, 101);
			this.cusCityTextEdit.Name = "cusCityTextEdit";
			this.cusCityTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cusCityTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cusCityTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.cusCityTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.cusCityTextEdit.Size = new System.Drawing.Size(247, 20);
			this.cusCityTextEdit.TabIndex = 15;
			// 
			// cusAddressTextEdit
			// 
			this.cusAddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "CusAddress", true));
			this.cusAddressTextEdit.Location = new System.Drawing.Point(75, 74);
			this.cusAddressTextEdit.Name = "cusAddressTextEdit";
			this.cusAddressTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cusAddressTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cusAddressTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.cusAddressTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.cusAddressTextEdit.Size = new System.Drawing.Size(429, 20);
			this.cusAddressTextEdit.TabIndex = 14;
			// 
			// lblCusAddress
			// 
			this.lblCusAddress.Appearance.Options.UseTextOptions = true;
			this.lblCusAddress.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblCusAddress.AutoEllipsis = true;
			this.lblCusAddress.Location = new System.Drawing.Point(6, 77);
			this.lblCusAddress.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblCusAddress.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblCusAddress.Name = "lblCusAddress";
			this.lblCusAddress.Size = new System.Drawing.Size(65, 13);
			this.lblCusAddress.TabIndex = 16;
			this.lblCusAddress.Text = "";
			// 
			// cusNameTextEdit
			// 
			this.cusNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "CusName", true));
			this.cusNameTextEdit.Location = new System.Drawing.Point(75, 22);
			this.cusNameTextEdit.Name = "cusNameTextEdit";
			this.cusNameTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cusNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cusNameTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.cusNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.cusNameTextEdit.Size = new System.Drawing.Size(429, 20);
			this.cusNameTextEdit.TabIndex = 12;
			// 
			// lblCusLogoFile
			// 
			this.lblCusLogoFile.Appearance.Options.UseTextOptions = true;
			this.lblCusLogoFile.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblCusLogoFile.AutoEllipsis = true;
			this.lblCusLogoFile.Location = new System.Drawing.Point(6, 51);
			this.lblCusLogoFile.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblCusLogoFile.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblCusLogoFile.Name = "lblCusLogoFile";
			this.lblCusLogoFile.Size = new System.Drawing.Size(65, 13);
			this.lblCusLogoFile.TabIndex = 10;
			this.lblCusLogoFile.Text = "";
			// 
			// lblCusName
			// 
			this.lblCusName.Appearance.Options.UseTextOptions = true;
			this.lblCusName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblCusName.AutoEllipsis = true;
			this.lblCusName.Location = new System.Drawing.Point(6, 25);
			this.lblCusName.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblCusName.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblCusName.Name = "lblCusName";
			this.lblCusName.Size = new System.Drawing.Size(65, 13);
			this.lblCusName.TabIndex = 9;
			this.lblCusName.Text = "";
			// 
			// tabDesigner
			// 
			this.tabDesigner.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			this.tabDesigner.Appearance.PageClient.Options.UseBackColor = true;
			this.tabDesigner.Controls.Add(this.lblProjectNameCommon);
			this.tabDesigner.Controls.Add(this.lblDesLogo);
			this.tabDesigner.Controls.Add(this.desLogoTextEdit);
			this.tabDesigner.Controls.Add(this.desContactTextEdit);
			this.tabDesigner.Controls.Add(this.lblDesContact);
			this.tabDesigner.Controls.Add(this.desCountryComboBox);
			this.tabDesigner.Controls.Add(this.desCityTextEdit);
			this.tabDesigner.Controls.Add(this.desAddressTextEdit);
			this.tabDesigner.Controls.Add(this.lblDesAddress);
			this.tabDesigner.Controls.Add(this.desPictureBox);
			this.tabDesigner.Controls.Add(this.desNameTextEdit);
			this.tabDesigner.Controls.Add(this.lblDesLogoFile);
			this.tabDesigner.Controls.Add(this.lblDesName);
			this.tabDesigner.Name = "tabDesigner";
			this.tabDesigner.Padding = new System.Windows.Forms.Padding(3);
			this.tabDesigner.Size = new System.Drawing.Size(712, 299);
			this.tabDesigner.Text = "";
			// 
			// lblProjectNameCommon
			// 
			this.lblProjectNameCommon.Appearance.Options.UseTextOptions = true;
			this.lblProjectNameCommon.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblProjectNameCommon.AutoEllipsis = true;
			this.lblProjectNameCommon.Location = new System.Drawing.Point(6, 103);
			this.lblProjectNameCommon.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblProjectNameCommon.MinimumSize = new System.Drawing.Size(60, 13);
			this.lblProjectNameCommon.Name = "lblProjectNameCommon";
			this.lblProjectNameCommon.Size = new System.Drawing.Size(60, 13);
			this.lblProjectNameCommon.TabIndex = 31;
			this.lblProjectNameCommon.Text = "";
			// 
			// lblDesLogo
			// 
			this.lblDesLogo.Location = new System.Drawing.Point(510, 5);
			this.lblDesLogo.Name = "lblDesLogo";
			this.lblDesLogo.Size = new System.Drawing.Size(108, 13);
			this.lblDesLogo.TabIndex = 30;
			this.lblDesLogo.Text = "";
			// 
			// desLogoTextEdit
			// 
			this.desLogoTextEdit.CausesValidation = false;
			this.desLogoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "DesLogo", true));
			this.desLogoTextEdit.Location = new System.Drawing.Point(75, 48);
			this.desLogoTextEdit.Name = "desLogoTextEdit";
			this.desLogoTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.desLogoTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.desLogoTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.desLogoTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.desLogoTextEdit.Size = new System.Drawing.Size(429, 20);
			this.desLogoTextEdit.TabIndex = 24;
			// 
			// desContactTextEdit
			// 
			this.desContactTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "DesContact", true));
			this.desContactTextEdit.Location = new System.Drawing.Point(75, 127);
			this.desContactTextEdit.Name = "desContactTextEdit";
			this.desContactTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.desContactTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.desContactTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.desContactTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.desContactTextEdit.Size = new System.Drawing.Size(429, 20);
			this.desContactTextEdit.TabIndex = 28;
			// 
			// lblDesContact
			// 
			this.lblDesContact.Appearance.Options.UseTextOptions = true;
			this.lblDesContact.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblDesContact.AutoEllipsis = true;
			this.lblDesContact.Location = new System.Drawing.Point(6, 127);
			this.lblDesContact.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblDesContact.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblDesContact.Name = "lblDesContact";
			this.lblDesContact.Size = new System.Drawing.Size(65, 13);
			this.lblDesContact.TabIndex = 29;
			this.lblDesContact.Text = "";
			// 
			// desCountryComboBox
			// 
			this.desCountryComboBox.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "DesCountry", true));
			this.desCountryComboBox.Location = new System.Drawing.Point(339, 100);
			this.desCountryComboBox.Name = "desCountryComboBox";
			this.desCountryComboBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.desCountryComboBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.desCountryComboBox.Properties.Appearance.Options.UseBackColor = true;
			this.desCountryComboBox.Properties.Appearance.Options.UseForeColor = true;
			this.desCountryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.desCountryComboBox.Size = new System.Drawing.Size(165, 20);
			this.desCountryComboBox.TabIndex = 27;
			// 
			// desCityTextEdit
			// 
			this.desCityTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "DesCity", true));
			this.desCityTextEdit.Location = new System.Drawing.Point(75, 101);
			this.desCityTextEdit.Name = "desCityTextEdit";
			this.desCityTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.desCityTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.desCityTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.desCityTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.desCityTextEdit.Size = new System.Drawing.Size(247, 20);
			this.desCityTextEdit.TabIndex = 26;
			// 
			// desAddressTextEdit
			// 
			this.desAddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "DesAddress", true));
			this.desAddressTextEdit.Location = new System.Drawing.Point(75, 74);
			this.desAddressTextEdit.Name = "desAddressTextEdit";
			this.desAddressTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.desAddressTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.desAddressTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.desAddressTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.desAddressTextEdit.Size = new System.Drawing.Size(429, 20);
			this.desAddressTextEdit.TabIndex = 25;
			// 
			// lblDesAddress
			// 
			this.lblDesAddress.Appearance.Options.UseTextOptions = true;
			this.lblDesAddress.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblDesAddress.AutoEllipsis = true;
			this.lblDesAddress.Location = new System.Drawing.Point(6, 77);
			this.lblDesAddress.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblDesAddress.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblDesAddress.Name = "lblDesAddress";
			this.lblDesAddress.Size = new System.Drawing.Size(65, 13);
			this.lblDesAddress.TabIndex = 25;
			this.lblDesAddress.Text = "";
			// 
			// desNameTextEdit
			// 
			this.desNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "DesName", true));
			this.desNameTextEdit.Location = new System.Drawing.Point(75, 22);
			this.desNameTextEdit.Name = "desNameTextEdit";
			this.desNameTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.desNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.desNameTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.desNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.desNameTextEdit.Size = new System.Drawing.Size(429, 20);
			this.desNameTextEdit.TabIndex = 23;
			// 
			// lblDesLogoFile
			// 
			this.lblDesLogoFile.Appearance.Options.UseTextOptions = true;
			this.lblDesLogoFile.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblDesLogoFile.AutoEllipsis = true;
			this.lblDesLogoFile.Location = new System.Drawing.Point(6, 51);
			this.lblDesLogoFile.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblDesLogoFile.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblDesLogoFile.Name = "lblDesLogoFile";
			this.lblDesLogoFile.Size = new System.Drawing.Size(65, 13);
			this.lblDesLogoFile.TabIndex = 22;
			this.lblDesLogoFile.Text = "";
			// 
			// lblDesName
			// 
			this.lblDesName.Appearance.Options.UseTextOptions = true;
			this.lblDesName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblDesName.AutoEllipsis = true;
			this.lblDesName.Location = new System.Drawing.Point(6, 25);
			this.lblDesName.MaximumSize = new System.Drawing.Size(65, 13);
			this.lblDesName.MinimumSize = new System.Drawing.Size(65, 13);
			this.lblDesName.Name = "lblDesName";
			this.lblDesName.Size = new System.Drawing.Size(65, 13);
			this.lblDesName.TabIndex = 21;
			this.lblDesName.Text = "";
			// 
			// tabSite
			// 
			this.tabSite.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			this.tabSite.Appearance.PageClient.Options.UseBackColor = true;
			this.tabSite.Controls.Add(this.uucTranslationY);
			this.tabSite.Controls.Add(this.uucTranslationX);
			this.tabSite.Controls.Add(this.lblTranslation);
			this.tabSite.Controls.Add(this.xgspProjectNameView);
			this.tabSite.Controls.Add(this.lblProjectNameView);
			this.tabSite.Controls.Add(this.xgspBrandNameView);
			this.tabSite.Controls.Add(this.lblBrandName);
			this.tabSite.Controls.Add(this.lblSystemTitle);
			this.tabSite.Controls.Add(this.lblNote);
			this.tabSite.Controls.Add(this.siteAltitudeTextEdit);
			this.tabSite.Controls.Add(this.siteLongitudeTextEdit);
			this.tabSite.Controls.Add(this.siteLatitudeTextEdit);
			this.tabSite.Controls.Add(this.lblSiteAltitude);
			this.tabSite.Controls.Add(this.lblSiteLongitude);
			this.tabSite.Controls.Add(this.lblSiteLatitude);
			this.tabSite.Controls.Add(this.lblSiteTitle);
			this.tabSite.Controls.Add(this.lblProjectName);
			this.tabSite.Controls.Add(this.siteCountryComboBox);
			this.tabSite.Controls.Add(this.siteCityTextEdit);
			this.tabSite.Controls.Add(this.siteNameTextEdit);
			this.tabSite.Controls.Add(this.lblSiteName);
			this.tabSite.MaximumSize = new System.Drawing.Size(718, 327);
			this.tabSite.Name = "tabSite";
			this.tabSite.Padding = new System.Windows.Forms.Padding(3);
			this.tabSite.Size = new System.Drawing.Size(712, 299);
			this.tabSite.Text = "";
			// 
			// uucTranslationY
			// 
			this.uucTranslationY.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataBindingRecord, "TranslationY", true));
			this.uucTranslationY.Unit = UnitType.None;
			this.uucTranslationY.Location = new System.Drawing.Point(268, 185);
			this.uucTranslationY.Factor = 1D;
			this.uucTranslationY.Name = "uucTranslationY";
			this.uucTranslationY.ShowUnit = false;
			this.uucTranslationY.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.uucTranslationY.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uucTranslationY.Properties.Appearance.Options.UseBackColor = true;
			this.uucTranslationY.Properties.Appearance.Options.UseForeColor = true;
			this.uucTranslationY.Size = new System.Drawing.Size(113, 20);
			this.uucTranslationY.TabIndex = 29;
			this.uucTranslationY.DoubleValue = 0D;
			this.uucTranslationY.Value = null;
			// 
			// uucTranslationX
			// 
			this.uucTranslationX.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataBindingRecord, "TranslationX", true));
			this.uucTranslationX.Unit = UnitType.None;
			this.uucTranslationX.Location = new System.Drawing.Point(134, 185);
			this.uucTranslationX.Factor = 1D;
			this.uucTranslationX.Name = "uucTranslationX";
			this.uucTranslationX.ShowUnit = false;
			this.uucTranslationX.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.uucTranslationX.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uucTranslationX.Properties.Appearance.Options.UseBackColor = true;
			this.uucTranslationX.Properties.Appearance.Options.UseForeColor = true;
			this.uucTranslationX.Size = new System.Drawing.Size(115, 20);
			this.uucTranslationX.TabIndex = 28;
			this.uucTranslationX.DoubleValue = 0D;
			this.uucTranslationX.Value = null;
			// 
			// lblTranslation
			// 
			this.lblTranslation.Appearance.Options.UseTextOptions = true;
			this.lblTranslation.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblTranslation.AutoEllipsis = true;
			this.lblTranslation.Location = new System.Drawing.Point(6, 188);
			this.lblTranslation.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblTranslation.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblTranslation.Name = "lblTranslation";
			this.lblTranslation.Size = new System.Drawing.Size(100, 13);
			this.lblTranslation.TabIndex = 39;
			this.lblTranslation.Text = "";
			// 
			// xgspProjectNameView
			// 
			this.xgspProjectNameView.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "ProjectCode", true));
			this.xgspProjectNameView.Location = new System.Drawing.Point(134, 272);
			this.xgspProjectNameView.Name = "xgspProjectNameView";
			this.xgspProjectNameView.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.xgspProjectNameView.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xgspProjectNameView.Properties.Appearance.Options.UseBackColor = true;
			this.xgspProjectNameView.Properties.Appearance.Options.UseForeColor = true;
			this.xgspProjectNameView.Properties.ReadOnly = true;
			this.xgspProjectNameView.Size = new System.Drawing.Size(247, 20);
			this.xgspProjectNameView.TabIndex = 31;
			// 
			// lblProjectNameView
			// 
			this.lblProjectNameView.Appearance.Options.UseTextOptions = true;
			this.lblProjectNameView.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblProjectNameView.AutoEllipsis = true;
			this.lblProjectNameView.Location = new System.Drawing.Point(6, 275);
			this.lblProjectNameView.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblProjectNameView.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblProjectNameView.Name = "lblProjectNameView";
			this.lblProjectNameView.Size = new System.Drawing.Size(100, 13);
			this.lblProjectNameView.TabIndex = 37;
			this.lblProjectNameView.Text = "";
			// 
			// xgspBrandNameView
			// 
			this.xgspBrandNameView.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "BrandCode", true));
			this.xgspBrandNameView.Location = new System.Drawing.Point(134, 246);
			this.xgspBrandNameView.Name = "xgspBrandNameView";
			this.xgspBrandNameView.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.xgspBrandNameView.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xgspBrandNameView.Properties.Appearance.Options.UseBackColor = true;
			this.xgspBrandNameView.Properties.Appearance.Options.UseForeColor = true;
			this.xgspBrandNameView.Properties.ReadOnly = true;
			this.xgspBrandNameView.Size = new System.Drawing.Size(247, 20);
			this.xgspBrandNameView.TabIndex = 30;
			// 
			// lblBrandName
			// 
			this.lblBrandName.Appearance.Options.UseTextOptions = true;
			this.lblBrandName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblBrandName.AutoEllipsis = true;
			this.lblBrandName.Location = new System.Drawing.Point(6, 249);
			this.lblBrandName.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblBrandName.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblBrandName.Name = "lblBrandName";
			this.lblBrandName.Size = new System.Drawing.Size(100, 13);
			this.lblBrandName.TabIndex = 35;
			this.lblBrandName.Text = "";
			// 
			// lblSystemTitle
			// 
			this.lblSystemTitle.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSystemTitle.Appearance.Options.UseFont = true;
			this.lblSystemTitle.Appearance.Options.UseTextOptions = true;
			this.lblSystemTitle.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSystemTitle.AutoEllipsis = true;
			this.lblSystemTitle.Location = new System.Drawing.Point(6, 223);
			this.lblSystemTitle.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblSystemTitle.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblSystemTitle.Name = "lblSystemTitle";
			this.lblSystemTitle.Size = new System.Drawing.Size(100, 13);
			this.lblSystemTitle.TabIndex = 34;
			this.lblSystemTitle.Text = "";
			// 
			// lblNote
			// 
			this.lblNote.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNote.Appearance.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.lblNote.Appearance.Options.UseFont = true;
			this.lblNote.Appearance.Options.UseForeColor = true;
			this.lblNote.Location = new System.Drawing.Point(398, 106);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(140, 70);
			this.lblNote.TabIndex = 33;
			this.lblNote.Text = "";
			// 
			// siteAltitudeTextEdit
			// 
			this.siteAltitudeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "SiteAltitude", true));
			this.siteAltitudeTextEdit.Location = new System.Drawing.Point(134, 159);
			this.siteAltitudeTextEdit.Name = "siteAltitudeTextEdit";
			this.siteAltitudeTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.siteAltitudeTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.siteAltitudeTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.siteAltitudeTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.siteAltitudeTextEdit.Size = new System.Drawing.Size(247, 20);
			this.siteAltitudeTextEdit.TabIndex = 27;
			// 
			// siteLongitudeTextEdit
			// 
			this.siteLongitudeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "SiteLongitude", true));
			this.siteLongitudeTextEdit.Location = new System.Drawing.Point(134, 133);
			this.siteLongitudeTextEdit.Name = "siteLongitudeTextEdit";
			this.siteLongitudeTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.siteLongitudeTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.siteLongitudeTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.siteLongitudeTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.siteLongitudeTextEdit.Size = new System.Drawing.Size(247, 20);
			this.siteLongitudeTextEdit.TabIndex = 26;
			// 
			// siteLatitudeTextEdit
			// 
			this.siteLatitudeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "SiteLatitude", true));
			this.siteLatitudeTextEdit.Location = new System.Drawing.Point(134, 103);
			this.siteLatitudeTextEdit.Name = "siteLatitudeTextEdit";
			this.siteLatitudeTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.siteLatitudeTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.siteLatitudeTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.siteLatitudeTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.siteLatitudeTextEdit.Size = new System.Drawing.Size(247, 20);
			this.siteLatitudeTextEdit.TabIndex = 25;
			// 
			// lblSiteAltitude
			// 
			this.lblSiteAltitude.Appearance.Options.UseTextOptions = true;
			this.lblSiteAltitude.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSiteAltitude.AutoEllipsis = true;
			this.lblSiteAltitude.Location = new System.Drawing.Point(6, 162);
			this.lblSiteAltitude.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblSiteAltitude.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblSiteAltitude.Name = "lblSiteAltitude";
			this.lblSiteAltitude.Size = new System.Drawing.Size(100, 13);
			this.lblSiteAltitude.TabIndex = 29;
			this.lblSiteAltitude.Text = "";
			// 
			// lblSiteLongitude
			// 
			this.lblSiteLongitude.Appearance.Options.UseTextOptions = true;
			this.lblSiteLongitude.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSiteLongitude.AutoEllipsis = true;
			this.lblSiteLongitude.Location = new System.Drawing.Point(6, 134);
			this.lblSiteLongitude.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblSiteLongitude.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblSiteLongitude.Name = "lblSiteLongitude";
			this.lblSiteLongitude.Size = new System.Drawing.Size(100, 13);
			this.lblSiteLongitude.TabIndex = 28;
			this.lblSiteLongitude.Text = "";
			// 
			// lblSiteLatitude
			// 
			this.lblSiteLatitude.Appearance.Options.UseTextOptions = true;
			this.lblSiteLatitude.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSiteLatitude.AutoEllipsis = true;
			this.lblSiteLatitude.Location = new System.Drawing.Point(6, 106);
			this.lblSiteLatitude.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblSiteLatitude.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblSiteLatitude.Name = "lblSiteLatitude";
			this.lblSiteLatitude.Size = new System.Drawing.Size(100, 13);
			this.lblSiteLatitude.TabIndex = 27;
			this.lblSiteLatitude.Text = "";
			// 
			// lblSiteTitle
			// 
			this.lblSiteTitle.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSiteTitle.Appearance.Options.UseFont = true;
			this.lblSiteTitle.Appearance.Options.UseTextOptions = true;
			this.lblSiteTitle.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSiteTitle.AutoEllipsis = true;
			this.lblSiteTitle.Location = new System.Drawing.Point(6, 78);
			this.lblSiteTitle.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblSiteTitle.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblSiteTitle.Name = "lblSiteTitle";
			this.lblSiteTitle.Size = new System.Drawing.Size(100, 13);
			this.lblSiteTitle.TabIndex = 26;
			this.lblSiteTitle.Text = "";
			// 
			// lblProjectName
			// 
			this.lblProjectName.Appearance.Options.UseTextOptions = true;
			this.lblProjectName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblProjectName.AutoEllipsis = true;
			this.lblProjectName.Location = new System.Drawing.Point(6, 50);
			this.lblProjectName.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblProjectName.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(100, 13);
			this.lblProjectName.TabIndex = 25;
			this.lblProjectName.Text = "";
			// 
			// siteCountryComboBox
			// 
			this.siteCountryComboBox.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "SiteCountry", true));
			this.siteCountryComboBox.Location = new System.Drawing.Point(398, 48);
			this.siteCountryComboBox.Name = "siteCountryComboBox";
			this.siteCountryComboBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.siteCountryComboBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.siteCountryComboBox.Properties.Appearance.Options.UseBackColor = true;
			this.siteCountryComboBox.Properties.Appearance.Options.UseForeColor = true;
			this.siteCountryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.siteCountryComboBox.Size = new System.Drawing.Size(187, 20);
			this.siteCountryComboBox.TabIndex = 24;
			// 
			// siteCityTextEdit
			// 
			this.siteCityTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "SiteCity", true));
			this.siteCityTextEdit.Location = new System.Drawing.Point(134, 48);
			this.siteCityTextEdit.Name = "siteCityTextEdit";
			this.siteCityTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.siteCityTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.siteCityTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.siteCityTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.siteCityTextEdit.Size = new System.Drawing.Size(247, 20);
			this.siteCityTextEdit.TabIndex = 23;
			// 
			// siteNameTextEdit
			// 
			this.siteNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dataBindingRecord, "SiteName", true));
			this.siteNameTextEdit.Location = new System.Drawing.Point(134, 18);
			this.siteNameTextEdit.Name = "siteNameTextEdit";
			this.siteNameTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.siteNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.siteNameTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.siteNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.siteNameTextEdit.Size = new System.Drawing.Size(451, 20);
			this.siteNameTextEdit.TabIndex = 22;
			// 
			// lblSiteName
			// 
			this.lblSiteName.Appearance.Options.UseTextOptions = true;
			this.lblSiteName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSiteName.AutoEllipsis = true;
			this.lblSiteName.Location = new System.Drawing.Point(6, 22);
			this.lblSiteName.MaximumSize = new System.Drawing.Size(100, 13);
			this.lblSiteName.MinimumSize = new System.Drawing.Size(100, 13);
			this.lblSiteName.Name = "lblSiteName";
			this.lblSiteName.Size = new System.Drawing.Size(100, 13);
			this.lblSiteName.TabIndex = 21;
			this.lblSiteName.Text = "";
			// 
			// scrollableControl
			// 
			this.scrollableControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.scrollableControl.Appearance.Options.UseBackColor = true;
			this.scrollableControl.AutoScrollMinSize = new System.Drawing.Size(711, 327);
			this.scrollableControl.Controls.Add(this.tabControl);
			this.scrollableControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.scrollableControl.Location = new System.Drawing.Point(0, 0);
			this.scrollableControl.Name = "scrollableControl";
			this.scrollableControl.Size = new System.Drawing.Size(748, 336);
			this.scrollableControl.TabIndex = 4;
			// 
			// bottomPanel
			// 
			this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.bottomPanel.Controls.Add(this.setDataButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomPanel.Location = new System.Drawing.Point(0, 336);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(748, 56);
			this.bottomPanel.TabIndex = 5;
			// 
			// setDataButton
			// 
			this.setDataButton.Location = new System.Drawing.Point(10, 6);
			this.setDataButton.MaximumSize = new System.Drawing.Size(70, 24);
			this.setDataButton.MinimumSize = new System.Drawing.Size(70, 24);
			this.setDataButton.Name = "setDataButton";
			this.setDataButton.Size = new System.Drawing.Size(70, 24);
			this.setDataButton.TabIndex = 3;
			this.setDataButton.Text = "";
			this.setDataButton.Click += new System.EventHandler(this.setData_Click);
			// 
			// ProjectInfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(748, 392);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.scrollableControl);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WAN.IconOptions.Icon")));
			this.Name = "WAN";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += new System.EventHandler(this.FormStudy_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataBindingRecord)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cusPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.desPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabProject.ResumeLayout(false);
			this.tabProject.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboProjectType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditProject.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditProject.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspQTBrandName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspQProjectName.Properties)).EndInit();
			this.tabCustomer.ResumeLayout(false);
			this.tabCustomer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cusLogoTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cusCountryComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cusCityTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cusAddressTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cusNameTextEdit.Properties)).EndInit();
			this.tabDesigner.ResumeLayout(false);
			this.tabDesigner.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.desLogoTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.desContactTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.desCountryComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.desCityTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.desAddressTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.desNameTextEdit.Properties)).EndInit();
			this.tabSite.ResumeLayout(false);
			this.tabSite.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uucTranslationY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uucTranslationX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspProjectNameView.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xgspBrandNameView.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteAltitudeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteLongitudeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteLatitudeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteCountryComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteCityTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteNameTextEdit.Properties)).EndInit();
			this.scrollableControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.TextEdit textEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEdit2;
		private DevExpress.XtraEditors.TextEdit textEdit3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.BindingSource dataBindingRecord;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabProject;
		private DevExpress.XtraEditors.DateEdit dateEditProject;
		private DevExpress.XtraEditors.MemoEdit memoDescription;
		private DevExpress.XtraEditors.SimpleButton planButton;
		private DevExpress.XtraEditors.LabelControl lblDate;
		private DevExpress.XtraEditors.TextEdit xgspQTBrandName;
		private DevExpress.XtraEditors.TextEdit xgspQProjectName;
		private DevExpress.XtraEditors.LabelControl lblQTBrandName;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.LabelControl lblQProjectName;
		private DevExpress.XtraTab.XtraTabPage tabCustomer;
		private DevExpress.XtraEditors.LabelControl lblCusLogo;
		private DevExpress.XtraEditors.TextEdit cusLogoTextEdit;
		private DevExpress.XtraEditors.ComboBoxEdit cusCountryComboBox;
		private DevExpress.XtraEditors.TextEdit cusCityTextEdit;
		private DevExpress.XtraEditors.TextEdit cusAddressTextEdit;
		private DevExpress.XtraEditors.LabelControl lblCusAddress;
		private System.Windows.Forms.PictureBox cusPictureBox;
		private DevExpress.XtraEditors.TextEdit cusNameTextEdit;
		private DevExpress.XtraEditors.LabelControl lblCusLogoFile;
		private DevExpress.XtraEditors.LabelControl lblCusName;
		private DevExpress.XtraTab.XtraTabPage tabDesigner;
		private DevExpress.XtraEditors.LabelControl lblDesLogo;
		private DevExpress.XtraEditors.TextEdit desLogoTextEdit;
		private DevExpress.XtraEditors.TextEdit desContactTextEdit;
		private DevExpress.XtraEditors.LabelControl lblDesContact;
		private DevExpress.XtraEditors.ComboBoxEdit desCountryComboBox;
		private DevExpress.XtraEditors.TextEdit desCityTextEdit;
		private DevExpress.XtraEditors.TextEdit desAddressTextEdit;
		private DevExpress.XtraEditors.LabelControl lblDesAddress;
		private System.Windows.Forms.PictureBox desPictureBox;
		private DevExpress.XtraEditors.TextEdit desNameTextEdit;
		private DevExpress.XtraEditors.LabelControl lblDesLogoFile;
		private DevExpress.XtraEditors.LabelControl lblDesName;
		private DevExpress.XtraTab.XtraTabPage tabSite;
		private DevExpress.XtraEditors.ComboBoxEdit siteCountryComboBox;
		private DevExpress.XtraEditors.TextEdit siteCityTextEdit;
		private DevExpress.XtraEditors.TextEdit siteNameTextEdit;
		private DevExpress.XtraEditors.LabelControl lblSiteName;
		private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
		private DevExpress.XtraEditors.PanelControl bottomPanel;
		private DevExpress.XtraEditors.SimpleButton setDataButton;
		private DevExpress.XtraEditors.LabelControl lblProjectName;
		private DevExpress.XtraEditors.LabelControl lblProjectType;
		private DevExpress.XtraEditors.ComboBoxEdit cboProjectType;
		private DevExpress.XtraEditors.LabelControl lblProjectName2;
		private DevExpress.XtraEditors.LabelControl lblProjectNameCommon;
		private DevExpress.XtraEditors.TextEdit siteAltitudeTextEdit;
		private DevExpress.XtraEditors.TextEdit siteLongitudeTextEdit;
		private DevExpress.XtraEditors.TextEdit siteLatitudeTextEdit;
		private DevExpress.XtraEditors.LabelControl lblSiteAltitude;
		private DevExpress.XtraEditors.LabelControl lblSiteLongitude;
		private DevExpress.XtraEditors.LabelControl lblSiteLatitude;
		private DevExpress.XtraEditors.LabelControl lblSiteTitle;
		private DevExpress.XtraEditors.LabelControl lblNote;
		private DevExpress.XtraEditors.SimpleButton btnGetName;
		private DevExpress.XtraEditors.TextEdit xgspProjectNameView;
		private DevExpress.XtraEditors.LabelControl lblProjectNameView;
		private DevExpress.XtraEditors.TextEdit xgspBrandNameView;
		private DevExpress.XtraEditors.LabelControl lblBrandName;
		private DevExpress.XtraEditors.LabelControl lblSystemTitle;
		private UnitEdit uucTranslationX;
		private UnitEdit uucTranslationY;
		private DevExpress.XtraEditors.LabelControl lblTranslation;
	}
}
