/*
 * A dialog that shows a value computed from a list of conductors for a chosen level, and lets the
 * user confirm a number that is passed back through the RN event. The constructor starts the
 * editor at the sum of dv_Nref over the list. On load, the level combo is filled with a blank
 * entry followed by module-dependent level names. Picking an entry recomputes the editor value
 * through BVN.O. The button stores the parsed number in NumElements before raising RN, so handlers
 * can read it there.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;

namespace A {
    public class FW : CD {
        int numElements;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl PanelControl1;
        private UnitTextEdit DoneLastValue;
        private DevExpress.XtraEditors.ComboBoxEdit LevelCombo;
        private DevExpress.XtraEditors.SimpleButton DoneLastTake;
        private DevExpress.XtraEditors.LabelControl Label3;
        private DevExpress.XtraEditors.LabelControl Label1;
        private DevExpress.XtraEditors.LabelControl XtraFormLevel;
        public FW(IApplication owner, List<Conductors> conductors) : base(owner) {
            conductorList = conductors;
            if (!conductorList.Any()) {
                Close();
            }
            InitializeComponent();
            // The initial value is the plain sum; for example, conductors with dv_Nref 2 and 3
            // give 5.
            NumElements = conductorList.Sum(conductor => conductor.dv_Nref);
            DoneLastValue.EditValue = NumElements;
        }
        public int NumElements
        {
            get {
                return numElements;
            }
            set {
                numElements = value;
            }
        }
        public event EventHandler RN;
        List<Conductors> conductorList = new List<Conductors>();
        public List<Conductors> ConductorList {
            get {
                return conductorList;
            }
        }
        void FW_Load(object sender, EventArgs e) {
            XtraFormLevel.Text = ((MainApplication)diy).O.O(GDN.O(62051));
            LevelCombo.Properties.Items.Clear();
            LevelCombo.Properties.Items.Add("");
            // The blank first entry keeps index 0 from being a level name. Other modules get five
            // names, while the Box module gets only the last of them.
            if (diy.Module != XGSLabGlobals.Enums.XGSLabModule.Box) {
                LevelCombo.Properties.Items.Add(((MainApplication)diy).O.O(GDN.O(62074)));
                LevelCombo.Properties.Items.Add(((MainApplication)diy).O.O(GDN.O(62097)));
                LevelCombo.Properties.Items.Add(((MainApplication)diy).O.O(GDN.O(62120)));
                LevelCombo.Properties.Items.Add(((MainApplication)diy).O.O(GDN.O(62143)));
                LevelCombo.Properties.Items.Add(((MainApplication)diy).O.O(GDN.O(62166)));
            }
            else {
                LevelCombo.Properties.Items.Add(((MainApplication)diy).O.O(GDN.O(62166)));
            }
            LevelCombo.SelectedIndex = 0;
        }
        void DoneLastTake_Click(object sender, EventArgs e) {
            // When the editor holds null or non-integer text, TryParse fails, and both NumElements
            // and RN stay untouched.
            if (!int.TryParse(DoneLastValue.Value?.ToString(), out var result)) {
                return;
            }
            NumElements = result;
            RN?.Invoke(this, EventArgs.Empty);
        }
        void LevelCombo_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateValue();
        }
        void UpdateValue() {
            // Combo indexes are shifted by one onto Level: index 0 (the blank entry) gives
            // (Level)1, and index 2 gives (Level)3. In the Box module the selection is ignored and
            // Direct is always used.
            XGSLabGlobals.Enums.Level level = ((diy.Module == XGSLabGlobals.Enums.XGSLabModule.Box) ? XGSLabGlobals.Enums.Level.Direct : ((XGSLabGlobals.Enums.Level)(LevelCombo.SelectedIndex + 1)));
            DoneLastValue.Value = BVN.O(conductorList, level);
            DoneLastValue.Refresh();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FW));
            PanelControl1 = new DevExpress.XtraEditors.PanelControl();
            XtraFormLevel = new DevExpress.XtraEditors.LabelControl();
            Label3 = new DevExpress.XtraEditors.LabelControl();
            Label1 = new DevExpress.XtraEditors.LabelControl();
            DoneLastValue = new UnitTextEdit();
            LevelCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            DoneLastTake = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)PanelControl1).BeginInit();
            PanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DoneLastValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LevelCombo.Properties).BeginInit();
            SuspendLayout();
            PanelControl1.AutoSize = true;
            PanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelControl1.Controls.Add(XtraFormLevel);
            PanelControl1.Controls.Add(Label3);
            PanelControl1.Controls.Add(Label1);
            PanelControl1.Controls.Add(DoneLastValue);
            PanelControl1.Controls.Add(LevelCombo);
            PanelControl1.Controls.Add(DoneLastTake);
            PanelControl1.Location = new System.Drawing.Point(2, 3);
            PanelControl1.MinimumSize = new System.Drawing.Size(200, 150);
            PanelControl1.Name = GDN.O(62189);
            PanelControl1.Size = new System.Drawing.Size(233, 150);
            PanelControl1.TabIndex = 518;
            XtraFormLevel.AutoEllipsis = true;
            XtraFormLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            XtraFormLevel.Location = new System.Drawing.Point(10, 9);
            XtraFormLevel.Name = GDN.O(62206);
            XtraFormLevel.Size = new System.Drawing.Size(220, 26);
            XtraFormLevel.TabIndex = 573;
            XtraFormLevel.Text = GDN.O(62223);
            Label3.AutoEllipsis = true;
            Label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label3.Location = new System.Drawing.Point(10, 44);
            Label3.Name = GDN.O(62260);
            Label3.Size = new System.Drawing.Size(120, 17);
            Label3.TabIndex = 572;
            Label3.Text = GDN.O(62283);
            Label1.AutoEllipsis = true;
            Label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label1.Location = new System.Drawing.Point(10, 68);
            Label1.Name = GDN.O(62322);
            Label1.Size = new System.Drawing.Size(120, 17);
            Label1.TabIndex = 571;
            Label1.Text = GDN.O(62343);
            DoneLastValue.O = default(EJ);
            DoneLastValue.Location = new System.Drawing.Point(151, 67);
            DoneLastValue.Name = GDN.O(62368);
            DoneLastValue.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DoneLastValue.Properties.Appearance.Options.UseBackColor = true;
            DoneLastValue.Properties.DisplayFormat.FormatString = GDN.O(458);
            DoneLastValue.Size = new System.Drawing.Size(79, 20);
            DoneLastValue.TabIndex = 570;
            DoneLastValue.Value = null;
            LevelCombo.Location = new System.Drawing.Point(151, 41);
            LevelCombo.Name = GDN.O(62397);
            LevelCombo.Properties.AllowMouseWheel = false;
            LevelCombo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            LevelCombo.Properties.Appearance.Options.UseBackColor = true;
            LevelCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            LevelCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            LevelCombo.Size = new System.Drawing.Size(79, 20);
            LevelCombo.TabIndex = 569;
            LevelCombo.SelectedIndexChanged += new System.EventHandler(LevelCombo_SelectedIndexChanged);
            DoneLastTake.Location = new System.Drawing.Point(151, 107);
            DoneLastTake.Name = GDN.O(62422);
            DoneLastTake.Size = new System.Drawing.Size(79, 23);
            DoneLastTake.TabIndex = 6;
            DoneLastTake.Text = GDN.O(4748);
            DoneLastTake.Click += new System.EventHandler(DoneLastTake_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(244, 161);
            base.Controls.Add(PanelControl1);
            ((DevExpress.XtraEditors.BaseFormIconOptions)base.IconOptions).Icon = (System.Drawing.Icon)resources.GetObject(GDN.O(62439));
            MinimumSize = new System.Drawing.Size(246, 193);
            base.Name = GDN.O(62514);
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "";
            base.Load += new System.EventHandler(FW_Load);
            ((System.ComponentModel.ISupportInitialize)PanelControl1).EndInit();
            PanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DoneLastValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)LevelCombo.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
