namespace XglCadLibrary.Forms
{
    partial class XglCustomViewForm
    {
        #region Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region periodic functions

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

        #endregion

        #region form controls initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wgtbGroup = new DevExpress.XtraEditors.GroupControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtZoom = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.txtPitch = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtYaw = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtCameraPointX = new XglCadLibrary.Controls.XglTextBoxUM();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCameraPointY = new XglCadLibrary.Controls.XglTextBoxUM();
            this.txtRoll = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtCameraPointZ = new XglCadLibrary.Controls.XglTextBoxUM();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.customViewDataSourceBinding = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wgtbGroup)).BeginInit();
            this.wgtbGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYaw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraPointX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraPointY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraPointZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customViewDataSourceBinding)).BeginInit();
            this.SuspendLayout();
            //
            // wgtbGroup
            //
            this.wgtbGroup.Controls.Add(this.txtName);
            this.wgtbGroup.Controls.Add(this.label6);
            this.wgtbGroup.Controls.Add(this.txtZoom);
            this.wgtbGroup.Controls.Add(this.label5);
            this.wgtbGroup.Controls.Add(this.txtPitch);
            this.wgtbGroup.Controls.Add(this.label4);
            this.wgtbGroup.Controls.Add(this.txtYaw);
            this.wgtbGroup.Controls.Add(this.label3);
            this.wgtbGroup.Controls.Add(this.txtCameraPointX);
            this.wgtbGroup.Controls.Add(this.label1);
            this.wgtbGroup.Controls.Add(this.label2);
            this.wgtbGroup.Controls.Add(this.txtCameraPointY);
            this.wgtbGroup.Controls.Add(this.txtRoll);
            this.wgtbGroup.Controls.Add(this.label7);
            this.wgtbGroup.Controls.Add(this.label8);
            this.wgtbGroup.Controls.Add(this.txtCameraPointZ);
            this.wgtbGroup.Location = new System.Drawing.Point(13, 11);
            this.wgtbGroup.Name = "wgtbGroup";
            this.wgtbGroup.Size = new System.Drawing.Size(257, 268);
            this.wgtbGroup.TabIndex = 8;
            this.wgtbGroup.Text = "Parameters";
            //
            // txtName
            //
            this.txtName.EditValue = "";
            this.txtName.Location = new System.Drawing.Point(145, 24);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
            this.txtName.Properties.Appearance.Options.UseForeColor = true;
            this.txtName.Size = new System.Drawing.Size(100, 20);
            this.txtName.TabIndex = 1;
            //
            // label6
            //
            this.label6.Appearance.Options.UseTextOptions = true;
            this.label6.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label6.Location = new System.Drawing.Point(5, 27);
            this.label6.MaximumSize = new System.Drawing.Size(120, 13);
            this.label6.MinimumSize = new System.Drawing.Size(120, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 47;
            this.label6.Text = "Name:";
            //
            // txtZoom
            //
            this.txtZoom.EditValue = "2";
            this.txtZoom.Location = new System.Drawing.Point(145, 203);
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtZoom.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtZoom.Properties.Appearance.Options.UseBackColor = true;
            this.txtZoom.Properties.Appearance.Options.UseForeColor = true;
            this.txtZoom.Size = new System.Drawing.Size(100, 20);
            this.txtZoom.TabIndex = 8;
            this.txtZoom.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtZoom.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtZoom.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // label5
            //
            this.label5.Appearance.Options.UseTextOptions = true;
            this.label5.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label5.Location = new System.Drawing.Point(5, 206);
            this.label5.MaximumSize = new System.Drawing.Size(120, 13);
            this.label5.MinimumSize = new System.Drawing.Size(120, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 45;
            this.label5.Text = "Zoom [0-100%]:";
            //
            // txtPitch
            //
            this.txtPitch.EditValue = "0";
            this.txtPitch.Location = new System.Drawing.Point(145, 153);
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtPitch.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPitch.Properties.Appearance.Options.UseBackColor = true;
            this.txtPitch.Properties.Appearance.Options.UseForeColor = true;
            this.txtPitch.Size = new System.Drawing.Size(100, 20);
            this.txtPitch.TabIndex = 6;
            this.txtPitch.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtPitch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtPitch.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtPitch.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // label4
            //
            this.label4.Appearance.Options.UseTextOptions = true;
            this.label4.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label4.Location = new System.Drawing.Point(5, 156);
            this.label4.MaximumSize = new System.Drawing.Size(120, 13);
            this.label4.MinimumSize = new System.Drawing.Size(120, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Pitch (X) [°]:";
            //
            // txtYaw
            //
            this.txtYaw.EditValue = "0";
            this.txtYaw.Location = new System.Drawing.Point(145, 127);
            this.txtYaw.Name = "txtYaw";
            this.txtYaw.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtYaw.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtYaw.Properties.Appearance.Options.UseBackColor = true;
            this.txtYaw.Properties.Appearance.Options.UseForeColor = true;
            this.txtYaw.Size = new System.Drawing.Size(100, 20);
            this.txtYaw.TabIndex = 5;
            this.txtYaw.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtYaw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtYaw.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtYaw.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // label3
            //
            this.label3.Appearance.Options.UseTextOptions = true;
            this.label3.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label3.Location = new System.Drawing.Point(5, 130);
            this.label3.MaximumSize = new System.Drawing.Size(120, 13);
            this.label3.MinimumSize = new System.Drawing.Size(120, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Yaw (Z) [°]:";
            //
            // txtCameraPointX
            //
            this.txtCameraPointX.EditValue = 0D;
            this.txtCameraPointX.InputUnitType = XglCadLibrary.Controls.InputUnitType.ND;
            this.txtCameraPointX.Location = new System.Drawing.Point(145, 49);
            this.txtCameraPointX.MultiplyValue = 1;
            this.txtCameraPointX.Name = "txtCameraPointX";
            this.txtCameraPointX.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCameraPointX.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCameraPointX.Properties.Appearance.Options.UseBackColor = true;
            this.txtCameraPointX.Properties.Appearance.Options.UseForeColor = true;
            this.txtCameraPointX.Size = new System.Drawing.Size(100, 20);
            this.txtCameraPointX.TabIndex = 2;
            this.txtCameraPointX.TranslationValue = 0D;
            this.txtCameraPointX.Value = 0D;
            this.txtCameraPointX.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtCameraPointX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtCameraPointX.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtCameraPointX.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // label1
            //
            this.label1.Appearance.Options.UseTextOptions = true;
            this.label1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label1.Location = new System.Drawing.Point(5, 51);
            this.label1.MaximumSize = new System.Drawing.Size(120, 13);
            this.label1.MinimumSize = new System.Drawing.Size(120, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Focus point (X):";
            //
            // label2
            //
            this.label2.Appearance.Options.UseTextOptions = true;
            this.label2.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label2.Location = new System.Drawing.Point(5, 77);
            this.label2.MaximumSize = new System.Drawing.Size(120, 13);
            this.label2.MinimumSize = new System.Drawing.Size(120, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Focus point (Y):";
            //
            // txtCameraPointY
            //
            this.txtCameraPointY.EditValue = 0D;
            this.txtCameraPointY.InputUnitType = XglCadLibrary.Controls.InputUnitType.ND;
            this.txtCameraPointY.Location = new System.Drawing.Point(145, 75);
            this.txtCameraPointY.MultiplyValue = 1;
            this.txtCameraPointY.Name = "txtCameraPointY";
            this.txtCameraPointY.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCameraPointY.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCameraPointY.Properties.Appearance.Options.UseBackColor = true;
            this.txtCameraPointY.Properties.Appearance.Options.UseForeColor = true;
            this.txtCameraPointY.Size = new System.Drawing.Size(100, 20);
            this.txtCameraPointY.TabIndex = 3;
            this.txtCameraPointY.TranslationValue = 0D;
            this.txtCameraPointY.Value = 0D;
            this.txtCameraPointY.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtCameraPointY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtCameraPointY.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtCameraPointY.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // txtRoll
            //
            this.txtRoll.EditValue = "0";
            this.txtRoll.Location = new System.Drawing.Point(145, 179);
            this.txtRoll.Name = "txtRoll";
            this.txtRoll.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtRoll.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRoll.Properties.Appearance.Options.UseBackColor = true;
            this.txtRoll.Properties.Appearance.Options.UseForeColor = true;
            this.txtRoll.Size = new System.Drawing.Size(100, 20);
            this.txtRoll.TabIndex = 7;
            this.txtRoll.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtRoll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtRoll.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtRoll.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // label7
            //
            this.label7.Appearance.Options.UseTextOptions = true;
            this.label7.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label7.Location = new System.Drawing.Point(5, 104);
            this.label7.MaximumSize = new System.Drawing.Size(120, 13);
            this.label7.MinimumSize = new System.Drawing.Size(120, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Focus point (Z):";
            //
            // label8
            //
            this.label8.Appearance.Options.UseTextOptions = true;
            this.label8.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.label8.Location = new System.Drawing.Point(5, 182);
            this.label8.MaximumSize = new System.Drawing.Size(120, 13);
            this.label8.MinimumSize = new System.Drawing.Size(120, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "Roll (Y) [°]:";
            //
            // txtCameraPointZ
            //
            this.txtCameraPointZ.EditValue = 0D;
            this.txtCameraPointZ.InputUnitType = XglCadLibrary.Controls.InputUnitType.ND;
            this.txtCameraPointZ.Location = new System.Drawing.Point(145, 101);
            this.txtCameraPointZ.MultiplyValue = 1;
            this.txtCameraPointZ.Name = "txtCameraPointZ";
            this.txtCameraPointZ.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCameraPointZ.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCameraPointZ.Properties.Appearance.Options.UseBackColor = true;
            this.txtCameraPointZ.Properties.Appearance.Options.UseForeColor = true;
            this.txtCameraPointZ.Size = new System.Drawing.Size(100, 20);
            this.txtCameraPointZ.TabIndex = 4;
            this.txtCameraPointZ.TranslationValue = 0D;
            this.txtCameraPointZ.Value = 0D;
            this.txtCameraPointZ.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtParams_InvalidValue);
            this.txtCameraPointZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParams_KeyDown);
            this.txtCameraPointZ.Leave += new System.EventHandler(this.txtParams_Leave);
            this.txtCameraPointZ.Validating += new System.ComponentModel.CancelEventHandler(this.txtParams_Validating);
            //
            // btnReset
            //
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(188, 288);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(82, 27);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            //
            // btnApply
            //
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(100, 288);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(82, 27);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            //
            // customViewDataSourceBinding
            //
            this.customViewDataSourceBinding.AllowNew = false;
            this.customViewDataSourceBinding.DataSource = typeof(XglCadLibrary.Forms.XglShapeTypesMapItem);
            //
            // XglCustomViewForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 325);
            this.Controls.Add(this.wgtbGroup);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "XglCustomViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Manage Shape";
            this.Load += new System.EventHandler(this.XglCustomViewForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wgtbGroup)).EndInit();
            this.wgtbGroup.ResumeLayout(false);
            this.wgtbGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYaw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraPointX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraPointY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraPointZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customViewDataSourceBinding)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region form variables

        private DevExpress.XtraEditors.GroupControl wgtbGroup;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txtZoom;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit txtPitch;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit txtYaw;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit txtRoll;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label8;
        public DevExpress.XtraEditors.SimpleButton btnReset;
        public DevExpress.XtraEditors.SimpleButton btnApply;
        private System.Windows.Forms.BindingSource customViewDataSourceBinding;
        private Controls.XglTextBoxUM txtCameraPointX;
        private Controls.XglTextBoxUM txtCameraPointY;
        private Controls.XglTextBoxUM txtCameraPointZ;

        #endregion
    }
}
