/*
 * Edits one end of a conductor in a dialog: the site name, a complex impedance and a voltage, for
 * either the longitudinal or the transverse field set. The constructor picks the sending or
 * receiving end, fills read-only index, side and tag boxes, and loads the matching impedance and
 * voltage, converting them through BVN.O and XL.O when Settings.BN is not 0. TextEdit_Validating
 * checks the typed numbers box by box. OkButton_Click parses them back, converting with BVN.AN and
 * XL.AN when Settings.BN is 1, writes them to the same field group and closes with OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using XGSLabData;
using XGSLabData.db;
using ValvoZa;
using AppFr = System.Windows.Forms.Application;

namespace A
{
    public class CW : A.CD
    {
        /// <summary>
        /// True when the dialog edits the sending end; the constructor sets it from isSending, or
        /// from a conductor whose dv_N is 1.
        /// </summary>
        public bool IsSendingEnd => this.isSendingEnd;

        public event EventHandler ValueChanged;

        /// <summary>
        /// isSending and isLongitudinal together choose one of four field groups on the conductor:
        /// Zes with VthLs, Zets with VthTs, Zee with VthLe, or Zete with VthTe. A conductor whose
        /// dv_N is 1 is treated as the sending end whatever isSending says.
        /// </summary>
        public CW(IApplication owner, Conductors conductor, bool isSending, bool isLongitudinal) : base(owner)
        {
            // Set before the try so the field has a value even if the setup below throws; it is
            // recomputed once the conductor is known.
            this.isSendingEnd = true;
            this.conductor = new Conductors();
            try
            {
                WaitCursor.AN();
                this.InitializeComponent();
                this.conductor = conductor;
                this.isLongitudinal = isLongitudinal;
                this.SetCaptions(isLongitudinal);
                base.Text = ((MainApplication)owner).O.O("كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة كلمة");
                // When the chosen end has no site name, the name box defaults to the index plus an
                // end suffix; for example idx 3 with an empty SiteS shows "3 SND". OkButton_Click
                // writes this box back to SiteS or SiteE, so an unedited default becomes the
                // stored site name.
                string text = conductor.idx.ToString();
                this.isSendingEnd = (isSending || conductor.dv_N == 1);
                if (this.isSendingEnd)
                {
                    string siteS;
                    if ((siteS = conductor.SiteS) != null && siteS.Length > 0)
                    {
                        text = conductor.SiteS;
                    }
                    else
                    {
                        text += " SND";
                    }
                }
                else
                {
                    string siteE;
                    if ((siteE = conductor.SiteE) != null && siteE.Length > 0)
                    {
                        text = conductor.SiteE;
                    }
                    else
                    {
                        text += " RCV";
                    }
                }
                this.nameTextEdit.Text = text;
                this.indexTextEdit.Text = conductor.idx.ToString();
                if (this.isSendingEnd)
                {
                    this.sideTextEdit.Text = ((MainApplication)diy).O.O("SN");
                }
                else
                {
                    this.sideTextEdit.Text = ((MainApplication)diy).O.O("RE");
                }
                this.tagTextEdit.Text = conductor.Tag.ToString();
                Complex complex;
                // Same test as isSendingEnd, so the fields loaded here belong to the end that
                // OkButton_Click later writes.
                if (isSending || conductor.dv_N == 1)
                {
                    if (isLongitudinal)
                    {
                        complex = new Complex(conductor.el_Zes_Re, conductor.el_Zes_Im);
                        this.voltageTextEdit.Text = conductor.el_VthLs.ToString(HFX.CJ);
                    }
                    else
                    {
                        complex = new Complex(conductor.el_Zets_Re, conductor.el_Zets_Im);
                        this.voltageTextEdit.Text = conductor.el_VthTs.ToString(HFX.CJ);
                    }
                }
                else if (isLongitudinal)
                {
                    complex = new Complex(conductor.el_Zee_Re, conductor.el_Zee_Im);
                    this.voltageTextEdit.Text = conductor.el_VthLe.ToString(HFX.CJ);
                }
                else
                {
                    complex = new Complex(conductor.el_Zete_Re, conductor.el_Zete_Im);
                    this.voltageTextEdit.Text = conductor.el_VthTe.ToString(HFX.CJ);
                }
                // With Settings.BN at 0 the stored real and imaginary parts are shown unchanged.
                // Any other value shows the pair produced by BVN.O, with the second value passed
                // through XL.O. OkButton_Click converts back with BVN.AN and XL.AN only when BN is
                // 1.
                if (diy.Settings.BN == 0)
                {
                    this.impedanceReTextEdit.Text = complex.Real.ToString(HFX.CJ);
                    this.impedanceImTextEdit.Text = complex.Imaginary.ToString(HFX.CJ);
                }
                else
                {
                    double num = 0.0;
                    double num2 = 0.0;
                    BVN.O(complex.Real, complex.Imaginary, ref num, ref num2);
                    this.impedanceReTextEdit.Text = num.ToString(HFX.CJ);
                    this.impedanceImTextEdit.Text = XL.O(num2).ToString(HFX.CJ);
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is reported through VL.O with the exception, and the
                // form is still created.
                VL.O("This operation creates a Zip file from a directory.", ex, null);
            }
        }

        /// <summary>
        /// Parses the three boxes, rejects a zero voltage, writes the values into the chosen field
        /// group and closes the form. The click does nothing, and the form stays open, unless
        /// BVN.kwu(diy) returns true.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (BVN.kwu(diy))
                {
                    bool flag = false;
                    double num = 0.0;
                    double num2 = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    double num5 = 0.0;
                    Complex complex = new Complex(0.0, 0.0);
                    // flag records whether all three boxes parsed. If any parse fails, or BN is
                    // neither 0 nor 1, flag stays false: the conductor is left unchanged, num and
                    // num2 stay 0 and the dialog closes with Cancel.
                    if (diy.Settings.BN == 0)
                    {
                        if (double.TryParse(this.impedanceReTextEdit.Text, out num) && double.TryParse(this.impedanceImTextEdit.Text, out num2) &&
                            double.TryParse(this.voltageTextEdit.Text, out num5))
                        {
                            complex = new Complex(num, num2);
                            flag = true;
                        }
                    }
                    else if (diy.Settings.BN == 1 && double.TryParse(this.impedanceReTextEdit.Text, out num3) &&
                             double.TryParse(this.impedanceImTextEdit.Text, out num4) && double.TryParse(this.voltageTextEdit.Text, out num5))
                    {
                        // XL.AN is applied to the second typed value before BVN.AN, the reverse of
                        // the order the constructor used when it filled the boxes.
                        BVN.AN(num3, XL.AN(num4), ref num, ref num2);
                        complex = new Complex(num, num2);
                        flag = true;
                    }

                    // A zero voltage stops the click before anything is written and leaves the
                    // form open for correction.
                    if (flag && num5 == 0.0)
                    {
                        VL.AN(((MainApplication)diy).O.O("Value must be different than zero."));
                        return;
                    }

                    if (flag)
                    {
                        // Only the transverse case warns about an infinite impedance, and the
                        // warning does not stop the save below. With BN 0 either part may trigger
                        // it; with BN 1 only the converted real part is checked.
                        if (!this.isLongitudinal)
                        {
                            if (diy.Settings.BN == 0)
                            {
                                bool flag2 = num == double.PositiveInfinity || num2 == double.PositiveInfinity;
                                if (flag2)
                                {
                                    VL.AN(((MainApplication)diy).O.O("Impedance for {0} is infinity", new object[]
                                    {
                                        this.nameTextEdit.Text
                                    }));
                                }
                            }
                            else if (diy.Settings.BN == 1 && num == double.PositiveInfinity)
                            {
                                VL.AN(((MainApplication)diy).O.O("Impedance for {0} is infinity", new object[]
                                {
                                    this.nameTextEdit.Text
                                }));
                            }
                        }

                        // The name box is stored as the site name of the edited end, together with
                        // that end's impedance and voltage.
                        if (this.isSendingEnd)
                        {
                            this.conductor.SiteS = this.nameTextEdit.Text;
                            if (this.isLongitudinal)
                            {
                                this.conductor.el_Zes_Re = complex.Real;
                                this.conductor.el_Zes_Im = complex.Imaginary;
                                this.conductor.el_VthLs = num5;
                            }
                            else
                            {
                                this.conductor.el_Zets_Re = complex.Real;
                                this.conductor.el_Zets_Im = complex.Imaginary;
                                this.conductor.el_VthTs = num5;
                            }
                        }
                        else
                        {
                            this.conductor.SiteE = this.nameTextEdit.Text;
                            if (this.isLongitudinal)
                            {
                                this.conductor.el_Zee_Re = complex.Real;
                                this.conductor.el_Zee_Im = complex.Imaginary;
                                this.conductor.el_VthLe = num5;
                            }
                            else
                            {
                                this.conductor.el_Zete_Re = complex.Real;
                                this.conductor.el_Zete_Im = complex.Imaginary;
                                this.conductor.el_VthTe = num5;
                            }
                        }
                    }

                    // The dialog result depends only on the converted impedance. For example, with
                    // BN 0, typing 0 and 0 with a voltage of 5 saves those values and still
                    // returns Cancel.
                    bool flag3 = num == 0.0 && num2 == 0.0;
                    if (flag3)
                    {
                        base.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        base.DialogResult = DialogResult.OK;
                    }
                    YB.O(diy, false);
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                VL.O("Exception in OK clicked: ", ex, null);
            }
        }

        /// <summary>
        /// Builds the caption and label texts from GDN.O pieces and translated text. The impedance
        /// label pair depends on both Settings.BN (1 or any other value) and the longitudinal flag,
        /// which gives four combinations.
        /// </summary>
        private void SetCaptions(bool isLongitudinal)
        {
            if (isLongitudinal)
            {
                this.Text = GDN.O(64543) + ((MainApplication)diy).O.O("Conductors SideS");
            }
            else
            {
                this.Text = GDN.O(64543) + ((MainApplication)diy).O.O("Conductors SideE");
            }
            this.sideInfoLabel.Text = GDN.O(64556) + ((MainApplication)diy).O.O(GDN.O(64561)) + GDN.O(64584);
            string text = ((MainApplication)diy).O.O(GDN.O(64593));
            if (diy.Settings.BN == 1)
            {
                if (isLongitudinal)
                {
                    this.impedanceReLabel.Text = GDN.O(64616) + text + GDN.O(64584);
                    this.impedanceImLabel.Text = GDN.O(64627) + text + GDN.O(64636);
                }
                else
                {
                    this.impedanceReLabel.Text = GDN.O(64649) + text + GDN.O(64584);
                    this.impedanceImLabel.Text = GDN.O(64660) + text + GDN.O(64636);
                }
            }
            else if (isLongitudinal)
            {
                this.impedanceReLabel.Text = GDN.O(64669) + text + GDN.O(64676);
                this.impedanceImLabel.Text = GDN.O(64669) + text + GDN.O(64691);
            }
            else
            {
                this.impedanceReLabel.Text = GDN.O(64706) + text + GDN.O(64676);
                this.impedanceImLabel.Text = GDN.O(64706) + text + GDN.O(64691);
            }
            // The voltage label reuses the translated text that forms the middle of sideInfoLabel.
            this.voltageLabel.Text = ((MainApplication)diy).O.O(GDN.O(64561));
            this.voltageLabel.ToolTip = ((MainApplication)diy).O.O("Use values of this Conductors");
        }

        /// <summary>
        /// Tells the boxes apart by their designer names: amp is the voltage box, amo the real
        /// impedance box and amn the imaginary one. With BN 0 all three must parse as double. With
        /// BN 1 the voltage is not checked and amn must parse. The name box, ams, is also routed
        /// here but matches no branch.
        /// </summary>
        private void TextEdit_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextEdit)
            {
                TextEdit textEdit = (TextEdit)sender;
                if (textEdit.Name == "amp")
                {
                    if (diy.Settings.BN == 0)
                    {
                        double num;
                        bool cancel = !double.TryParse(textEdit.Text, out num);
                        e.Cancel = cancel;
                    }
                }
                if (textEdit.Name == "amo")
                {
                    if (diy.Settings.BN == 0)
                    {
                        double num2;
                        bool cancel = !double.TryParse(textEdit.Text, out num2);
                        e.Cancel = cancel;
                    }
                }
                if (textEdit.Name == "amn")
                {
                    if (diy.Settings.BN == 0)
                    {
                        double num3;
                        bool cancel = !double.TryParse(textEdit.Text, out num3);
                        e.Cancel = cancel;
                    }
                }
                // With BN 1 the amo box rejects only text that parses to a negative number. For
                // example "-2" cancels validation, while "abc" passes here, fails the parse in
                // OkButton_Click and so leads to Cancel.
                if (textEdit.Name == "amo")
                {
                    if (diy.Settings.BN == 1)
                    {
                        double num4;
                        if (double.TryParse(textEdit.Text, out num4))
                        {
                            bool cancel = num4 < 0.0;
                            e.Cancel = cancel;
                        }
                    }
                }
                if (textEdit.Name == "amn")
                {
                    if (diy.Settings.BN == 1)
                    {
                        double num5;
                        bool cancel = !double.TryParse(textEdit.Text, out num5);
                        e.Cancel = cancel;
                    }
                }
            }
        }

        private void NameTextEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Supplies the translated message shown when validation of the voltage box fails.
        /// </summary>
        private void VoltageTextEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O("Enter correct value");
        }

        private void ImpedanceReTextEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O("Enter correct value");
        }

        private void ImpedanceImTextEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O("Enter correct value");
        }

        private void ImpedanceReTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I && e.Modifiers == Keys.Control)
            {
                this.impedanceReTextEdit.Text = double.PositiveInfinity.ToString();
            }
        }

        private void ImpedanceImTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I && e.Modifiers == Keys.Control)
            {
                if (diy.Settings.BN == 0)
                {
                    this.impedanceImTextEdit.Text = double.PositiveInfinity.ToString();
                }
            }
        }


        /// <summary>
        /// Read through IsSendingEnd; OkButton_Click uses it to choose between the SiteS and SiteE
        /// field groups.
        /// </summary>
        private bool isSendingEnd;

        /// <summary>
        /// The conductor whose fields the constructor loads and OkButton_Click writes.
        /// </summary>
        private Conductors conductor;

        /// <summary>
        /// Selects the longitudinal (VthL) or transverse (VthT) field set for both loading and
        /// saving.
        /// </summary>
        private bool isLongitudinal;

        private IContainer components;

        private PanelControl mainPanel;

        private SimpleButton okButton;

        private LabelControl indexLabel;

        private LabelControl sideLabel;

        private TextEdit indexTextEdit;

        private TextEdit tagTextEdit;

        private LabelControl tagLabel;

        private TextEdit sideTextEdit;

        private LabelControl voltageLabel;

        private LabelControl sectionLabel;

        private LabelControl titleLabel;

        private TextEdit impedanceImTextEdit;

        private TextEdit impedanceReTextEdit;

        private TextEdit voltageTextEdit;

        private LabelControl impedanceImLabel;

        private LabelControl impedanceReLabel;

        private TextEdit sideInfoTextEdit;

        private LabelControl sideInfoLabel;

        private LabelControl nameLabel;

        private TextEdit nameTextEdit;
        /// <summary>
        /// Disposes the designer's components, when there are any, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their event handlers. TextEdit_Validating
        /// compares against the Name strings set here (amp, amo, amn), so renaming one of these
        /// controls turns off its validation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CW));
            this.mainPanel = new PanelControl();
            this.nameLabel = new LabelControl();
            this.nameTextEdit = new TextEdit();
            this.impedanceImLabel = new LabelControl();
            this.impedanceReLabel = new LabelControl();
            this.sideInfoTextEdit = new TextEdit();
            this.sideInfoLabel = new LabelControl();
            this.voltageLabel = new LabelControl();
            this.sectionLabel = new LabelControl();
            this.titleLabel = new LabelControl();
            this.impedanceImTextEdit = new TextEdit();
            this.impedanceReTextEdit = new TextEdit();
            this.voltageTextEdit = new TextEdit();
            this.tagTextEdit = new TextEdit();
            this.tagLabel = new LabelControl();
            this.sideTextEdit = new TextEdit();
            this.indexTextEdit = new TextEdit();
            this.sideLabel = new LabelControl();
            this.indexLabel = new LabelControl();
            this.okButton = new SimpleButton();
            this.mainPanel.BeginInit();
            this.mainPanel.SuspendLayout();
            this.nameTextEdit.Properties.BeginInit();
            this.sideInfoTextEdit.Properties.BeginInit();
            this.impedanceImTextEdit.Properties.BeginInit();
            this.impedanceReTextEdit.Properties.BeginInit();
            this.voltageTextEdit.Properties.BeginInit();
            this.tagTextEdit.Properties.BeginInit();
            this.sideTextEdit.Properties.BeginInit();
            this.indexTextEdit.Properties.BeginInit();
            base.SuspendLayout();
            this.mainPanel.AutoSize = true;
            this.mainPanel.BorderStyle = BorderStyles.NoBorder;
            this.mainPanel.Controls.Add(this.nameLabel);
            this.mainPanel.Controls.Add(this.nameTextEdit);
            this.mainPanel.Controls.Add(this.impedanceImLabel);
            this.mainPanel.Controls.Add(this.impedanceReLabel);
            this.mainPanel.Controls.Add(this.sideInfoTextEdit);
            this.mainPanel.Controls.Add(this.sideInfoLabel);
            this.mainPanel.Controls.Add(this.voltageLabel);
            this.mainPanel.Controls.Add(this.sectionLabel);
            this.mainPanel.Controls.Add(this.titleLabel);
            this.mainPanel.Controls.Add(this.impedanceImTextEdit);
            this.mainPanel.Controls.Add(this.impedanceReTextEdit);
            this.mainPanel.Controls.Add(this.voltageTextEdit);
            this.mainPanel.Controls.Add(this.tagTextEdit);
            this.mainPanel.Controls.Add(this.tagLabel);
            this.mainPanel.Controls.Add(this.sideTextEdit);
            this.mainPanel.Controls.Add(this.indexTextEdit);
            this.mainPanel.Controls.Add(this.sideLabel);
            this.mainPanel.Controls.Add(this.indexLabel);
            this.mainPanel.Controls.Add(this.okButton);
            this.mainPanel.Location = new Point(2, 3);
            this.mainPanel.MinimumSize = new Size(200, 70);
            this.mainPanel.Name = "amg";
            this.mainPanel.Size = new Size(313, 321);
            this.mainPanel.TabIndex = 518;
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.nameLabel.Location = new Point(10, 35);
            this.nameLabel.Name = "amr";
            this.nameLabel.Size = new Size(168, 26);
            this.nameLabel.TabIndex = 591;
            this.nameLabel.Text = "Name";
            this.nameTextEdit.Location = new Point(184, 39);
            this.nameTextEdit.Name = "ams";
            this.nameTextEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.nameTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.nameTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.nameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextEdit.Size = new Size(120, 20);
            this.nameTextEdit.TabIndex = 1;
            this.nameTextEdit.InvalidValue += this.NameTextEdit_InvalidValue;
            this.nameTextEdit.Validating += this.TextEdit_Validating;
            this.impedanceImLabel.AutoEllipsis = true;
            this.impedanceImLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.impedanceImLabel.Location = new Point(10, 262);
            this.impedanceImLabel.Name = "EN";
            this.impedanceImLabel.Size = new Size(168, 26);
            this.impedanceImLabel.TabIndex = 589;
            this.impedanceImLabel.Text = "Voltage Imag [V]";
            this.impedanceReLabel.AutoEllipsis = true;
            this.impedanceReLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.impedanceReLabel.Location = new Point(10, 236);
            this.impedanceReLabel.Name = "CN";
            this.impedanceReLabel.Size = new Size(168, 26);
            this.impedanceReLabel.TabIndex = 588;
            this.impedanceReLabel.Text = "Impedance Imag [Ω]";
            this.sideInfoTextEdit.EditValue = "Side";
            this.sideInfoTextEdit.Location = new Point(184, 184);
            this.sideInfoTextEdit.Name = "amq";
            this.sideInfoTextEdit.Properties.Appearance.BackColor = Color.White;
            this.sideInfoTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.sideInfoTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.sideInfoTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.sideInfoTextEdit.Properties.ReadOnly = true;
            this.sideInfoTextEdit.Size = new Size(120, 20);
            this.sideInfoTextEdit.TabIndex = 5;
            this.sideInfoLabel.AutoEllipsis = true;
            this.sideInfoLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.sideInfoLabel.Location = new Point(10, 182);
            this.sideInfoLabel.Name = "UN";
            this.sideInfoLabel.Size = new Size(168, 26);
            this.sideInfoLabel.TabIndex = 586;
            this.sideInfoLabel.Text = "Side";
            this.voltageLabel.AutoEllipsis = true;
            this.voltageLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.voltageLabel.Location = new Point(10, 210);
            this.voltageLabel.Name = "XN";
            this.voltageLabel.Size = new Size(168, 26);
            this.voltageLabel.TabIndex = 585;
            this.voltageLabel.Text = "Edit this Conductors";
            this.sectionLabel.AutoEllipsis = true;
            this.sectionLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.sectionLabel.Location = new Point(10, 150);
            this.sectionLabel.Name = "FN";
            this.sectionLabel.Size = new Size(168, 26);
            this.sectionLabel.TabIndex = 584;
            this.sectionLabel.Text = "Tag";
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.titleLabel.Location = new Point(10, 3);
            this.titleLabel.Name = "JN";
            this.titleLabel.Size = new Size(168, 26);
            this.titleLabel.TabIndex = 583;
            this.titleLabel.Text = "Conductors";
            this.impedanceImTextEdit.Location = new Point(184, 264);
            this.impedanceImTextEdit.Name = "amn";
            this.impedanceImTextEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.impedanceImTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.impedanceImTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.impedanceImTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.impedanceImTextEdit.Size = new Size(120, 20);
            this.impedanceImTextEdit.TabIndex = 8;
            this.impedanceImTextEdit.InvalidValue += this.ImpedanceImTextEdit_InvalidValue;
            this.impedanceImTextEdit.KeyDown += this.ImpedanceImTextEdit_KeyDown;
            this.impedanceImTextEdit.Validating += this.TextEdit_Validating;
            this.impedanceReTextEdit.Location = new Point(184, 238);
            this.impedanceReTextEdit.Name = "amo";
            this.impedanceReTextEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.impedanceReTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.impedanceReTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.impedanceReTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.impedanceReTextEdit.Size = new Size(120, 20);
            this.impedanceReTextEdit.TabIndex = 7;
            this.impedanceReTextEdit.InvalidValue += this.ImpedanceReTextEdit_InvalidValue;
            this.impedanceReTextEdit.KeyDown += this.ImpedanceReTextEdit_KeyDown;
            this.impedanceReTextEdit.Validating += this.TextEdit_Validating;
            this.voltageTextEdit.Location = new Point(184, 212);
            this.voltageTextEdit.Name = "amp";
            this.voltageTextEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.voltageTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.voltageTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.voltageTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.voltageTextEdit.Size = new Size(120, 20);
            this.voltageTextEdit.TabIndex = 6;
            this.voltageTextEdit.InvalidValue += this.VoltageTextEdit_InvalidValue;
            this.voltageTextEdit.Validating += this.TextEdit_Validating;
            this.tagTextEdit.Location = new Point(184, 117);
            this.tagTextEdit.Name = "aml";
            this.tagTextEdit.Properties.Appearance.BackColor = Color.White;
            this.tagTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.tagTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tagTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tagTextEdit.Properties.ReadOnly = true;
            this.tagTextEdit.Size = new Size(120, 20);
            this.tagTextEdit.TabIndex = 4;
            this.tagLabel.AutoEllipsis = true;
            this.tagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.tagLabel.Location = new Point(10, 113);
            this.tagLabel.Name = "NN";
            this.tagLabel.Size = new Size(168, 26);
            this.tagLabel.TabIndex = 578;
            this.tagLabel.Text = "Tag";
            this.sideTextEdit.Location = new Point(184, 91);
            this.sideTextEdit.Name = "amm";
            this.sideTextEdit.Properties.Appearance.BackColor = Color.White;
            this.sideTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.sideTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.sideTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.sideTextEdit.Properties.ReadOnly = true;
            this.sideTextEdit.Size = new Size(120, 20);
            this.sideTextEdit.TabIndex = 3;
            this.indexTextEdit.Location = new Point(184, 65);
            this.indexTextEdit.Name = "amk";
            this.indexTextEdit.Properties.Appearance.BackColor = Color.White;
            this.indexTextEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.indexTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.indexTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.indexTextEdit.Properties.ReadOnly = true;
            this.indexTextEdit.Size = new Size(120, 20);
            this.indexTextEdit.TabIndex = 2;
            this.sideLabel.AutoEllipsis = true;
            this.sideLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.sideLabel.Location = new Point(10, 87);
            this.sideLabel.Name = "amj";
            this.sideLabel.Size = new Size(168, 26);
            this.sideLabel.TabIndex = 575;
            this.sideLabel.Text = "Side";
            this.indexLabel.AutoEllipsis = true;
            this.indexLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.indexLabel.Location = new Point(10, 63);
            this.indexLabel.Name = "ami";
            this.indexLabel.Size = new Size(168, 26);
            this.indexLabel.TabIndex = 573;
            this.indexLabel.Text = "Index";
            this.okButton.Location = new Point(184, 290);
            this.okButton.Name = "amh";
            this.okButton.Size = new Size(120, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = GDN.O(4748);
            this.okButton.Click += this.OkButton_Click;
            base.Appearance.ForeColor = SystemColors.ControlText;
            base.Appearance.Options.UseForeColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(318, 328);
            base.Controls.Add(this.mainPanel);
            base.IconOptions.Icon = (Icon)componentResourceManager.GetObject(GDN.O(65019));
            this.MaximumSize = new Size(320, 368);
            this.MinimumSize = new Size(320, 360);
            base.Name = "CW";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit this Conductors";
            this.mainPanel.EndInit();
            this.mainPanel.ResumeLayout(false);
            this.nameTextEdit.Properties.EndInit();
            this.sideInfoTextEdit.Properties.EndInit();
            this.impedanceImTextEdit.Properties.EndInit();
            this.impedanceReTextEdit.Properties.EndInit();
            this.voltageTextEdit.Properties.EndInit();
            this.tagTextEdit.Properties.EndInit();
            this.sideTextEdit.Properties.EndInit();
            this.indexTextEdit.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
