/*
 * A dialog that builds a chain string from layer entries and hands it back to its owner. A layer
 * entry is a name, a ratio and a thickness. The upper button joins these into a row of the layer
 * function box. The lower button prefixes that row text with the chosen frequency-dependence name
 * and appends the result, separated by '&', to the chain box. The chain box can start from text
 * passed in by the owner. Confirm copies the chain text into msChainMultiLayerParams, raises RN,
 * then closes the form.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

#region Using directives

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace A
{
    public class RW : CD
    {
        /// <summary>
        /// Backing delegate for RN; it is read directly when the event is raised in
        /// btnConfirm_Click.
        /// </summary>
        private EventHandler layerParamsConfirmed;

        /// <summary>
        /// Holds the chain text only as captured at confirm; later edits to the chain box do not
        /// reach it.
        /// </summary>
        private string chainMultiLayerParams;

        /// <summary>
        /// Container that Dispose releases.
        /// </summary>
        private IContainer components;

        private LabelControl lblAddLayerFunction;

        private PanelControl panelMain;

        private SimpleButton btnConfirm;

        private LabelControl lblFinalLayerFunction;

        private TextEdit txtChainFunction;

        private ComboBoxEdit cboFrequencyDependence;

        private SimpleButton btnAddLayerParams;

        private LabelControl lblLayerName;

        private TextEdit txtPoissonRatio;

        private TextEdit txtLayerName;

        private LabelControl lblPoissonRatio;

        private LabelControl lblLayerFunction;

        private TextEdit txtLayerThickness;

        private LabelControl lblLayerThickness;

        private SimpleButton btnAddChainFunction;

        private TextEdit txtLayerFunctionParams;

        /// <summary>
        /// Builds the controls without setting diy or the starting chain text.
        /// </summary>
        public RW()
        {
            this.InitializeComponent();
        }

        public RW(IApplication owner, string chainParams)
        {
            // RW_Load casts diy to MainApplication, so the owner passed here must be a MainApplication.
            this.diy = owner;
            this.InitializeComponent();
            // Seeding the chain box means later additions are joined after this text with '&'
            // rather than replacing it.
            this.txtChainFunction.Text = chainParams;
        }

        public event EventHandler RN
        {
            add
            {
                // Lock-free subscribe: read the field, combine, and swap only if the field still
                // holds what was read; if another thread changed it in between, retry with the
                // newer value.
                EventHandler eventHandler = this.layerParamsConfirmed;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.layerParamsConfirmed, eventHandler3, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                // Same compare-and-swap retry as add, using Delegate.Remove so concurrent
                // unsubscribes are not lost.
                EventHandler eventHandler = this.layerParamsConfirmed;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.layerParamsConfirmed, eventHandler3, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public string msChainMultiLayerParams
        {
            get => this.chainMultiLayerParams;
            set => this.chainMultiLayerParams = value;
        }

        private void RW_Load(object sender, EventArgs e)
        {
            ((MainApplication)this.diy).O.O(this);
            // Fills the combo with five frequency-dependence names; because its text editor is
            // disabled, its Text is always one of these once an item is chosen.
            QR.O(this.cboFrequencyDependence, new string[]
            {
                XGSLabGlobals.Enums.SoilFreqDep.FrequencyConstant.ToString(),
                XGSLabGlobals.Enums.SoilFreqDep.FrequencyVariable.ToString(),
                XGSLabGlobals.Enums.SoilFreqDep.ModulusAndDampingConstant.ToString(),
                XGSLabGlobals.Enums.SoilFreqDep.ModulusAndDampingVariable.ToString(),
                XGSLabGlobals.Enums.SoilFreqDep.ModulusVariable.ToString()
            });
            // Selecting the first item up front keeps the combo text from being empty when a row
            // is added.
            this.cboFrequencyDependence.SelectedIndex = 0;
            this.lblLayerName.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(65620)) + GDN.O(65699);
            this.lblPoissonRatio.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(65710));
            this.lblLayerThickness.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(65791)) + GDN.O(18088);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.msChainMultiLayerParams = this.txtChainFunction.Text;
            // Copying the delegate to a local keeps a concurrent unsubscribe from emptying it
            // between the null check and the call.
            EventHandler eventHandler = this.layerParamsConfirmed;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
            // Closing happens after the handlers run, so they can still read
            // msChainMultiLayerParams from the open form.
            base.Close();
        }

        private void btnAddChainFunction_Click(object sender, EventArgs e)
        {
            new ZJX();
            // Counts '&'-separated groups in the thickness box: "2/1.5/3&1/1/2000" gives 2 and
            // passes, while text with 19 '&' gives 20 groups and is rejected without adding
            // anything.
            if (this.txtLayerThickness.Text.Split('&').GetLength(0) > 19)
            {
                VL.NN(((MainApplication)this.diy).O.O(GDN.O(65864)));
                return;
            }
            string text = this.txtLayerName.Text + GDN.O(65887) + this.txtPoissonRatio.Text + GDN.O(65887) + this.txtLayerThickness.Text;
            // The separator is left out when the box is empty, so the first entry has no leading
            // separator.
            if (this.txtLayerFunctionParams.Text == "")
            {
                this.txtLayerFunctionParams.Text += text;
            }
            else
            {
                TextEdit textEdit = this.txtLayerFunctionParams;
                textEdit.Text = textEdit.Text + GDN.O(65890) + text;
            }
            this.txtLayerName.Text = "";
            // Resets the ratio to the same "100" the designer gives it, ready for the next entry.
            this.txtPoissonRatio.Text = "100";
            this.txtLayerThickness.Text = "";
        }

        private void btnAddLayerParams_Click(object sender, EventArgs e)
        {
            // Uses the same separator between the combo name and the rows as between rows, so the
            // row text follows the name as one string.
            string text = this.cboFrequencyDependence.Text + GDN.O(65890) + this.txtLayerFunctionParams.Text;
            if (this.txtChainFunction.Text == "")
            {
                this.txtChainFunction.Text += text;
            }
            else
            {
                TextEdit textEdit = this.txtChainFunction;
                textEdit.Text = textEdit.Text + "&" + text;
            }
            // Clearing the row box starts the next item from empty, so its first row again gets no
            // leading separator.
            this.txtLayerFunctionParams.Text = "";
        }

        private void txtLayerThickness_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
        }

        private void txtLayerName_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
        }

        private void txtPoissonRatio_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[]
            {
                GDN.O(65916),
                GDN.O(5929),
                GDN.O(65919),
                GDN.O(2189)
            });
        }

        /// <summary>
        /// Only the three named editors are checked; their names are distinct, so at most one
        /// branch sets e.Cancel. A true result keeps focus in the editor and leads to its
        /// InvalidValue message.
        /// </summary>
        private void TextEdit_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextEdit)
            {
                TextEdit textEdit = (TextEdit)sender;
                if (textEdit.Name == "txtLayerName")
                {
                    e.Cancel = ValueChecks.FN((TextEdit)sender, 0.0);
                }
                if (textEdit.Name == "txtLayerThickness")
                {
                    e.Cancel = ValueChecks.FN((TextEdit)sender, 0.0);
                }
                if (textEdit.Name == "txtPoissonRatio")
                {
                    // The ratio fails if either check with 1.0 or the check with 100.0 returns
                    // true.
                    e.Cancel = (ValueChecks.XN((TextEdit)sender, 1.0) || ValueChecks.NN((TextEdit)sender, 100.0));
                }
            }
        }

        private void txtLayerThickness_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I)
            {
                if (e.Modifiers == Keys.Control)
                {
                    this.txtLayerThickness.Text = double.PositiveInfinity.ToString();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, placing every control on panelMain. The ratio starts at "100", the
        /// combo rejects typed text, and the thickness editor shares TextEdit_Validating with the
        /// name and ratio editors.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RW));
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.txtLayerFunctionParams = new DevExpress.XtraEditors.TextEdit();
            this.btnAddChainFunction = new DevExpress.XtraEditors.SimpleButton();
            this.txtLayerThickness = new DevExpress.XtraEditors.TextEdit();
            this.lblLayerThickness = new DevExpress.XtraEditors.LabelControl();
            this.lblLayerFunction = new DevExpress.XtraEditors.LabelControl();
            this.txtPoissonRatio = new DevExpress.XtraEditors.TextEdit();
            this.txtLayerName = new DevExpress.XtraEditors.TextEdit();
            this.lblPoissonRatio = new DevExpress.XtraEditors.LabelControl();
            this.lblLayerName = new DevExpress.XtraEditors.LabelControl();
            this.btnAddLayerParams = new DevExpress.XtraEditors.SimpleButton();
            this.cboFrequencyDependence = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtChainFunction = new DevExpress.XtraEditors.TextEdit();
            this.lblFinalLayerFunction = new DevExpress.XtraEditors.LabelControl();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.lblAddLayerFunction = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayerFunctionParams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayerThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoissonRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFrequencyDependence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChainFunction.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelMain.AllowTouchScroll = true;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Controls.Add(this.txtLayerFunctionParams);
            this.panelMain.Controls.Add(this.btnAddChainFunction);
            this.panelMain.Controls.Add(this.txtLayerThickness);
            this.panelMain.Controls.Add(this.lblLayerThickness);
            this.panelMain.Controls.Add(this.lblLayerFunction);
            this.panelMain.Controls.Add(this.txtPoissonRatio);
            this.panelMain.Controls.Add(this.txtLayerName);
            this.panelMain.Controls.Add(this.lblPoissonRatio);
            this.panelMain.Controls.Add(this.lblLayerName);
            this.panelMain.Controls.Add(this.btnAddLayerParams);
            this.panelMain.Controls.Add(this.cboFrequencyDependence);
            this.panelMain.Controls.Add(this.txtChainFunction);
            this.panelMain.Controls.Add(this.lblFinalLayerFunction);
            this.panelMain.Controls.Add(this.btnConfirm);
            this.panelMain.Controls.Add(this.lblAddLayerFunction);
            this.panelMain.Location = new System.Drawing.Point(2, 2);
            this.panelMain.Name = "panelControl1";
            this.panelMain.Size = new System.Drawing.Size(336, 314);
            this.panelMain.TabIndex = 126;
            // 
            // textLayerFunctionParams
            // 
            this.txtLayerFunctionParams.Location = new System.Drawing.Point(189, 142);
            this.txtLayerFunctionParams.Name = "textLayerFunctionParams";
            this.txtLayerFunctionParams.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtLayerFunctionParams.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLayerFunctionParams.Properties.Appearance.Options.UseBackColor = true;
            this.txtLayerFunctionParams.Properties.Appearance.Options.UseForeColor = true;
            this.txtLayerFunctionParams.Size = new System.Drawing.Size(140, 20);
            this.txtLayerFunctionParams.TabIndex = 5;
            // 
            // simpleButton_AddChainFunction
            // 
            this.btnAddChainFunction.Appearance.Options.UseTextOptions = true;
            this.btnAddChainFunction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnAddChainFunction.ImageOptions.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("simpleButton_AddChainFunction.ImageOptions.Image")));
            this.btnAddChainFunction.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btnAddChainFunction.Location = new System.Drawing.Point(189, 113);
            this.btnAddChainFunction.Name = "simpleButton_AddChainFunction";
            this.btnAddChainFunction.Size = new System.Drawing.Size(140, 23);
            this.btnAddChainFunction.TabIndex = 4;
            this.btnAddChainFunction.Click += new System.EventHandler(this.btnAddChainFunction_Click);
            // 
            // txtLayerThickness
            // 
            this.txtLayerThickness.EditValue = "";
            this.txtLayerThickness.Location = new System.Drawing.Point(189, 87);
            this.txtLayerThickness.Name = "txtLayerThickness";
            this.txtLayerThickness.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtLayerThickness.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLayerThickness.Properties.Appearance.Options.UseBackColor = true;
            this.txtLayerThickness.Properties.Appearance.Options.UseForeColor = true;
            this.txtLayerThickness.Size = new System.Drawing.Size(140, 20);
            this.txtLayerThickness.TabIndex = 3;
            this.txtLayerThickness.ToolTip = "例：2/1.5/3&1/1/2000";
            this.txtLayerThickness.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtLayerThickness_InvalidValue);
            this.txtLayerThickness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLayerThickness_KeyDown);
            this.txtLayerThickness.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit_Validating);
            // 
            // labelControl5
            // 
            this.lblLayerThickness.AutoEllipsis = true;
            this.lblLayerThickness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLayerThickness.Location = new System.Drawing.Point(10, 86);
            this.lblLayerThickness.Name = "labelControl5";
            this.lblLayerThickness.Size = new System.Drawing.Size(173, 20);
            this.lblLayerThickness.TabIndex = 540;
            this.lblLayerThickness.Text = "Layer Thickness";
            // 
            // labelControl4
            // 
            this.lblLayerFunction.AutoEllipsis = true;
            this.lblLayerFunction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLayerFunction.Location = new System.Drawing.Point(10, 9);
            this.lblLayerFunction.Name = "labelControl4";
            this.lblLayerFunction.Size = new System.Drawing.Size(145, 20);
            this.lblLayerFunction.TabIndex = 539;
            this.lblLayerFunction.Text = "Layer Function";
            // 
            // txtPoissonRatio
            // 
            this.txtPoissonRatio.EditValue = "100";
            this.txtPoissonRatio.Location = new System.Drawing.Point(189, 61);
            this.txtPoissonRatio.Name = "txtPoissonRatio";
            this.txtPoissonRatio.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtPoissonRatio.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPoissonRatio.Properties.Appearance.Options.UseBackColor = true;
            this.txtPoissonRatio.Properties.Appearance.Options.UseForeColor = true;
            this.txtPoissonRatio.Size = new System.Drawing.Size(140, 20);
            this.txtPoissonRatio.TabIndex = 2;
            this.txtPoissonRatio.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtPoissonRatio_InvalidValue);
            this.txtPoissonRatio.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit_Validating);
            // 
            // txtLayerName
            // 
            this.txtLayerName.EditValue = "";
            this.txtLayerName.Location = new System.Drawing.Point(189, 35);
            this.txtLayerName.Name = "txtLayerName";
            this.txtLayerName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtLayerName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLayerName.Properties.Appearance.Options.UseBackColor = true;
            this.txtLayerName.Properties.Appearance.Options.UseForeColor = true;
            this.txtLayerName.Size = new System.Drawing.Size(140, 20);
            this.txtLayerName.TabIndex = 1;
            this.txtLayerName.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtLayerName_InvalidValue);
            this.txtLayerName.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit_Validating);
            // 
            // labelControl3
            // 
            this.lblPoissonRatio.AutoEllipsis = true;
            this.lblPoissonRatio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPoissonRatio.Location = new System.Drawing.Point(10, 60);
            this.lblPoissonRatio.Name = "labelControl3";
            this.lblPoissonRatio.Size = new System.Drawing.Size(173, 20);
            this.lblPoissonRatio.TabIndex = 535;
            this.lblPoissonRatio.Text = "Poisson\'s Ratio";
            // 
            // labelControl2
            // 
            this.lblLayerName.AutoEllipsis = true;
            this.lblLayerName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLayerName.Location = new System.Drawing.Point(10, 34);
            this.lblLayerName.Name = "labelControl2";
            this.lblLayerName.Size = new System.Drawing.Size(173, 20);
            this.lblLayerName.TabIndex = 534;
            this.lblLayerName.Text = "Layer Name";
            // 
            // simpleButton_AddLayerParams
            // 
            this.btnAddLayerParams.Appearance.Options.UseTextOptions = true;
            this.btnAddLayerParams.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnAddLayerParams.ImageOptions.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("simpleButton_AddLayerParams.ImageOptions.Image")));
            this.btnAddLayerParams.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btnAddLayerParams.Location = new System.Drawing.Point(189, 222);
            this.btnAddLayerParams.Name = "simpleButton_AddLayerParams";
            this.btnAddLayerParams.Size = new System.Drawing.Size(140, 23);
            this.btnAddLayerParams.TabIndex = 7;
            this.btnAddLayerParams.Click += new System.EventHandler(this.btnAddLayerParams_Click);
            // 
            // comboBox
            // 
            this.cboFrequencyDependence.Location = new System.Drawing.Point(189, 196);
            this.cboFrequencyDependence.Name = "comboBox";
            this.cboFrequencyDependence.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cboFrequencyDependence.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboFrequencyDependence.Properties.Appearance.Options.UseBackColor = true;
            this.cboFrequencyDependence.Properties.Appearance.Options.UseForeColor = true;
            this.cboFrequencyDependence.Properties.AppearanceDropDown.BackColor = System.Drawing.SystemColors.Control;
            this.cboFrequencyDependence.Properties.AppearanceDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboFrequencyDependence.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this.cboFrequencyDependence.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.cboFrequencyDependence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFrequencyDependence.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboFrequencyDependence.Size = new System.Drawing.Size(140, 20);
            this.cboFrequencyDependence.TabIndex = 6;
            // 
            // txtChainFunction
            // 
            this.txtChainFunction.Location = new System.Drawing.Point(189, 252);
            this.txtChainFunction.Name = "txtChainFunction";
            this.txtChainFunction.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtChainFunction.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtChainFunction.Properties.Appearance.Options.UseBackColor = true;
            this.txtChainFunction.Properties.Appearance.Options.UseForeColor = true;
            this.txtChainFunction.Size = new System.Drawing.Size(140, 20);
            this.txtChainFunction.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.lblFinalLayerFunction.AutoEllipsis = true;
            this.lblFinalLayerFunction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFinalLayerFunction.Location = new System.Drawing.Point(10, 252);
            this.lblFinalLayerFunction.Name = "labelControl1";
            this.lblFinalLayerFunction.Size = new System.Drawing.Size(173, 20);
            this.lblFinalLayerFunction.TabIndex = 525;
            this.lblFinalLayerFunction.Text = "Final Layer Function";
            // 
            // simpleButton2_AddLayer
            // 
            this.btnConfirm.Location = new System.Drawing.Point(189, 278);
            this.btnConfirm.Name = "simpleButton2_AddLayer";
            this.btnConfirm.Size = new System.Drawing.Size(140, 23);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "確定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // label_31
            // 
            this.lblAddLayerFunction.AutoEllipsis = true;
            this.lblAddLayerFunction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAddLayerFunction.Location = new System.Drawing.Point(10, 195);
            this.lblAddLayerFunction.Name = "label_31";
            this.lblAddLayerFunction.Size = new System.Drawing.Size(173, 20);
            this.lblAddLayerFunction.TabIndex = 516;
            this.lblAddLayerFunction.Text = "Add Layer Function";
            this.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(343, 319);
            this.Controls.Add(this.panelMain);
            this.IconOptions.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(353, 403);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(345, 265);
            this.Name = "RW";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optimize Layer Function";
            this.Load += new System.EventHandler(this.RW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLayerFunctionParams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayerThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoissonRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFrequencyDependence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChainFunction.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
