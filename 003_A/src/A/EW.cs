using DevExpress.LookAndFeel;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// State lives in isStart, ptyp and conductor, which only the constructor sets and
    /// okButton_Click reads, so the dialog saves to the same side and field pair it displayed.
    /// </summary>
    public class EW : CD
    {
        public EW(IApplication App, Conductors Cndtr, bool ReqIsStart, bool Ptyp)
            : base(App)
        {
            // These defaults hold only until the try block replaces them; if it throws first, the
            // dialog keeps isStart true and an empty Conductors.
            this.isStart = true;
            this.conductor = new Conductors();
            try
            {
                WaitCursor.AN();
                // InitializeComponent must run first, because it creates the controls and sets
                // designer text that would otherwise overwrite the captions and values assigned
                // below.
                this.InitializeComponent();
                this.conductor = Cndtr;
                this.ptyp = Ptyp;
                this.UpdateCaptions(Ptyp);
                bool flag = false;
                string text = Cndtr.idx.ToString();
                // A conductor with dv_N equal to 1 is edited at its start whatever ReqIsStart
                // says; for example, ReqIsStart false with dv_N 1 gives isStart true.
                this.isStart = ((ReqIsStart || Cndtr.dv_N == 1) ? true : false);
                if (this.isStart)
                {
                    // An empty or null SiteS falls back to the index followed by a fixed suffix;
                    // for example, idx 7 gives "7" plus GDN.O(5338).
                    if (Cndtr.SiteS != "" && Cndtr.SiteS != null)
                    {
                        text = Cndtr.SiteS;
                    }
                    else
                    {
                        text += GDN.O(5338);
                    }
                }
                else
                {
                    text = ((Cndtr.SiteE != "" && Cndtr.SiteE != null) ? Cndtr.SiteE : (text + GDN.O(5341)));
                }
                this.siteEdit.Text = text;
                this.indexEdit.Text = Cndtr.idx.ToString();
                if (ReqIsStart || Cndtr.dv_N == 1)
                {
                    this.sideEdit.Text = ((MainApplication)this.diy).O.O(GDN.O(63319));
                }
                else
                {
                    this.sideEdit.Text = ((MainApplication)this.diy).O.O(GDN.O(63342));
                }
                this.tagEdit.Text = Cndtr.Tag.ToString();
                Complex complex;
                // Side and Ptyp together pick one of four pairs: start with Ptyp reads el_Zes,
                // start without it reads el_Zets, end with Ptyp reads el_Zee, and end without it
                // reads el_Zete. The Vth field of the same set is checked alongside.
                if (ReqIsStart || Cndtr.dv_N == 1)
                {
                    if (Ptyp)
                    {
                        complex = new Complex(Cndtr.el_Zes_Re, Cndtr.el_Zes_Im);
                        flag = Cndtr.el_VthLs > 0.0;
                    }
                    else
                    {
                        complex = new Complex(Cndtr.el_Zets_Re, Cndtr.el_Zets_Im);
                        flag = Cndtr.el_VthTs > 0.0;
                    }
                }
                else if (Ptyp)
                {
                    complex = new Complex(Cndtr.el_Zee_Re, Cndtr.el_Zee_Im);
                    flag = Cndtr.el_VthLe > 0.0;
                }
                else
                {
                    complex = new Complex(Cndtr.el_Zete_Re, Cndtr.el_Zete_Im);
                    flag = Cndtr.el_VthTe > 0.0;
                }
                // A positive Vth value only produces a message through VL.AN; the impedance is
                // still shown, and okButton_Click later resets that Vth field to 0.
                if (flag)
                {
                    VL.AN(((MainApplication)this.diy).O.O(GDN.O(64440)));
                }
                // In BN 0 the stored parts are shown as they are. Any other BN value passes them
                // through BVN.O, then applies XL.O to the second result.
                if (this.diy.Settings.BN == 0)
                {
                    this.realEdit.Text = complex.Real.ToString(HFX.CJ);
                    this.imaginaryEdit.Text = complex.Imaginary.ToString(HFX.CJ);
                }
                else
                {
                    this.imaginaryEdit.ToolTip = "";
                    double num = 0.0;
                    double num2 = 0.0;
                    BVN.O(complex.Real, complex.Imaginary, ref num, ref num2);
                    this.realEdit.Text = num.ToString(HFX.CJ);
                    this.imaginaryEdit.Text = XL.O(num2).ToString(HFX.CJ);
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(64463), ex, null);
            }
        }

        /// <summary>
        /// Lets the caller learn which side the dialog edited after it closes.
        /// </summary>
        public bool IsStart
        {
            get
            {
                return this.isStart;
            }
        }

        public event EventHandler Changed;

        private void EW_Load(object sender, EventArgs e)
        {
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // When BVN.kwu returns false, the handler leaves without saving, setting
                // DialogResult or closing, so the dialog stays open.
                if (!BVN.kwu(this.diy))
                {
                    return;
                }
                bool flag = false;
                new List<Conductors>();
                double num = 0.0;
                double num2 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                Complex complex = new Complex(0.0, 0.0);
                // Only the branch that matches BN can run. For a BN other than 0 or 1, flag stays
                // false and nothing is saved. double.TryParse writes 0 to its output when it
                // fails.
                if (this.diy.Settings.BN == 0 && double.TryParse(this.realEdit.Text, out num) && double.TryParse(this.imaginaryEdit.Text, out num2))
                {
                    complex = new Complex(num, num2);
                    flag = true;
                }
                if (this.diy.Settings.BN == 1 && double.TryParse(this.realEdit.Text, out num3) && double.TryParse(this.imaginaryEdit.Text, out num4))
                {
                    // XL.AN is applied to the imaginary-edit value before BVN.AN turns the pair
                    // back into the real and imaginary parts held in num and num2.
                    BVN.AN(num3, XL.AN(num4), ref num, ref num2);
                    complex = new Complex(num, num2);
                    flag = true;
                }
                if (flag)
                {
                    // An infinite part, such as one entered with Ctrl+I, only produces a message
                    // naming the site, and the value is still stored. In BN 1 mode only the
                    // converted real part is checked.
                    if (this.diy.Settings.BN == 0 && (num == double.PositiveInfinity || num2 == double.PositiveInfinity))
                    {
                        VL.AN(((MainApplication)this.diy).O.O(GDN.O(63839), new object[]
                        {
                            this.siteEdit.Text
                        }));
                    }
                    if (this.diy.Settings.BN == 1 && num == double.PositiveInfinity)
                    {
                        VL.AN(((MainApplication)this.diy).O.O(GDN.O(63839), new object[]
                        {
                            this.siteEdit.Text
                        }));
                    }
                    // For example, with BN 0, the start side, Ptyp true, real "1.5" and imaginary
                    // "-2": SiteS takes the site text, el_Zes_Re becomes 1.5, el_Zes_Im becomes
                    // -2, and el_VthLs is reset to 0.
                    if (this.isStart)
                    {
                        this.conductor.SiteS = this.siteEdit.Text;
                        if (this.ptyp)
                        {
                            this.conductor.el_Zes_Re = complex.Real;
                            this.conductor.el_Zes_Im = complex.Imaginary;
                            this.conductor.el_VthLs = 0.0;
                        }
                        else
                        {
                            this.conductor.el_Zets_Re = complex.Real;
                            this.conductor.el_Zets_Im = complex.Imaginary;
                            this.conductor.el_VthTs = 0.0;
                        }
                    }
                    else
                    {
                        this.conductor.SiteE = this.siteEdit.Text;
                        if (this.ptyp)
                        {
                            this.conductor.el_Zee_Re = complex.Real;
                            this.conductor.el_Zee_Im = complex.Imaginary;
                            this.conductor.el_VthLe = 0.0;
                        }
                        else
                        {
                            this.conductor.el_Zete_Re = complex.Real;
                            this.conductor.el_Zete_Im = complex.Imaginary;
                            this.conductor.el_VthTe = 0.0;
                        }
                    }
                }
                // The result follows num and num2 rather than flag. A parsed 0+0j is still written
                // above but reports Cancel. When the real edit does not parse, both values stay 0,
                // which also gives Cancel.
                if (num == 0.0 && num2 == 0.0)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
                // YB.O runs before Close on both outcomes.
                YB.O(this.diy, false);
                base.Close();
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(63862), ex, null);
            }
        }

        /// <summary>
        /// siteEdit, realEdit and imaginaryEdit share this handler. It tells them apart only by
        /// comparing Name with GDN.O(63919) and GDN.O(63942), so renaming a control in
        /// InitializeComponent drops its check.
        /// </summary>
        private void edit_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextEdit)
            {
                TextEdit textEdit = (TextEdit)sender;
                if (textEdit.Name == GDN.O(63919) && this.diy.Settings.BN == 0)
                {
                    double num;
                    e.Cancel = !double.TryParse(textEdit.Text, out num);
                }
                if (textEdit.Name == GDN.O(63942) && this.diy.Settings.BN == 0)
                {
                    double num;
                    e.Cancel = !double.TryParse(textEdit.Text, out num);
                }
                // In BN 1 mode this edit rejects negative numbers. Unlike the other checks, it
                // leaves e.Cancel untouched when the text does not parse.
                if (textEdit.Name == GDN.O(63919) && this.diy.Settings.BN == 1)
                {
                    double num2;
                    if (double.TryParse(textEdit.Text, out num2))
                    {
                        e.Cancel = (num2 < 0.0);
                    }
                }
                // The edit named by GDN.O(63942) must parse in both modes.
                if (textEdit.Name == GDN.O(63942) && this.diy.Settings.BN == 1)
                {
                    double num;
                    e.Cancel = !double.TryParse(textEdit.Text, out num);
                }
            }
        }

        private void siteEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Setting ErrorText supplies the localized message the editor shows when edit_Validating
        /// cancels for this edit.
        /// </summary>
        private void realEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
        }

        private void imaginaryEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
        }

        /// <summary>
        /// Builds the window title from two localized parts joined by GDN.O(36408), with the second
        /// part chosen by ptyp. It then picks label texts for each BN and ptyp combination, and any
        /// BN other than 1 gets the BN 0 texts.
        /// </summary>
        private void UpdateCaptions(bool ptyp)
        {
            if (ptyp)
            {
                this.Text = ((MainApplication)this.diy).O.O(GDN.O(11124)) + GDN.O(36408) + ((MainApplication)this.diy).O.O(GDN.O(63965));
            }
            else
            {
                this.Text = ((MainApplication)this.diy).O.O(GDN.O(11124)) + GDN.O(36408) + ((MainApplication)this.diy).O.O(GDN.O(63988));
            }
            // Both tooltips start from the same localized text and get a mode-specific suffix
            // appended below, so this assignment must come first.
            this.realLabel.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(64011)) + GDN.O(36408);
            this.imaginaryLabel.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(64011)) + GDN.O(36408);
            if (this.diy.Settings.BN == 1)
            {
                if (ptyp)
                {
                    this.realLabel.Text = GDN.O(64034);
                    this.imaginaryLabel.Text = GDN.O(64051);
                }
                else
                {
                    this.realLabel.Text = GDN.O(64070);
                    this.imaginaryLabel.Text = GDN.O(64087);
                }
                this.realLabel.ToolTip += ((MainApplication)this.diy).O.O(GDN.O(64106));
                this.imaginaryLabel.ToolTip += ((MainApplication)this.diy).O.O(GDN.O(64129));
            }
            else
            {
                if (ptyp)
                {
                    this.realLabel.Text = GDN.O(64152);
                    this.imaginaryLabel.Text = GDN.O(64171);
                }
                else
                {
                    this.realLabel.Text = GDN.O(64190);
                    this.imaginaryLabel.Text = GDN.O(64209);
                }
                this.realLabel.ToolTip += ((MainApplication)this.diy).O.O(GDN.O(63273));
                this.imaginaryLabel.ToolTip += ((MainApplication)this.diy).O.O(GDN.O(63296));
            }
        }

        private void realEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I && e.Modifiers == Keys.Control)
            {
                this.realEdit.Text = double.PositiveInfinity.ToString();
            }
        }

        private void imaginaryEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Restricted to BN 0, the only mode in which okButton_Click checks the imaginary value
            // for infinity.
            if (e.KeyCode == Keys.I && e.Modifiers == Keys.Control && this.diy.Settings.BN == 0)
            {
                this.imaginaryEdit.Text = double.PositiveInfinity.ToString();
            }
        }

        /// <summary>
        /// Disposes the designer container, when one is set, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs site, index, side, tag, real, imaginary, then OK. Index, side and tag are
        /// read-only with white backgrounds, while the three editable fields are pale yellow. The
        /// size limits fix the width at 328 and let the height vary between 300 and 308.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EW));
            this.panel = new PanelControl();
            this.siteLabel = new LabelControl();
            this.siteEdit = new TextEdit();
            this.imaginaryLabel = new LabelControl();
            this.realLabel = new LabelControl();
            this.impedanceLabel = new LabelControl();
            this.headerLabel = new LabelControl();
            this.imaginaryEdit = new TextEdit();
            this.realEdit = new TextEdit();
            this.tagEdit = new TextEdit();
            this.tagLabel = new LabelControl();
            this.sideEdit = new TextEdit();
            this.indexEdit = new TextEdit();
            this.sideLabel = new LabelControl();
            this.indexLabel = new LabelControl();
            this.okButton = new SimpleButton();
            ((ISupportInitialize)this.panel).BeginInit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.siteEdit.Properties).BeginInit();
            ((ISupportInitialize)this.imaginaryEdit.Properties).BeginInit();
            ((ISupportInitialize)this.realEdit.Properties).BeginInit();
            ((ISupportInitialize)this.tagEdit.Properties).BeginInit();
            ((ISupportInitialize)this.sideEdit.Properties).BeginInit();
            ((ISupportInitialize)this.indexEdit.Properties).BeginInit();
            base.SuspendLayout();
            this.panel.AutoSize = true;
            this.panel.BorderStyle = BorderStyles.NoBorder;
            this.panel.Controls.Add(this.siteLabel);
            this.panel.Controls.Add(this.siteEdit);
            this.panel.Controls.Add(this.imaginaryLabel);
            this.panel.Controls.Add(this.realLabel);
            this.panel.Controls.Add(this.impedanceLabel);
            this.panel.Controls.Add(this.headerLabel);
            this.panel.Controls.Add(this.imaginaryEdit);
            this.panel.Controls.Add(this.realEdit);
            this.panel.Controls.Add(this.tagEdit);
            this.panel.Controls.Add(this.tagLabel);
            this.panel.Controls.Add(this.sideEdit);
            this.panel.Controls.Add(this.indexEdit);
            this.panel.Controls.Add(this.sideLabel);
            this.panel.Controls.Add(this.indexLabel);
            this.panel.Controls.Add(this.okButton);
            this.panel.Location = new Point(2, 3);
            this.panel.MinimumSize = new Size(200, 70);
            this.panel.Name = GDN.O(62663);
            this.panel.Size = new Size(313, 268);
            this.panel.TabIndex = 518;
            this.siteLabel.AutoEllipsis = true;
            this.siteLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.siteLabel.Location = new Point(10, 35);
            this.siteLabel.Name = GDN.O(62670);
            this.siteLabel.Size = new Size(168, 26);
            this.siteLabel.TabIndex = 591;
            this.siteLabel.Text = GDN.O(62685);
            this.siteEdit.Location = new Point(184, 39);
            this.siteEdit.Name = GDN.O(62694);
            this.siteEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.siteEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.siteEdit.Properties.Appearance.Options.UseBackColor = true;
            this.siteEdit.Properties.Appearance.Options.UseForeColor = true;
            this.siteEdit.Size = new Size(120, 20);
            this.siteEdit.TabIndex = 1;
            this.siteEdit.InvalidValue += this.siteEdit_InvalidValue;
            this.siteEdit.Validating += this.edit_Validating;
            this.imaginaryLabel.AutoEllipsis = true;
            this.imaginaryLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.imaginaryLabel.Location = new Point(10, 208);
            this.imaginaryLabel.Name = GDN.O(64228);
            this.imaginaryLabel.Size = new Size(168, 26);
            this.imaginaryLabel.TabIndex = 589;
            this.imaginaryLabel.Text = GDN.O(64243);
            this.realLabel.AutoEllipsis = true;
            this.realLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.realLabel.Location = new Point(10, 182);
            this.realLabel.Name = GDN.O(64260);
            this.realLabel.Size = new Size(168, 26);
            this.realLabel.TabIndex = 588;
            this.realLabel.Text = GDN.O(64275);
            this.impedanceLabel.AutoEllipsis = true;
            this.impedanceLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.impedanceLabel.Location = new Point(10, 150);
            this.impedanceLabel.Name = GDN.O(63543);
            this.impedanceLabel.Size = new Size(168, 26);
            this.impedanceLabel.TabIndex = 584;
            this.impedanceLabel.Text = GDN.O(62798);
            this.headerLabel.AutoEllipsis = true;
            this.headerLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.headerLabel.Location = new Point(10, 3);
            this.headerLabel.Name = GDN.O(62819);
            this.headerLabel.Size = new Size(168, 26);
            this.headerLabel.TabIndex = 583;
            this.headerLabel.Text = GDN.O(62842);
            this.imaginaryEdit.Location = new Point(184, 210);
            this.imaginaryEdit.Name = GDN.O(64292);
            this.imaginaryEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.imaginaryEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.imaginaryEdit.Properties.Appearance.Options.UseBackColor = true;
            this.imaginaryEdit.Properties.Appearance.Options.UseForeColor = true;
            this.imaginaryEdit.Size = new Size(120, 20);
            this.imaginaryEdit.TabIndex = 6;
            this.imaginaryEdit.ToolTip = GDN.O(64305);
            this.imaginaryEdit.InvalidValue += this.imaginaryEdit_InvalidValue;
            this.imaginaryEdit.KeyDown += this.imaginaryEdit_KeyDown;
            this.imaginaryEdit.Validating += this.edit_Validating;
            this.realEdit.Location = new Point(184, 184);
            this.realEdit.Name = GDN.O(64322);
            this.realEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.realEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.realEdit.Properties.Appearance.Options.UseBackColor = true;
            this.realEdit.Properties.Appearance.Options.UseForeColor = true;
            this.realEdit.Size = new Size(120, 20);
            this.realEdit.TabIndex = 5;
            this.realEdit.ToolTip = GDN.O(64305);
            this.realEdit.InvalidValue += this.realEdit_InvalidValue;
            this.realEdit.KeyDown += this.realEdit_KeyDown;
            this.realEdit.Validating += this.edit_Validating;
            this.tagEdit.Location = new Point(184, 117);
            this.tagEdit.Name = GDN.O(62859);
            this.tagEdit.Properties.Appearance.BackColor = Color.White;
            this.tagEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.tagEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tagEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tagEdit.Properties.ReadOnly = true;
            this.tagEdit.Size = new Size(120, 20);
            this.tagEdit.TabIndex = 4;
            this.tagLabel.AutoEllipsis = true;
            this.tagLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.tagLabel.Location = new Point(10, 113);
            this.tagLabel.Name = GDN.O(14429);
            this.tagLabel.Size = new Size(168, 26);
            this.tagLabel.TabIndex = 578;
            this.tagLabel.Text = GDN.O(14442);
            this.sideEdit.Location = new Point(184, 91);
            this.sideEdit.Name = GDN.O(62872);
            this.sideEdit.Properties.Appearance.BackColor = Color.White;
            this.sideEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.sideEdit.Properties.Appearance.Options.UseBackColor = true;
            this.sideEdit.Properties.Appearance.Options.UseForeColor = true;
            this.sideEdit.Properties.ReadOnly = true;
            this.sideEdit.Size = new Size(120, 20);
            this.sideEdit.TabIndex = 3;
            this.indexEdit.Location = new Point(184, 65);
            this.indexEdit.Name = GDN.O(62887);
            this.indexEdit.Properties.Appearance.BackColor = Color.White;
            this.indexEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.indexEdit.Properties.Appearance.Options.UseBackColor = true;
            this.indexEdit.Properties.Appearance.Options.UseForeColor = true;
            this.indexEdit.Properties.ReadOnly = true;
            this.indexEdit.Size = new Size(120, 20);
            this.indexEdit.TabIndex = 2;
            this.sideLabel.AutoEllipsis = true;
            this.sideLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.sideLabel.Location = new Point(10, 87);
            this.sideLabel.Name = GDN.O(62908);
            this.sideLabel.Size = new Size(168, 26);
            this.sideLabel.TabIndex = 575;
            this.sideLabel.Text = GDN.O(62923);
            this.indexLabel.AutoEllipsis = true;
            this.indexLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.indexLabel.Location = new Point(10, 63);
            this.indexLabel.Name = GDN.O(62932);
            this.indexLabel.Size = new Size(168, 26);
            this.indexLabel.TabIndex = 573;
            this.indexLabel.Text = GDN.O(62953);
            this.okButton.Location = new Point(184, 236);
            this.okButton.Name = GDN.O(62422);
            this.okButton.Size = new Size(120, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = GDN.O(4748);
            this.okButton.Click += this.okButton_Click;
            base.Appearance.ForeColor = SystemColors.ControlText;
            base.Appearance.Options.UseForeColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(318, 276);
            base.Controls.Add(this.panel);
            base.IconOptions.Icon = (Icon)componentResourceManager.GetObject(GDN.O(64335));
            this.MaximumSize = new Size(328, 308);
            this.MinimumSize = new Size(328, 300);
            base.Name = GDN.O(64390);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = GDN.O(64411);
            this.Load += this.EW_Load;
            ((ISupportInitialize)this.panel).EndInit();
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)this.siteEdit.Properties).EndInit();
            ((ISupportInitialize)this.imaginaryEdit.Properties).EndInit();
            ((ISupportInitialize)this.realEdit.Properties).EndInit();
            ((ISupportInitialize)this.tagEdit.Properties).EndInit();
            ((ISupportInitialize)this.sideEdit.Properties).EndInit();
            ((ISupportInitialize)this.indexEdit.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// True when the start side is edited; okButton_Click uses it to choose between SiteS and
        /// SiteE and their impedance fields.
        /// </summary>
        private bool isStart;

        /// <summary>
        /// The Conductors passed to the constructor; okButton_Click writes the site name, impedance
        /// and Vth reset into it.
        /// </summary>
        private Conductors conductor;

        /// <summary>
        /// Chooses which impedance and Vth field set is shown and saved, and which captions
        /// UpdateCaptions applies.
        /// </summary>
        private bool ptyp;

        private IContainer components;

        private PanelControl panel;

        private SimpleButton okButton;

        private LabelControl indexLabel;

        private LabelControl sideLabel;

        private TextEdit indexEdit;

        private TextEdit tagEdit;

        private LabelControl tagLabel;

        private TextEdit sideEdit;

        private LabelControl impedanceLabel;

        private LabelControl headerLabel;

        /// <summary>
        /// Holds the imaginary part in BN 0 mode, or the XL.O-converted second BVN.O result
        /// otherwise.
        /// </summary>
        private TextEdit imaginaryEdit;

        /// <summary>
        /// Holds the real part in BN 0 mode, or the first BVN.O result otherwise.
        /// </summary>
        private TextEdit realEdit;

        private LabelControl imaginaryLabel;

        private LabelControl realLabel;

        private LabelControl siteLabel;

        private TextEdit siteEdit;
    }
}
