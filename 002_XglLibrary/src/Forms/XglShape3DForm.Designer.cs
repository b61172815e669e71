namespace XglLibrary.Forms
{
    partial class XglShape3DForm
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglShape3DForm));
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtZ = new DevExpress.XtraEditors.TextEdit();
            this.lblZ = new DevExpress.XtraEditors.LabelControl();
            this.txtY = new DevExpress.XtraEditors.TextEdit();
            this.lblY = new DevExpress.XtraEditors.LabelControl();
            this.txtX = new DevExpress.XtraEditors.TextEdit();
            this.lblX = new DevExpress.XtraEditors.LabelControl();
            this.txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.lblLength = new DevExpress.XtraEditors.LabelControl();
            this.txtDepth = new DevExpress.XtraEditors.TextEdit();
            this.lblWidth = new DevExpress.XtraEditors.LabelControl();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtRadius = new DevExpress.XtraEditors.TextEdit();
            this.lblRadius = new DevExpress.XtraEditors.LabelControl();
            this.lblColor = new DevExpress.XtraEditors.LabelControl();
            this.cmbColor = new DevExpress.XtraEditors.ColorEdit();
            this.grpRefPoint = new DevExpress.XtraEditors.GroupControl();
            this.grpSize = new DevExpress.XtraEditors.GroupControl();
            this.txtX2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtX1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.grpRotation = new DevExpress.XtraEditors.GroupControl();
            this.txtAlpha = new DevExpress.XtraEditors.TextEdit();
            this.lblAlpha = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBeta = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtGamma = new DevExpress.XtraEditors.TextEdit();
            this.grpGeneral = new DevExpress.XtraEditors.GroupControl();
            this.cmbDivision = new DevExpress.XtraEditors.LookUpEdit();
            this.bsDivisions = new System.Windows.Forms.BindingSource(this.components);
            this.cmbParts = new DevExpress.XtraEditors.LookUpEdit();
            this.bsPart = new System.Windows.Forms.BindingSource(this.components);
            this.cmbType = new DevExpress.XtraEditors.LookUpEdit();
            this.bsTyp = new System.Windows.Forms.BindingSource(this.components);
            this.lblSoilPart = new DevExpress.XtraEditors.LabelControl();
            this.chkIsSoilPart = new DevExpress.XtraEditors.CheckEdit();
            this.lblDivision = new DevExpress.XtraEditors.LabelControl();
            this.cmbEdgeColor = new DevExpress.XtraEditors.ColorEdit();
            this.lblEdgeColor = new DevExpress.XtraEditors.LabelControl();
            this.lblParts = new DevExpress.XtraEditors.LabelControl();
            this.lblVisible = new DevExpress.XtraEditors.LabelControl();
            this.chkVisible = new DevExpress.XtraEditors.CheckEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRefPoint)).BeginInit();
            this.grpRefPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSize)).BeginInit();
            this.grpSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtX2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtX1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRotation)).BeginInit();
            this.grpRotation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneral)).BeginInit();
            this.grpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDivision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDivisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbParts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSoilPart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEdgeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(348, 375);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(82, 27);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.BtnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(436, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // txtZ
            // 
            this.txtZ.EditValue = "0";
            this.txtZ.Location = new System.Drawing.Point(145, 78);
            this.txtZ.Name = "txtZ";
            this.txtZ.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtZ.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtZ.Properties.Appearance.Options.UseBackColor = true;
            this.txtZ.Properties.Appearance.Options.UseForeColor = true;
            this.txtZ.Size = new System.Drawing.Size(100, 20);
            this.txtZ.TabIndex = 2;
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(5, 81);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(25, 13);
            this.lblZ.TabIndex = 31;
            this.lblZ.Text = "Z [m]";
            this.lblZ.ToolTip = "Z >0 is underground";
            // 
            // txtY
            // 
            this.txtY.EditValue = "0";
            this.txtY.Location = new System.Drawing.Point(145, 52);
            this.txtY.Name = "txtY";
            this.txtY.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtY.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtY.Properties.Appearance.Options.UseBackColor = true;
            this.txtY.Properties.Appearance.Options.UseForeColor = true;
            this.txtY.Size = new System.Drawing.Size(100, 20);
            this.txtY.TabIndex = 1;
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(5, 55);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(25, 13);
            this.lblY.TabIndex = 29;
            this.lblY.Text = "Y [m]";
            // 
            // txtX
            // 
            this.txtX.EditValue = "0";
            this.txtX.Location = new System.Drawing.Point(145, 26);
            this.txtX.Name = "txtX";
            this.txtX.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtX.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtX.Properties.Appearance.Options.UseBackColor = true;
            this.txtX.Properties.Appearance.Options.UseForeColor = true;
            this.txtX.Size = new System.Drawing.Size(100, 20);
            this.txtX.TabIndex = 0;
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(5, 29);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(25, 13);
            this.lblX.TabIndex = 27;
            this.lblX.Text = "X [m]";
            // 
            // txtWidth
            // 
            this.txtWidth.EditValue = "0";
            this.txtWidth.Location = new System.Drawing.Point(145, 26);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtWidth.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtWidth.Properties.Appearance.Options.UseBackColor = true;
            this.txtWidth.Properties.Appearance.Options.UseForeColor = true;
            this.txtWidth.Size = new System.Drawing.Size(100, 20);
            this.txtWidth.TabIndex = 0;
            this.txtWidth.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtWidth_InvalidValue);
            this.txtWidth.EditValueChanged += new System.EventHandler(this.TxtWidth_EditValueChanged);
            this.txtWidth.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            // 
            // lblLength
            // 
            this.lblLength.Appearance.Options.UseTextOptions = true;
            this.lblLength.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblLength.Location = new System.Drawing.Point(5, 29);
            this.lblLength.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblLength.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(120, 13);
            this.lblLength.TabIndex = 33;
            this.lblLength.Text = "Length [m]";
            // 
            // txtDepth
            // 
            this.txtDepth.EditValue = "0";
            this.txtDepth.Location = new System.Drawing.Point(145, 52);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDepth.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDepth.Properties.Appearance.Options.UseBackColor = true;
            this.txtDepth.Properties.Appearance.Options.UseForeColor = true;
            this.txtDepth.Size = new System.Drawing.Size(100, 20);
            this.txtDepth.TabIndex = 1;
            this.txtDepth.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtDepth_InvalidValue);
            this.txtDepth.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            // 
            // lblWidth
            // 
            this.lblWidth.Appearance.Options.UseTextOptions = true;
            this.lblWidth.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblWidth.Location = new System.Drawing.Point(5, 55);
            this.lblWidth.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblWidth.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(120, 13);
            this.lblWidth.TabIndex = 35;
            this.lblWidth.Text = "Width [m]";
            // 
            // txtHeight
            // 
            this.txtHeight.EditValue = "0";
            this.txtHeight.Location = new System.Drawing.Point(145, 78);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtHeight.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtHeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtHeight.Properties.Appearance.Options.UseForeColor = true;
            this.txtHeight.Size = new System.Drawing.Size(100, 20);
            this.txtHeight.TabIndex = 2;
            this.txtHeight.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtHeight_InvalidValue);
            this.txtHeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            // 
            // lblHeight
            // 
            this.lblHeight.Appearance.Options.UseTextOptions = true;
            this.lblHeight.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblHeight.Location = new System.Drawing.Point(5, 81);
            this.lblHeight.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblHeight.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(120, 13);
            this.lblHeight.TabIndex = 37;
            this.lblHeight.Text = "Height [m]";
            // 
            // txtRadius
            // 
            this.txtRadius.EditValue = "0";
            this.txtRadius.Location = new System.Drawing.Point(145, 156);
            this.txtRadius.Name = "txtRadius";
            this.txtRadius.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtRadius.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRadius.Properties.Appearance.Options.UseBackColor = true;
            this.txtRadius.Properties.Appearance.Options.UseForeColor = true;
            this.txtRadius.Size = new System.Drawing.Size(100, 20);
            this.txtRadius.TabIndex = 5;
            this.txtRadius.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtRadius_InvalidValue);
            this.txtRadius.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            // 
            // lblRadius
            // 
            this.lblRadius.Appearance.Options.UseTextOptions = true;
            this.lblRadius.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblRadius.Location = new System.Drawing.Point(5, 159);
            this.lblRadius.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblRadius.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(120, 13);
            this.lblRadius.TabIndex = 39;
            this.lblRadius.Text = "Radius [m]";
            // 
            // lblColor
            // 
            this.lblColor.Appearance.Options.UseTextOptions = true;
            this.lblColor.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblColor.Location = new System.Drawing.Point(5, 55);
            this.lblColor.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblColor.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(120, 13);
            this.lblColor.TabIndex = 41;
            this.lblColor.Text = "Color";
            // 
            // cmbColor
            // 
            this.cmbColor.EditValue = System.Drawing.Color.Empty;
            this.cmbColor.Location = new System.Drawing.Point(145, 52);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbColor.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbColor.Properties.Appearance.Options.UseBackColor = true;
            this.cmbColor.Properties.Appearance.Options.UseForeColor = true;
            this.cmbColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColor.Size = new System.Drawing.Size(100, 20);
            this.cmbColor.TabIndex = 1;
            // 
            // grpRefPoint
            // 
            this.grpRefPoint.Controls.Add(this.txtX);
            this.grpRefPoint.Controls.Add(this.lblX);
            this.grpRefPoint.Controls.Add(this.lblY);
            this.grpRefPoint.Controls.Add(this.txtY);
            this.grpRefPoint.Controls.Add(this.lblZ);
            this.grpRefPoint.Controls.Add(this.txtZ);
            this.grpRefPoint.Location = new System.Drawing.Point(12, 252);
            this.grpRefPoint.Name = "grpRefPoint";
            this.grpRefPoint.Size = new System.Drawing.Size(250, 107);
            this.grpRefPoint.TabIndex = 1;
            this.grpRefPoint.Text = "Reference Point";
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.txtX2);
            this.grpSize.Controls.Add(this.labelControl8);
            this.grpSize.Controls.Add(this.txtX1);
            this.grpSize.Controls.Add(this.labelControl6);
            this.grpSize.Controls.Add(this.txtWidth);
            this.grpSize.Controls.Add(this.lblLength);
            this.grpSize.Controls.Add(this.lblWidth);
            this.grpSize.Controls.Add(this.txtDepth);
            this.grpSize.Controls.Add(this.txtRadius);
            this.grpSize.Controls.Add(this.lblHeight);
            this.grpSize.Controls.Add(this.lblRadius);
            this.grpSize.Controls.Add(this.txtHeight);
            this.grpSize.Location = new System.Drawing.Point(268, 7);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(250, 239);
            this.grpSize.TabIndex = 2;
            this.grpSize.Text = "Dimensions";
            // 
            // txtX2
            // 
            this.txtX2.EditValue = "0";
            this.txtX2.Location = new System.Drawing.Point(145, 130);
            this.txtX2.Name = "txtX2";
            this.txtX2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtX2.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtX2.Properties.Appearance.Options.UseBackColor = true;
            this.txtX2.Properties.Appearance.Options.UseForeColor = true;
            this.txtX2.Size = new System.Drawing.Size(100, 20);
            this.txtX2.TabIndex = 4;
            this.txtX2.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtX2_InvalidValue);
            this.txtX2.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl8.Location = new System.Drawing.Point(5, 133);
            this.labelControl8.MaximumSize = new System.Drawing.Size(120, 13);
            this.labelControl8.MinimumSize = new System.Drawing.Size(120, 13);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(120, 13);
            this.labelControl8.TabIndex = 43;
            this.labelControl8.Text = "X2 [m]";
            // 
            // txtX1
            // 
            this.txtX1.EditValue = "0";
            this.txtX1.Location = new System.Drawing.Point(145, 104);
            this.txtX1.Name = "txtX1";
            this.txtX1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtX1.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtX1.Properties.Appearance.Options.UseBackColor = true;
            this.txtX1.Properties.Appearance.Options.UseForeColor = true;
            this.txtX1.Size = new System.Drawing.Size(100, 20);
            this.txtX1.TabIndex = 3;
            this.txtX1.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtX1_InvalidValue);
            this.txtX1.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl6.Location = new System.Drawing.Point(5, 107);
            this.labelControl6.MaximumSize = new System.Drawing.Size(120, 13);
            this.labelControl6.MinimumSize = new System.Drawing.Size(120, 13);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(120, 13);
            this.labelControl6.TabIndex = 41;
            this.labelControl6.Text = "X1 [m]";
            // 
            // grpRotation
            // 
            this.grpRotation.Controls.Add(this.txtAlpha);
            this.grpRotation.Controls.Add(this.lblAlpha);
            this.grpRotation.Controls.Add(this.labelControl2);
            this.grpRotation.Controls.Add(this.txtBeta);
            this.grpRotation.Controls.Add(this.labelControl3);
            this.grpRotation.Controls.Add(this.txtGamma);
            this.grpRotation.Location = new System.Drawing.Point(268, 252);
            this.grpRotation.Name = "grpRotation";
            this.grpRotation.Size = new System.Drawing.Size(250, 107);
            this.grpRotation.TabIndex = 3;
            this.grpRotation.Text = "Rotation";
            // 
            // txtAlpha
            // 
            this.txtAlpha.EditValue = "0";
            this.txtAlpha.Location = new System.Drawing.Point(145, 26);
            this.txtAlpha.Name = "txtAlpha";
            this.txtAlpha.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtAlpha.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAlpha.Properties.Appearance.Options.UseBackColor = true;
            this.txtAlpha.Properties.Appearance.Options.UseForeColor = true;
            this.txtAlpha.Size = new System.Drawing.Size(100, 20);
            this.txtAlpha.TabIndex = 0;
            // 
            // lblAlpha
            // 
            this.lblAlpha.Location = new System.Drawing.Point(5, 29);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(35, 13);
            this.lblAlpha.TabIndex = 33;
            this.lblAlpha.Text = "α [deg]";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(35, 13);
            this.labelControl2.TabIndex = 35;
            this.labelControl2.Text = "β [deg]";
            // 
            // txtBeta
            // 
            this.txtBeta.EditValue = "0";
            this.txtBeta.Location = new System.Drawing.Point(145, 52);
            this.txtBeta.Name = "txtBeta";
            this.txtBeta.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtBeta.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtBeta.Properties.Appearance.Options.UseBackColor = true;
            this.txtBeta.Properties.Appearance.Options.UseForeColor = true;
            this.txtBeta.Size = new System.Drawing.Size(100, 20);
            this.txtBeta.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 81);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(35, 13);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "γ [deg]";
            // 
            // txtGamma
            // 
            this.txtGamma.EditValue = "0";
            this.txtGamma.Location = new System.Drawing.Point(145, 78);
            this.txtGamma.Name = "txtGamma";
            this.txtGamma.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtGamma.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtGamma.Properties.Appearance.Options.UseBackColor = true;
            this.txtGamma.Properties.Appearance.Options.UseForeColor = true;
            this.txtGamma.Size = new System.Drawing.Size(100, 20);
            this.txtGamma.TabIndex = 2;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cmbDivision);
            this.grpGeneral.Controls.Add(this.cmbParts);
            this.grpGeneral.Controls.Add(this.cmbType);
            this.grpGeneral.Controls.Add(this.lblSoilPart);
            this.grpGeneral.Controls.Add(this.chkIsSoilPart);
            this.grpGeneral.Controls.Add(this.lblDivision);
            this.grpGeneral.Controls.Add(this.cmbEdgeColor);
            this.grpGeneral.Controls.Add(this.lblEdgeColor);
            this.grpGeneral.Controls.Add(this.lblParts);
            this.grpGeneral.Controls.Add(this.lblVisible);
            this.grpGeneral.Controls.Add(this.chkVisible);
            this.grpGeneral.Controls.Add(this.lblType);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Controls.Add(this.cmbColor);
            this.grpGeneral.Controls.Add(this.lblColor);
            this.grpGeneral.Location = new System.Drawing.Point(12, 7);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(250, 239);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.Text = "General";
            // 
            // cmbDivision
            // 
            this.cmbDivision.Location = new System.Drawing.Point(145, 156);
            this.cmbDivision.Name = "cmbDivision";
            this.cmbDivision.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbDivision.Properties.Appearance.Options.UseBackColor = true;
            this.cmbDivision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDivision.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Division", "Division", 45, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbDivision.Properties.DataSource = this.bsDivisions;
            this.cmbDivision.Properties.DisplayMember = "Description";
            this.cmbDivision.Properties.NullText = "";
            this.cmbDivision.Properties.ValueMember = "Division";
            this.cmbDivision.Size = new System.Drawing.Size(100, 20);
            this.cmbDivision.TabIndex = 56;
            // 
            // bsDivisions
            // 
            this.bsDivisions.DataSource = typeof(ValvoZa.Classes.Support.XglShapeDivisionMapItem);
            // 
            // cmbParts
            // 
            this.cmbParts.Location = new System.Drawing.Point(145, 130);
            this.cmbParts.Name = "cmbParts";
            this.cmbParts.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbParts.Properties.Appearance.Options.UseBackColor = true;
            this.cmbParts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbParts.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Part", "Part", 29, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbParts.Properties.DataSource = this.bsPart;
            this.cmbParts.Properties.DisplayMember = "Description";
            this.cmbParts.Properties.NullText = "";
            this.cmbParts.Properties.ValueMember = "Part";
            this.cmbParts.Size = new System.Drawing.Size(100, 20);
            this.cmbParts.TabIndex = 55;
            // 
            // bsPart
            // 
            this.bsPart.DataSource = typeof(ValvoZa.Classes.Support.XglShapePartsMapItem);
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(145, 104);
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbType.Properties.Appearance.Options.UseBackColor = true;
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", "Type", 33, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbType.Properties.DataSource = this.bsTyp;
            this.cmbType.Properties.DisplayMember = "Description";
            this.cmbType.Properties.NullText = "";
            this.cmbType.Properties.ValueMember = "Type";
            this.cmbType.Properties.EditValueChanged += new System.EventHandler(this.cmbType_Properties_EditValueChanged);
            this.cmbType.Size = new System.Drawing.Size(100, 20);
            this.cmbType.TabIndex = 54;
            // 
            // bsTyp
            // 
            this.bsTyp.DataSource = typeof(ValvoZa.Classes.Support.XglShapeTypesMapItem);
            // 
            // lblSoilPart
            // 
            this.lblSoilPart.Appearance.Options.UseTextOptions = true;
            this.lblSoilPart.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblSoilPart.Location = new System.Drawing.Point(5, 211);
            this.lblSoilPart.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblSoilPart.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblSoilPart.Name = "lblSoilPart";
            this.lblSoilPart.Size = new System.Drawing.Size(120, 13);
            this.lblSoilPart.TabIndex = 53;
            this.lblSoilPart.Text = "Soil Part";
            // 
            // chkIsSoilPart
            // 
            this.chkIsSoilPart.EditValue = true;
            this.chkIsSoilPart.Location = new System.Drawing.Point(145, 208);
            this.chkIsSoilPart.Name = "chkIsSoilPart";
            this.chkIsSoilPart.Properties.Caption = "";
            this.chkIsSoilPart.Size = new System.Drawing.Size(65, 20);
            this.chkIsSoilPart.TabIndex = 52;
            // 
            // lblDivision
            // 
            this.lblDivision.Appearance.Options.UseTextOptions = true;
            this.lblDivision.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblDivision.Location = new System.Drawing.Point(5, 159);
            this.lblDivision.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblDivision.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(120, 13);
            this.lblDivision.TabIndex = 51;
            this.lblDivision.Text = "Division";
            // 
            // cmbEdgeColor
            // 
            this.cmbEdgeColor.EditValue = System.Drawing.Color.Empty;
            this.cmbEdgeColor.Location = new System.Drawing.Point(145, 78);
            this.cmbEdgeColor.Name = "cmbEdgeColor";
            this.cmbEdgeColor.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbEdgeColor.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbEdgeColor.Properties.Appearance.Options.UseBackColor = true;
            this.cmbEdgeColor.Properties.Appearance.Options.UseForeColor = true;
            this.cmbEdgeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEdgeColor.Size = new System.Drawing.Size(100, 20);
            this.cmbEdgeColor.TabIndex = 2;
            // 
            // lblEdgeColor
            // 
            this.lblEdgeColor.Appearance.Options.UseTextOptions = true;
            this.lblEdgeColor.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblEdgeColor.Location = new System.Drawing.Point(5, 81);
            this.lblEdgeColor.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblEdgeColor.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblEdgeColor.Name = "lblEdgeColor";
            this.lblEdgeColor.Size = new System.Drawing.Size(120, 13);
            this.lblEdgeColor.TabIndex = 49;
            this.lblEdgeColor.Text = "Edge Color";
            // 
            // lblParts
            // 
            this.lblParts.Appearance.Options.UseTextOptions = true;
            this.lblParts.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblParts.Location = new System.Drawing.Point(5, 133);
            this.lblParts.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblParts.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblParts.Name = "lblParts";
            this.lblParts.Size = new System.Drawing.Size(120, 13);
            this.lblParts.TabIndex = 47;
            this.lblParts.Text = "Parts";
            // 
            // lblVisible
            // 
            this.lblVisible.Appearance.Options.UseTextOptions = true;
            this.lblVisible.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblVisible.Location = new System.Drawing.Point(5, 185);
            this.lblVisible.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblVisible.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblVisible.Name = "lblVisible";
            this.lblVisible.Size = new System.Drawing.Size(120, 13);
            this.lblVisible.TabIndex = 45;
            this.lblVisible.Text = "Visible";
            // 
            // chkVisible
            // 
            this.chkVisible.EditValue = true;
            this.chkVisible.Location = new System.Drawing.Point(145, 182);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Properties.Caption = "";
            this.chkVisible.Size = new System.Drawing.Size(65, 20);
            this.chkVisible.TabIndex = 6;
            // 
            // lblType
            // 
            this.lblType.Appearance.Options.UseTextOptions = true;
            this.lblType.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblType.Location = new System.Drawing.Point(5, 107);
            this.lblType.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblType.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(120, 13);
            this.lblType.TabIndex = 43;
            this.lblType.Text = "Type";
            // 
            // txtName
            // 
            this.txtName.EditValue = "";
            this.txtName.Location = new System.Drawing.Point(145, 26);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
            this.txtName.Properties.Appearance.Options.UseForeColor = true;
            this.txtName.Properties.MaxLength = 20;
            this.txtName.Size = new System.Drawing.Size(100, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Appearance.Options.UseTextOptions = true;
            this.lblName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblName.Location = new System.Drawing.Point(5, 29);
            this.lblName.MaximumSize = new System.Drawing.Size(120, 13);
            this.lblName.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 13);
            this.lblName.TabIndex = 29;
            this.lblName.Text = "Name";
            this.lblName.ToolTip = " Max 20 characters";
            // 
            // XglShape3DForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 414);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpRotation);
            this.Controls.Add(this.grpSize);
            this.Controls.Add(this.grpRefPoint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("XglShape3DForm.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("XglShape3DForm.IconOptions.Image")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "XglShape3DForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Shape";
            this.Load += new System.EventHandler(this.XglShape3DForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRefPoint)).EndInit();
            this.grpRefPoint.ResumeLayout(false);
            this.grpRefPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSize)).EndInit();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtX2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtX1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRotation)).EndInit();
            this.grpRotation.ResumeLayout(false);
            this.grpRotation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneral)).EndInit();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDivision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDivisions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbParts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSoilPart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEdgeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.SimpleButton btnApply;
        public DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtZ;
        private DevExpress.XtraEditors.LabelControl lblZ;
        private DevExpress.XtraEditors.TextEdit txtY;
        private DevExpress.XtraEditors.LabelControl lblY;
        private DevExpress.XtraEditors.TextEdit txtX;
        private DevExpress.XtraEditors.LabelControl lblX;
        private DevExpress.XtraEditors.TextEdit txtWidth;
        private DevExpress.XtraEditors.LabelControl lblLength;
        private DevExpress.XtraEditors.TextEdit txtDepth;
        private DevExpress.XtraEditors.LabelControl lblWidth;
        private DevExpress.XtraEditors.TextEdit txtHeight;
        private DevExpress.XtraEditors.LabelControl lblHeight;
        private DevExpress.XtraEditors.TextEdit txtRadius;
        private DevExpress.XtraEditors.LabelControl lblRadius;
        private DevExpress.XtraEditors.LabelControl lblColor;
        private DevExpress.XtraEditors.ColorEdit cmbColor;
        private DevExpress.XtraEditors.GroupControl grpRefPoint;
        private DevExpress.XtraEditors.GroupControl grpSize;
        private DevExpress.XtraEditors.GroupControl grpRotation;
        private DevExpress.XtraEditors.TextEdit txtAlpha;
        private DevExpress.XtraEditors.LabelControl lblAlpha;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtBeta;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtGamma;
        private DevExpress.XtraEditors.GroupControl grpGeneral;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtX1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblVisible;
        private DevExpress.XtraEditors.CheckEdit chkVisible;
        private DevExpress.XtraEditors.TextEdit txtX2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ColorEdit cmbEdgeColor;
        private DevExpress.XtraEditors.LabelControl lblEdgeColor;
        private DevExpress.XtraEditors.LabelControl lblParts;
        private DevExpress.XtraEditors.LabelControl lblDivision;
        private DevExpress.XtraEditors.LabelControl lblSoilPart;
        private DevExpress.XtraEditors.CheckEdit chkIsSoilPart;
        private DevExpress.XtraEditors.LookUpEdit cmbType;
        private DevExpress.XtraEditors.LookUpEdit cmbParts;
        private System.Windows.Forms.BindingSource bsPart;
        private System.Windows.Forms.BindingSource bsTyp;
        private DevExpress.XtraEditors.LookUpEdit cmbDivision;
        private System.Windows.Forms.BindingSource bsDivisions;
    }
}
