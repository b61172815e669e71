/*
 * Dialog that sets one of two boolean flags on a Conductors record, el_Z0s or el_Z0e, picked by
 * two mutually exclusive check boxes. The constructor rejects records whose IDMain is positive.
 * Otherwise it stores the conductor and an optional start/end hint. With a hint it ticks the
 * matching box and calls Apply at once, without waiting for the user. Without a hint the user
 * ticks a box, which enables OK, and OkButton_Click runs Apply and closes. Apply ends by setting
 * DialogResult to OK and calling CN.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace A
{
    public class OK : CD
    {
        public event EventHandler Updated;
        /// <summary>
        /// Defaults to true, so IsStart reports start whenever no hint was passed or the
        /// constructor returned early.
        /// </summary>
        private bool isStart = true;
        private Conductors conductor;
        /// <summary>
        /// Null means the dialog was opened without a hint; Apply reads this to decide whether a
        /// flag that is already set gets cleared.
        /// </summary>
        private bool? atStart;
        private IContainer components;
        private PanelControl panel;
        private SimpleButton okButton;
        private LabelControl valueLabel;
        private LabelControl terminalLabel;
        private LabelControl descriptionLabel;
        private UnitTextEdit endValueEdit;
        private UnitTextEdit startValueEdit;
        private CheckEdit endCheckEdit;
        private CheckEdit startCheckEdit;

        public OK(IApplication owner, XGSLabData.db.Conductors input_conductor, bool? input_atStart = null)
            :base(owner)
        {            
            try
            {                
                InitializeComponent();
                // A record with a positive IDMain gets a message, and the constructor returns
                // before conductor and atStart are assigned.
                if (input_conductor.IDMain > 0)
                {
                    VL.NN(((MainApplication)this.diy).O.O(GDN.O(94483)));
                    return;
                }               

                List<SoilLayerItems> soilLayers = YB.ksh(this.diy);
                YB.ksg(this.diy);
                List<LibConductors> libConductors = this.diy.Project.ctx.LibConductors.Local.ToList();
                List<LibLines> libLines = this.diy.Project.ctx.LibLines.Local.ToList();
                List<LibCables> libCables = this.diy.Project.ctx.LibCables.Local.ToList();
                List<LibSC> libSC = this.diy.Project.ctx.LibSC.Local.ToList();
                List<LibMaterials> libMaterials = this.diy.Project.ctx.LibMaterials.Local.ToList();
                               
                conductor = input_conductor;
                atStart = input_atStart;      
                if (this.atStart != null)
                {
                    // A conductor whose dv_N is 1 is always treated as start: atStart false with
                    // dv_N 1 still gives isStart true.
                    isStart = this.atStart.Value || this.conductor.dv_N == 1;
                    if (this.isStart)
                    {
                        // Checking a box fires its CheckedChanged handler, which unchecks the
                        // other box and enables the OK button.
                        this.startCheckEdit.Checked = true;
                    }
                    else
                    {
                        this.endCheckEdit.Checked = true;
                    }
                }
                if (this.atStart != null)
                {
                    // With a hint the flag change happens right in the constructor, so the caller
                    // gets the result without user input.
                    this.Apply();
                }
            }
            catch (Exception excep_1)
            {
                VL.O(GDN.O(94506), excep_1);
            }
        }
        public bool IsStart
        {
            get { return this.isStart; }
        }
        private void OK_Load(object sender, EventArgs e)
        {
            ((MainApplication)this.diy).O.O(this);
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Apply();
                this.Close();
            }
            catch (Exception excep_1)
            {
                VL.O(GDN.O(93975), excep_1);
            }
        }
        public void Apply()
        {                                                
            // When BVN.kwu returns false, nothing changes and DialogResult is left unset.
            if (!BVN.kwu(this.diy)) return;
            if (this.startCheckEdit.Checked)
            {
                // A false flag becomes true, and a true flag becomes false only when a hint was
                // given. A hinted dialog therefore toggles the flag, while a manual choice only
                // sets it: el_Z0s true with atStart null stays true.
                if (!this.conductor.el_Z0s)
                {
                    this.conductor.el_Z0s = true;
                }
                else if (this.atStart != null)
                {
                    this.conductor.el_Z0s = false;
                }
            }
            else if (this.endCheckEdit.Checked)
            {
                // The end flag follows the same set-or-toggle rule as the start flag.
                if (!this.conductor.el_Z0e)
                {
                    this.conductor.el_Z0e = true;
                }
                else if (this.atStart != null)
                {
                    this.conductor.el_Z0e = false;
                }
            }
            this.DialogResult = DialogResult.OK;
            CN();
        }
        /// <summary>
        /// Keeps exactly one box checked once either has been ticked: unchecking one checks the
        /// other, and checking either enables OK, which starts disabled.
        /// </summary>
        private void StartCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.startCheckEdit.Checked)
            {
                this.endCheckEdit.Checked = false;
                this.okButton.Enabled = true;
            }
            else
            {
                this.endCheckEdit.Checked = true;
            }
        }
        /// <summary>
        /// Mirror of the start handler; the two handlers stop calling each other once a box already
        /// holds the value being assigned.
        /// </summary>
        private void EndCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.endCheckEdit.Checked)
            {
                this.startCheckEdit.Checked = false;
                this.okButton.Enabled = true;
            }
            else
            {
                this.startCheckEdit.Checked = true;
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OK));
            this.panel = new PanelControl();
            this.endCheckEdit = new CheckEdit();
            this.startCheckEdit = new CheckEdit();
            this.endValueEdit = new UnitTextEdit();
            this.startValueEdit = new UnitTextEdit();
            this.descriptionLabel = new LabelControl();
            this.valueLabel = new LabelControl();
            this.terminalLabel = new LabelControl();
            this.okButton = new SimpleButton();
            ((ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.endCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.startCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.endValueEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.startValueEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.BorderStyle = BorderStyles.NoBorder;
            this.panel.Controls.Add(this.endCheckEdit);
            this.panel.Controls.Add(this.startCheckEdit);
            this.panel.Controls.Add(this.endValueEdit);
            this.panel.Controls.Add(this.startValueEdit);
            this.panel.Controls.Add(this.descriptionLabel);
            this.panel.Controls.Add(this.valueLabel);
            this.panel.Controls.Add(this.terminalLabel);
            this.panel.Controls.Add(this.okButton);
            this.panel.Location = new Point(2, 3);
            this.panel.MinimumSize = new Size(200, 100);
            this.panel.Name = GDN.O(62663);
            this.panel.Size = new Size(313, 129);
            this.panel.TabIndex = 518;
            // 
            // endCheckEdit
            // 
            this.endCheckEdit.Location = new Point(221, 67);
            this.endCheckEdit.Name = GDN.O(94028);
            this.endCheckEdit.Properties.Caption = GDN.O(94041);
            this.endCheckEdit.Size = new Size(75, 20);
            this.endCheckEdit.TabIndex = 577;
            this.endCheckEdit.CheckedChanged += new EventHandler(this.EndCheckEdit_CheckedChanged);
            // 
            // startCheckEdit
            // 
            this.startCheckEdit.Location = new Point(136, 67);
            this.startCheckEdit.Name = GDN.O(94048);
            this.startCheckEdit.Properties.Caption = GDN.O(94065);
            this.startCheckEdit.Size = new Size(75, 20);
            this.startCheckEdit.TabIndex = 576;
            this.startCheckEdit.CheckedChanged += new EventHandler(this.StartCheckEdit_CheckedChanged);
            // 
            // endValueEdit
            // 
            this.endValueEdit.O = default(EJ);
            this.endValueEdit.Location = new Point(221, 43);
            this.endValueEdit.Name = GDN.O(94076);
            this.endValueEdit.Properties.Appearance.BackColor = Color.White;
            this.endValueEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.endValueEdit.Properties.Appearance.Options.UseBackColor = true;
            this.endValueEdit.Properties.Appearance.Options.UseForeColor = true;
            this.endValueEdit.Properties.DisplayFormat.FormatString = GDN.O(458);
            this.endValueEdit.Properties.ReadOnly = true;
            this.endValueEdit.Size = new Size(79, 20);
            this.endValueEdit.TabIndex = 575;
            this.endValueEdit.Value = null;
            // 
            // startValueEdit
            // 
            this.startValueEdit.O = default(EJ);
            this.startValueEdit.Location = new Point(136, 43);
            this.startValueEdit.Name = GDN.O(94095);
            this.startValueEdit.Properties.Appearance.BackColor = Color.White;
            this.startValueEdit.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.startValueEdit.Properties.Appearance.Options.UseBackColor = true;
            this.startValueEdit.Properties.Appearance.Options.UseForeColor = true;
            this.startValueEdit.Properties.DisplayFormat.FormatString = GDN.O(458);
            this.startValueEdit.Properties.ReadOnly = true;
            this.startValueEdit.Size = new Size(79, 20);
            this.startValueEdit.TabIndex = 574;
            this.startValueEdit.Value = null;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoEllipsis = true;
            this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.descriptionLabel.Location = new Point(10, 9);
            this.descriptionLabel.Name = GDN.O(62206);
            this.descriptionLabel.Size = new Size(290, 26);
            this.descriptionLabel.TabIndex = 573;
            this.descriptionLabel.Text = GDN.O(94114);
            this.descriptionLabel.ToolTip = GDN.O(94163);
            // 
            // valueLabel
            // 
            this.valueLabel.AutoEllipsis = true;
            this.valueLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.valueLabel.Location = new Point(10, 44);
            this.valueLabel.Name = GDN.O(94252);
            this.valueLabel.Size = new Size(120, 17);
            this.valueLabel.TabIndex = 572;
            this.valueLabel.Text = GDN.O(94267);
            this.valueLabel.ToolTip = GDN.O(94292);
            // 
            // terminalLabel
            // 
            this.terminalLabel.AutoEllipsis = true;
            this.terminalLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.terminalLabel.Location = new Point(10, 68);
            this.terminalLabel.Name = GDN.O(94341);
            this.terminalLabel.Size = new Size(120, 17);
            this.terminalLabel.TabIndex = 571;
            this.terminalLabel.Text = GDN.O(94358);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new Point(221, 99);
            this.okButton.Name = GDN.O(62422);
            this.okButton.Size = new Size(79, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = GDN.O(4748);
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // OK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(318, 139);
            this.Controls.Add(this.panel);
            this.IconOptions.Icon = ((Icon)(resources.GetObject(GDN.O(94375))));
            this.MinimumSize = new Size(260, 150);
            this.Name = GDN.O(94446);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.OK_Load);
            ((ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)(this.endCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.startCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.endValueEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.startValueEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


}
