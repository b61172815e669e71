/*
 * A modal dialog for viewing and editing the voltage at one end of a conductor record. The
 * constructor chooses the start or end side once, then fills the site, index, end, tag and voltage
 * boxes from that side's fields. Voltage is shown as real and imaginary parts or as magnitude and
 * phase, depending on diy.Settings.BN. The Validating handler checks the two voltage boxes. The OK
 * click converts them back to rectangular form, writes them into the same side of the shared
 * conductor object, and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace A;

public class JW : CD {
  /// <summary>
  /// Set only in the constructor; btnOk_Click reads it so the save goes to the same side that was
  /// loaded.
  /// </summary>
  private bool isStart = true;
  private XGSLabData.db.Conductors conductor;
  private IContainer components;
  private PanelControl pnlMain;
  private SimpleButton btnOk;
  private LabelControl lblIndex;
  private LabelControl lblEnd;
  private TextEdit txtIndex;
  private TextEdit txtTag;
  private LabelControl lblTag;
  private TextEdit txtEnd;
  private LabelControl lblVoltage;
  private LabelControl lblTitle;
  private TextEdit txtVoltageIm;
  private TextEdit txtVoltageRe;
  private LabelControl lblVoltageIm;
  private LabelControl lblVoltageRe;
  private LabelControl lblSite;
  private TextEdit txtSite;

  public event EventHandler Changed;

  public bool IsStart => isStart;

  public JW(IApplication owner, XGSLabData.db.Conductors conductor, bool forceStart)
    : base(owner) {
    try {
      WaitCursor.AN();
      InitializeComponent();
      this.conductor = conductor;
      Text = ((MainApplication)owner).O.O(GDN.O(63105));
      var s = conductor.idx.ToString();
      // forceStart wins; otherwise a dv_N of 1 selects the start side, so forceStart false with
      // dv_N 2 edits the end side.
      isStart = forceStart || conductor.dv_N == 1;
      if (isStart) {
        // An empty stored site falls back to the index followed by a side-specific suffix.
        if (!string.IsNullOrEmpty(conductor.SiteS)) {
          s = conductor.SiteS;
        }
        else {
          s += GDN.O(5338);
        }
      }
      else if (!string.IsNullOrEmpty(conductor.SiteE)) {
        s = conductor.SiteE;
      }
      else {
        s += GDN.O(5341);
      }

      if (diy.Settings.BN == 1) {
        lblVoltageRe.Text = GDN.O(63138);
        lblVoltageIm.Text = GDN.O(63155);
        lblVoltageRe.ToolTip = ((MainApplication)diy).O.O(GDN.O(63174));
        lblVoltageIm.ToolTip = ((MainApplication)diy).O.O(GDN.O(63209));
      }
      else {
        lblVoltageRe.Text = GDN.O(62756);
        lblVoltageIm.Text = GDN.O(62724);
        lblVoltageRe.ToolTip = ((MainApplication)diy).O.O(GDN.O(63250)) + GDN.O(36408) +
                     ((MainApplication)diy).O.O(GDN.O(63273));
        lblVoltageIm.ToolTip = ((MainApplication)diy).O.O(GDN.O(63250)) + GDN.O(36408) +
                     ((MainApplication)diy).O.O(GDN.O(63296));
      }

      txtSite.Text = s;
      txtIndex.Text = conductor.idx.ToString();
      if (isStart) {
        txtEnd.Text = ((MainApplication)diy).O.O(GDN.O(63319));
      }
      else {
        txtEnd.Text = ((MainApplication)diy).O.O(GDN.O(63342));
      }

      txtTag.Text = conductor.Tag.ToString();
      // Starts from the end-side voltage and swaps in the start-side pair when isStart is true.
      Complex complex = new Complex(conductor.el_Eee_Re, conductor.el_Eee_Im);
      if (isStart) {
        complex = new Complex(conductor.el_Ees_Re, conductor.el_Ees_Im);
      }

      // Only BN 0 shows rectangular parts; any other value shows Magnitude and the Phase as passed
      // through XL.O.
      if (diy.Settings.BN == 0) {
        txtVoltageRe.Text = complex.Real.ToString(HFX.CJ);
        txtVoltageIm.Text = complex.Imaginary.ToString(HFX.CJ);
      }
      else {
        txtVoltageRe.Text = complex.Magnitude.ToString(HFX.CJ);
        txtVoltageIm.Text = XL.O(complex.Phase).ToString(HFX.CJ);
      }
    }
    catch (Exception ex) {
      VL.O(GDN.O(63365), ex);
    }
  }

  private void btnOk_Click(object sender, EventArgs e) {
    try {
      if (!BVN.kwu(diy)) {
        return;
      }

      // These stay 0.0 when parsing fails, which feeds the zero check further down.
      double re = 0.0;
      double im = 0.0;
      var complex = new Complex(0.0, 0.0);
      // Both boxes must parse; otherwise the conductor is left untouched.
      if (double.TryParse(txtVoltageRe.Text, out re) &&
          double.TryParse(txtVoltageIm.Text, out im)) {
        // In the non-zero BN mode, re is the magnitude and im is passed through XL.AN before
        // becoming the angle.
        complex = diy.Settings.BN == 0 ? new Complex(re, im) : Complex.FromPolarCoordinates(re, XL.AN(im));
        if (isStart) {
          conductor.SiteS = txtSite.Text;
          conductor.el_Ees_Re = complex.Real;
          conductor.el_Ees_Im = complex.Imaginary;
        }
        else {
          conductor.SiteE = txtSite.Text;
          conductor.el_Eee_Re = complex.Real;
          conductor.el_Eee_Im = complex.Imaginary;
        }
      }

      // Both inputs at zero, or unparseable, yield Cancel. A parsed zero voltage has still been
      // written by this point.
      if (re == 0.0 && im == 0.0) {
        DialogResult = DialogResult.Cancel;
      }
      else {
        DialogResult = DialogResult.OK;
      }

      YB.O(diy);
      Close();
    }
    catch (Exception ex) {
      VL.O(GDN.O(62555), ex);
    }
  }

  /// <summary>
  /// Each box is identified by comparing its Name with the names assigned in InitializeComponent.
  /// In BN 0 mode both boxes must parse. In BN 1 mode a parsed negative magnitude is rejected and
  /// the second box must parse.
  /// </summary>
  private void txtVoltage_Validating(object sender, CancelEventArgs e) {
    if (sender is TextEdit textEdit) {
      if (textEdit.Name == GDN.O(62614)) {
        if (diy.Settings.BN == 0) {
          e.Cancel = !double.TryParse(textEdit.Text, out var _);
        }
      }

      if (textEdit.Name == GDN.O(62627)) {
        if (diy.Settings.BN == 0) {
          e.Cancel = !double.TryParse(textEdit.Text, out var _);
        }
      }

      if (textEdit.Name == GDN.O(62614) && diy.Settings.BN == 1 &&
          double.TryParse(textEdit.Text, out var result)) {
        e.Cancel = result < 0.0;
      }

      if (!(textEdit.Name == GDN.O(62627)) || diy.Settings.BN != 1) {
        return;
      }

      e.Cancel = !double.TryParse(textEdit.Text, out var _);
    }
  }

  private void txtVoltageRe_InvalidValue(
    object sender,
    InvalidValueExceptionEventArgs e) {
    // Supplies the message shown when Validating cancels for this box.
    e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));
  }

  private void txtVoltageIm_InvalidValue(
    object sender,
    InvalidValueExceptionEventArgs e) {
    e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));
  }

  protected override void Dispose(bool disposing) {
    if (disposing) {
      components?.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Designer layout: the index, end and tag boxes are read-only, and only the two voltage boxes
  /// are wired to validation.
  /// </summary>
  private void InitializeComponent() {
    var componentResourceManager = new ComponentResourceManager(typeof(JW));
    pnlMain = new PanelControl();
    lblSite = new LabelControl();
    txtSite = new TextEdit();
    lblVoltageIm = new LabelControl();
    lblVoltageRe = new LabelControl();
    lblVoltage = new LabelControl();
    lblTitle = new LabelControl();
    txtVoltageIm = new TextEdit();
    txtVoltageRe = new TextEdit();
    txtTag = new TextEdit();
    lblTag = new LabelControl();
    txtEnd = new TextEdit();
    txtIndex = new TextEdit();
    lblEnd = new LabelControl();
    lblIndex = new LabelControl();
    btnOk = new SimpleButton();
    pnlMain.BeginInit();
    pnlMain.SuspendLayout();
    txtSite.Properties.BeginInit();
    txtVoltageIm.Properties.BeginInit();
    txtVoltageRe.Properties.BeginInit();
    txtTag.Properties.BeginInit();
    txtEnd.Properties.BeginInit();
    txtIndex.Properties.BeginInit();
    SuspendLayout();
    pnlMain.AutoSize = true;
    pnlMain.BorderStyle = BorderStyles.NoBorder;
    pnlMain.Controls.Add(lblSite);
    pnlMain.Controls.Add(txtSite);
    pnlMain.Controls.Add(lblVoltageIm);
    pnlMain.Controls.Add(lblVoltageRe);
    pnlMain.Controls.Add(lblVoltage);
    pnlMain.Controls.Add(lblTitle);
    pnlMain.Controls.Add(txtVoltageIm);
    pnlMain.Controls.Add(txtVoltageRe);
    pnlMain.Controls.Add(txtTag);
    pnlMain.Controls.Add(lblTag);
    pnlMain.Controls.Add(txtEnd);
    pnlMain.Controls.Add(txtIndex);
    pnlMain.Controls.Add(lblEnd);
    pnlMain.Controls.Add(lblIndex);
    pnlMain.Controls.Add(btnOk);
    pnlMain.Location = new System.Drawing.Point(2, 3);
    pnlMain.MinimumSize = new System.Drawing.Size(200, 70);
    pnlMain.Name = GDN.O(62663);
    pnlMain.Size = new System.Drawing.Size(313, 268);
    pnlMain.TabIndex = 518;
    lblSite.AutoEllipsis = true;
    lblSite.AutoSizeMode = LabelAutoSizeMode.None;
    lblSite.Location = new System.Drawing.Point(10, 35);
    lblSite.Name = GDN.O(62670);
    lblSite.Size = new System.Drawing.Size(168, 26);
    lblSite.TabIndex = 591;
    lblSite.Text = GDN.O(62685);
    txtSite.Location = new System.Drawing.Point(184, 39);
    txtSite.Name = GDN.O(62694);
    txtSite.Properties.Appearance.BackColor =
      System.Drawing.Color.FromArgb(255, 255, 192);
    txtSite.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    txtSite.Properties.Appearance.Options.UseBackColor = true;
    txtSite.Properties.Appearance.Options.UseForeColor = true;
    txtSite.Size = new System.Drawing.Size(120, 20);
    txtSite.TabIndex = 1;
    lblVoltageIm.AutoEllipsis = true;
    lblVoltageIm.AutoSizeMode = LabelAutoSizeMode.None;
    lblVoltageIm.Location = new System.Drawing.Point(10, 208);
    lblVoltageIm.Name = GDN.O(62709);
    lblVoltageIm.Size = new System.Drawing.Size(168, 26);
    lblVoltageIm.TabIndex = 589;
    lblVoltageIm.Text = GDN.O(62724);
    lblVoltageRe.AutoEllipsis = true;
    lblVoltageRe.AutoSizeMode = LabelAutoSizeMode.None;
    lblVoltageRe.Location = new System.Drawing.Point(10, 182);
    lblVoltageRe.Name = GDN.O(62741);
    lblVoltageRe.Size = new System.Drawing.Size(168, 26);
    lblVoltageRe.TabIndex = 588;
    lblVoltageRe.Text = GDN.O(62756);
    lblVoltage.AutoEllipsis = true;
    lblVoltage.AutoSizeMode = LabelAutoSizeMode.None;
    lblVoltage.Location = new System.Drawing.Point(10, 150);
    lblVoltage.Name = GDN.O(62773);
    lblVoltage.Size = new System.Drawing.Size(168, 26);
    lblVoltage.TabIndex = 584;
    lblVoltage.Text = GDN.O(62798);
    lblTitle.AutoEllipsis = true;
    lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
    lblTitle.Location = new System.Drawing.Point(10, 3);
    lblTitle.Name = GDN.O(62819);
    lblTitle.Size = new System.Drawing.Size(168, 26);
    lblTitle.TabIndex = 583;
    lblTitle.Text = GDN.O(62842);
    txtVoltageIm.Location = new System.Drawing.Point(184, 210);
    txtVoltageIm.Name = GDN.O(62627);
    txtVoltageIm.Properties.Appearance.BackColor =
      System.Drawing.Color.FromArgb(255, 255, 192);
    txtVoltageIm.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    txtVoltageIm.Properties.Appearance.Options.UseBackColor = true;
    txtVoltageIm.Properties.Appearance.Options.UseForeColor = true;
    txtVoltageIm.Size = new System.Drawing.Size(120, 20);
    txtVoltageIm.TabIndex = 6;
    txtVoltageIm.InvalidValue += txtVoltageIm_InvalidValue;
    txtVoltageIm.Validating += txtVoltage_Validating;
    txtVoltageRe.Location = new System.Drawing.Point(184, 184);
    txtVoltageRe.Name = GDN.O(62614);
    txtVoltageRe.Properties.Appearance.BackColor =
      System.Drawing.Color.FromArgb(255, 255, 192);
    txtVoltageRe.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    txtVoltageRe.Properties.Appearance.Options.UseBackColor = true;
    txtVoltageRe.Properties.Appearance.Options.UseForeColor = true;
    txtVoltageRe.Size = new System.Drawing.Size(120, 20);
    txtVoltageRe.TabIndex = 5;
    txtVoltageRe.InvalidValue += txtVoltageRe_InvalidValue;
    txtVoltageRe.Validating += txtVoltage_Validating;
    txtTag.Location = new System.Drawing.Point(184, 117);
    txtTag.Name = GDN.O(62859);
    txtTag.Properties.Appearance.BackColor = System.Drawing.Color.White;
    txtTag.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    txtTag.Properties.Appearance.Options.UseBackColor = true;
    txtTag.Properties.Appearance.Options.UseForeColor = true;
    txtTag.Properties.ReadOnly = true;
    txtTag.Size = new System.Drawing.Size(120, 20);
    txtTag.TabIndex = 4;
    lblTag.AutoEllipsis = true;
    lblTag.AutoSizeMode = LabelAutoSizeMode.None;
    lblTag.Location = new System.Drawing.Point(10, 113);
    lblTag.Name = GDN.O(14429);
    lblTag.Size = new System.Drawing.Size(168, 26);
    lblTag.TabIndex = 578;
    lblTag.Text = GDN.O(14442);
    txtEnd.Location = new System.Drawing.Point(184, 91);
    txtEnd.Name = GDN.O(62872);
    txtEnd.Properties.Appearance.BackColor = System.Drawing.Color.White;
    txtEnd.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    txtEnd.Properties.Appearance.Options.UseBackColor = true;
    txtEnd.Properties.Appearance.Options.UseForeColor = true;
    txtEnd.Properties.ReadOnly = true;
    txtEnd.Size = new System.Drawing.Size(120, 20);
    txtEnd.TabIndex = 3;
    txtIndex.Location = new System.Drawing.Point(184, 65);
    txtIndex.Name = GDN.O(62887);
    txtIndex.Properties.Appearance.BackColor = System.Drawing.Color.White;
    txtIndex.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    txtIndex.Properties.Appearance.Options.UseBackColor = true;
    txtIndex.Properties.Appearance.Options.UseForeColor = true;
    txtIndex.Properties.ReadOnly = true;
    txtIndex.Size = new System.Drawing.Size(120, 20);
    txtIndex.TabIndex = 2;
    lblEnd.AutoEllipsis = true;
    lblEnd.AutoSizeMode = LabelAutoSizeMode.None;
    lblEnd.Location = new System.Drawing.Point(10, 87);
    lblEnd.Name = GDN.O(62908);
    lblEnd.Size = new System.Drawing.Size(168, 26);
    lblEnd.TabIndex = 575;
    lblEnd.Text = GDN.O(62923);
    lblIndex.AutoEllipsis = true;
    lblIndex.AutoSizeMode = LabelAutoSizeMode.None;
    lblIndex.Location = new System.Drawing.Point(10, 63);
    lblIndex.Name = GDN.O(62932);
    lblIndex.Size = new System.Drawing.Size(168, 26);
    lblIndex.TabIndex = 573;
    lblIndex.Text = GDN.O(62953);
    btnOk.Location = new System.Drawing.Point(184, 236);
    btnOk.Name = GDN.O(62422);
    btnOk.Size = new System.Drawing.Size(120, 23);
    btnOk.TabIndex = 7;
    btnOk.Text = GDN.O(4748);
    btnOk.Click += btnOk_Click;
    Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
    Appearance.Options.UseForeColor = true;
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = AutoScaleMode.Font;
    ClientSize = new System.Drawing.Size(318, 276);
    Controls.Add(pnlMain);
    IconOptions.Icon =
      (System.Drawing.Icon)componentResourceManager.GetObject(GDN.O(62986));
    MaximumSize = new System.Drawing.Size(328, 308);
    MinimumSize = new System.Drawing.Size(328, 300);
    Name = GDN.O(63043);
    StartPosition = FormStartPosition.CenterParent;
    Text = GDN.O(63066);
    pnlMain.EndInit();
    pnlMain.ResumeLayout(false);
    txtSite.Properties.EndInit();
    txtVoltageIm.Properties.EndInit();
    txtVoltageRe.Properties.EndInit();
    txtTag.Properties.EndInit();
    txtEnd.Properties.EndInit();
    txtIndex.Properties.EndInit();
    ResumeLayout(false);
    PerformLayout();
  }
}
