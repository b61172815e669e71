namespace XglLibrary.Controls {
  partial class XglInputCmd {
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione componenti

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent() {
      this.lblCaption = new DevExpress.XtraEditors.LabelControl();
      this.txtCmd = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCmd.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblCaption
      // 
      this.lblCaption.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
      this.lblCaption.Appearance.Options.UseForeColor = true;
      this.lblCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblCaption.Location = new System.Drawing.Point(2, 2);
      this.lblCaption.Margin = new System.Windows.Forms.Padding(4);
      this.lblCaption.Name = "lblCaption";
      this.lblCaption.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
      this.lblCaption.Size = new System.Drawing.Size(45, 17);
      this.lblCaption.TabIndex = 0;
      this.lblCaption.Text = "Caption";
      // 
      // txtCmd
      // 
      this.txtCmd.Dock = System.Windows.Forms.DockStyle.Left;
      this.txtCmd.Location = new System.Drawing.Point(47, 2);
      this.txtCmd.Name = "txtCmd";
      this.txtCmd.Size = new System.Drawing.Size(100, 20);
      this.txtCmd.TabIndex = 1;
      this.txtCmd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCmd_KeyDown);
      // 
      // XglInputCmd
      // 
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.Controls.Add(this.txtCmd);
      this.Controls.Add(this.lblCaption);
      this.Name = "XglInputCmd";
      this.Padding = new System.Windows.Forms.Padding(2);
      this.Size = new System.Drawing.Size(150, 24);
      ((System.ComponentModel.ISupportInitialize)(this.txtCmd.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblCaption;
    private DevExpress.XtraEditors.TextEdit txtCmd;
  }
}
