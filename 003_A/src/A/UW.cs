/*
 * Lets the user pick one conductor out of a set that all share the same IDMain, and returns just
 * that one. The constructor builds two to four localized option strings from the count of distinct
 * IDs and loads them into the combo box. The OK handler first copies the combo choice into options
 * through VN, matches that string back to a slot index, and trims amt, sorted by ID, to the
 * conductor at that position. Callers read amt after the dialog closes and get DialogResult.OK
 * only when exactly one conductor is left.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data.Entity;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using System.Data;
using XGSLabData.db;
using ValvoZa;

namespace A {
    public partial class UW : CD {
        private IContainer components = null;
        private PanelControl panelControl;
        private SimpleButton okButton;
        private LabelControl label;
        private ComboBoxEdit comboBox;
        /// <summary>
        /// Holds the input list after construction and the trimmed result after OK; it starts
        /// empty, so a constructor that fails before assignment leaves callers an empty list rather
        /// than null.
        /// </summary>
        public List<Conductors> amt = new List<Conductors> ();
        /// <summary>
        /// Option strings shown in the combo; their order matches slot indexes 0 to 3 until VN
        /// narrows the list to the single chosen entry.
        /// </summary>
        private List<string> options = new List<string> ();

        public UW (IApplication owner, List<Conductors> conductors) : base (owner) {
            try {
                InitializeComponent ();

                var ids = new List<int> ();
                var libSC = diy.Project.ctx.LibSC.Local.ToList ();

                // Options are offered only when every conductor has the same IDMain; otherwise
                // options stays empty, the combo has no items and OK never gets past its
                // SelectedIndex check.
                if (conductors.Select (c => c.IDMain).Distinct ().ToList ().Count () == 1) {
                    // Only the number of distinct IDs matters here: with IDs 3, 8 and 8 there are
                    // two distinct values, so the first branch offers two options.
                    ids = conductors.Select (c => c.ID).Distinct ().ToList ().OrderBy (id => id).ToList ();
                    if (ids.Count < 3) {
                        // Each option string is built the same way in okButton_Click, so both
                        // places must stay in step for the match there to find a slot.
                        options = new List<string> { ((MainApplication)diy).O.O (GDN.O (65202)), ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65248) };
                    } else if (ids.Count < 4) {
                        options = new List<string> { ((MainApplication)diy).O.O (GDN.O (65202)), ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65248), ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65253) };
                    } else {
                        // Four or more distinct IDs still yield at most four options, since the OK
                        // handler tracks only four slots.
                        options = new List<string> { ((MainApplication)diy).O.O (GDN.O (65202)), ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65248), ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65253), ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65258) };
                    }
                }


                options.ForEach (AddOption);
                amt = conductors;
            } catch (Exception ex) {
                // Failures are logged rather than thrown, so the dialog can still open with a
                // partly filled or empty combo.
                VL.O (GDN.O (65577), ex);
            }
        }

        private void okButton_Click (object sender, EventArgs e) {
            try {
                if (comboBox.SelectedIndex < 0) return;
                var selected = new bool [ 4 ];
                // Sorting by ID makes list position line up with option order; positions count
                // every conductor, duplicates included, not distinct IDs.
                amt = amt.OrderBy (c => c.ID).ToList ();

                // Calling VN here makes options hold just the current combo pick even if the combo
                // never lost focus, so the loop below marks exactly one slot.
                VN (this, null);
                var items = this.options.ToList ();

                // Each string is compared against the four built labels; a match sets its slot,
                // and a string matching none sets nothing.
                foreach (string item in items) {
                    if (item == ((MainApplication)diy).O.O (GDN.O (65202))) {
                        selected [ 0 ] = true;
                        continue;
                    } else if (item == ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65248)) {
                        selected [ 1 ] = true;
                        continue;
                    } else if (item == ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65253)) {
                        selected [ 2 ] = true;
                        continue;
                    } else if (item == ((MainApplication)diy).O.O (GDN.O (65225)) + GDN.O (65258)) {
                        selected [ 3 ] = true;
                        continue;
                    }
                }

                // Walking backward keeps lower indexes valid while removing. Example: amt sorted
                // to IDs 2, 5, 9 with the third option chosen sets slot 2, so indexes 1 and 0 are
                // removed and only ID 9 remains; an index of 4 or more is always dropped.
                for (int i = amt.Count () - 1; i >= 0; i--) {
                    if (i >= selected.Length || selected [ i ] == false) {
                        amt.RemoveAt (i);
                    }
                }

                // If the chosen slot lies beyond the list, amt ends empty and the dialog closes
                // without OK.
                if (amt.Count == 1) {
                    this.DialogResult = DialogResult.OK;
                }

                this.Close ();
            } catch (Exception ex) {
                // An exception here is logged and skips Close, so the dialog stays open.
                VL.O (GDN.O (65263), ex);
            }
        }

        /// <summary>
        /// The combo's Leave (also run by OK before it trims the list): the OK handler takes the
        /// chosen option from options, so the pick the user made is kept there.
        /// </summary>
        private void VN (object sender, EventArgs e) {
            if (comboBox.SelectedIndex >= 0) options = new List<string> { comboBox.SelectedItem.ToString () };
        }

        #region Boilerplate

        /// <summary>
        /// Frees the designer container when disposing from code, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #endregion

        private void InitializeComponent () {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (UW));
            this.panelControl = new DevExpress.XtraEditors.PanelControl ();
            this.label = new DevExpress.XtraEditors.LabelControl ();
            this.okButton = new DevExpress.XtraEditors.SimpleButton ();
            this.comboBox = new DevExpress.XtraEditors.ComboBoxEdit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit ();
            this.panelControl.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).BeginInit ();
            // Initialization and layout are suspended while properties are set and resumed at the
            // end, so controls are laid out once.
            this.SuspendLayout ();
            this.panelControl.AutoSize = true;
            this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl.Controls.Add (this.label);
            this.panelControl.Controls.Add (this.okButton);
            this.panelControl.Controls.Add (this.comboBox);
            this.panelControl.Location = new System.Drawing.Point (2, 3);
            this.panelControl.MinimumSize = new System.Drawing.Size (200, 70);
            this.panelControl.Name = GDN.O (62663);
            this.panelControl.Size = new System.Drawing.Size (313, 70);
            this.panelControl.TabIndex = 518;
            this.label.AutoEllipsis = true;
            this.label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.label.Location = new System.Drawing.Point (10, 9);
            this.label.Name = GDN.O (62206);
            this.label.Size = new System.Drawing.Size (204, 26);
            this.label.TabIndex = 573;
            this.label.Text = GDN.O (65381);
            this.okButton.Location = new System.Drawing.Point (220, 39);
            this.okButton.Name = GDN.O (62422);
            this.okButton.Size = new System.Drawing.Size (80, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = GDN.O (4748);
            // The OK handler does the trimming and closes the form itself.
            this.okButton.Click += new System.EventHandler (this.okButton_Click);
            this.comboBox.Location = new System.Drawing.Point (220, 13);
            this.comboBox.MaximumSize = new System.Drawing.Size (80, 20);
            // Equal minimum and maximum sizes pin the combo at 80 by 20.
            this.comboBox.MinimumSize = new System.Drawing.Size (80, 20);
            this.comboBox.Name = GDN.O (65444);
            this.comboBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBox.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox.Properties.Appearance.Options.UseForeColor = true;
            this.comboBox.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton [] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox.Size = new System.Drawing.Size (80, 20);
            this.comboBox.TabIndex = 574;
            // Leave copies the selection into options as focus moves off the combo.
            this.comboBox.Leave += new System.EventHandler (this.VN);
            // 
            // UW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (318, 80);
            this.Controls.Add (this.panelControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject (GDN.O (65477))));
            // Width is fixed at 328, while height may vary only between 112 and 120.
            this.MaximumSize = new System.Drawing.Size (328, 120);
            this.MinimumSize = new System.Drawing.Size (328, 112);
            this.Name = GDN.O (65544);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit ();
            this.panelControl.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).EndInit ();
            this.ResumeLayout (false);
            this.PerformLayout ();
        }

        private void AddOption (string option) {
            // Items are appended in options order, so a combo index equals its slot index in the
            // OK handler.
            comboBox.Properties.Items.Add (option);
        }
    }
}
