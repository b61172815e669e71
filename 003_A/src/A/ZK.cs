/*
 * Dialog with a two-item checked combo box; OkButton_Click copies the item check states into the
 * public SelectedItems array and then closes. Item 0 starts checked and item 1 unchecked. ZK_Load
 * replaces both item descriptions with strings obtained through the owner application.
 */
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace A
{
    public class ZK : CD
    {
        ProjectUnits units;
        private IContainer components;
        private ToolTip toolTip;
        private LabelControl optionsLabel;
        private PanelControl panel;
        private SimpleButton okButton;
        private CheckedComboBoxEdit optionsComboBox;
        /// <summary>
        /// Indexes 0 and 1 mirror the two combo items; both stay false if the form closes without
        /// OK.
        /// </summary>
        public bool[] SelectedItems = new bool[2];
               
        public ZK()
        {
            InitializeComponent();
        }
        public ZK(IApplication owner):base(owner)
        {
            SelectedItems = new bool[2];
            InitializeComponent();
            // Enum.Parse throws when the FN setting is not a ProjectUnits member name.
            units = (ProjectUnits)(Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN));            
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void ZK_Load(object sender, EventArgs e)
        {
            ((MainApplication)this.diy).O.O(this);
            this.optionsComboBox.Properties.Items[0].Description = ((MainApplication)this.diy).O.O(GDN.O(94549));
            this.optionsComboBox.Properties.Items[1].Description = ((MainApplication)this.diy).O.O(GDN.O(94572));
            optionsComboBox.Refresh();
        }
        private void ZK_Paint(object sender, PaintEventArgs e)
        {            
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only the Checked state counts, so an Indeterminate item is stored as false.
            SelectedItems[0] = optionsComboBox.Properties.Items[0].CheckState == CheckState.Checked;
            SelectedItems[1] = optionsComboBox.Properties.Items[1].CheckState == CheckState.Checked;
            this.Close();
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZK));
            this.toolTip = new ToolTip(this.components);
            this.panel = new PanelControl();
            this.optionsComboBox = new CheckedComboBoxEdit();
            this.okButton = new SimpleButton();
            this.optionsLabel = new LabelControl();
            ((ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.optionsComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AllowTouchScroll = true;
            this.panel.BorderStyle = BorderStyles.NoBorder;
            this.panel.Controls.Add(this.optionsComboBox);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.optionsLabel);
            this.panel.Location = new Point(2, 2);
            this.panel.Name = GDN.O(94595);
            this.panel.Size = new Size(275, 69);
            this.panel.TabIndex = 126;
            // 
            // optionsComboBox
            // 
            this.optionsComboBox.EditValue = GDN.O(3388);
            this.optionsComboBox.Location = new Point(165, 11);
            this.optionsComboBox.Name = GDN.O(94632);
            this.optionsComboBox.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.optionsComboBox.Properties.Appearance.Options.UseBackColor = true;
            this.optionsComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.optionsComboBox.Properties.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem(null, GDN.O(94659), CheckState.Checked),
                new CheckedListBoxItem(null, GDN.O(94668))});
            this.optionsComboBox.Size = new Size(100, 20);
            this.optionsComboBox.TabIndex = 524;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(165, 36);
            this.okButton.Name = GDN.O(62422);
            this.okButton.Size = new Size(100, 23);
            this.okButton.TabIndex = 523;
            this.okButton.Text = GDN.O(4748);
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // optionsLabel
            // 
            this.optionsLabel.AutoEllipsis = true;
            this.optionsLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.optionsLabel.Location = new Point(10, 10);
            this.optionsLabel.Name = GDN.O(94681);
            this.optionsLabel.Size = new Size(175, 20);
            this.optionsLabel.TabIndex = 516;
            this.optionsLabel.Text = GDN.O(94700);
            // 
            // ZK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(279, 72);
            this.Controls.Add(this.panel);
            this.IconOptions.Icon = ((Icon)(resources.GetObject(GDN.O(94733))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GDN.O(94798);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GDN.O(94829);
            this.Load += new EventHandler(this.ZK_Load);
            this.Paint += new PaintEventHandler(this.ZK_Paint);
            ((ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)(this.optionsComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
