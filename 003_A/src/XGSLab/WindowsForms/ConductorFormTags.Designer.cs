namespace XGSLab.WindowsForms
{
    partial class ConductorFormTags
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConductorFormTags));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnAddTags = new DevExpress.XtraEditors.SimpleButton();
            this.ccbeTags = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.teParameterTags = new DevExpress.XtraEditors.TextEdit();
            this.lblParameterTags = new DevExpress.XtraEditors.LabelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.lblTags = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccbeTags.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teParameterTags.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AllowTouchScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnAddTags);
            this.panelControl1.Controls.Add(this.ccbeTags);
            this.panelControl1.Controls.Add(this.teParameterTags);
            this.panelControl1.Controls.Add(this.lblParameterTags);
            this.panelControl1.Controls.Add(this.btnAceptar);
            this.panelControl1.Controls.Add(this.lblTags);
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(275, 132);
            this.panelControl1.TabIndex = 126;
            // 
            // btnAddTags
            // 
            this.btnAddTags.Appearance.Options.UseTextOptions = true;
            this.btnAddTags.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnAddTags.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTags.ImageOptions.Image")));
            this.btnAddTags.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btnAddTags.Location = new System.Drawing.Point(121, 44);
            this.btnAddTags.Name = "btnAddTags";
            this.btnAddTags.Size = new System.Drawing.Size(140, 23);
            this.btnAddTags.TabIndex = 2;
            this.btnAddTags.Click += new System.EventHandler(this.btnAddTags_Click);
            // 
            // ccbeTags
            // 
            this.ccbeTags.Location = new System.Drawing.Point(121, 17);
            this.ccbeTags.Name = "ccbeTags";
            this.ccbeTags.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ccbeTags.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ccbeTags.Properties.Appearance.Options.UseBackColor = true;
            this.ccbeTags.Properties.Appearance.Options.UseForeColor = true;
            this.ccbeTags.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ccbeTags.Size = new System.Drawing.Size(140, 20);
            this.ccbeTags.TabIndex = 1;
            // 
            // teParameterTags
            // 
            this.teParameterTags.Location = new System.Drawing.Point(121, 73);
            this.teParameterTags.Name = "teParameterTags";
            this.teParameterTags.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.teParameterTags.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.teParameterTags.Properties.Appearance.Options.UseBackColor = true;
            this.teParameterTags.Properties.Appearance.Options.UseForeColor = true;
            this.teParameterTags.Size = new System.Drawing.Size(140, 20);
            this.teParameterTags.TabIndex = 3;
            // 
            // lblParameterTags
            // 
            this.lblParameterTags.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblParameterTags.Appearance.Options.UseForeColor = true;
            this.lblParameterTags.AutoEllipsis = true;
            this.lblParameterTags.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblParameterTags.Location = new System.Drawing.Point(10, 72);
            this.lblParameterTags.Name = "lblParameterTags";
            this.lblParameterTags.Size = new System.Drawing.Size(105, 20);
            this.lblParameterTags.TabIndex = 525;
            this.lblParameterTags.Text = "Parameter tags";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(121, 99);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(140, 23);
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "OK";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblTags
            // 
            this.lblTags.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTags.Appearance.Options.UseForeColor = true;
            this.lblTags.AutoEllipsis = true;
            this.lblTags.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTags.Location = new System.Drawing.Point(10, 16);
            this.lblTags.Name = "lblTags";
            this.lblTags.Size = new System.Drawing.Size(105, 20);
            this.lblTags.TabIndex = 516;
            this.lblTags.Text = "Tags";
            // 
            // ConductorFormTags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(278, 136);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ConductorFormTags.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(288, 168);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(288, 168);
            this.Name = "ConductorFormTags";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conductor tags";
            this.Load += new System.EventHandler(this.ConductorFormTags_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccbeTags.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teParameterTags.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTags;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.LabelControl lblParameterTags;
        private DevExpress.XtraEditors.TextEdit teParameterTags;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ccbeTags;
        private DevExpress.XtraEditors.SimpleButton btnAddTags;
    }
}
