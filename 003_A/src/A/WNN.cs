/*
 * Dialog that collects an output folder and a format choice. Form_Load fills the format list,
 * selects its first entry, and sets the label, tooltip and title texts. The browse button opens a
 * folder picker at the project's output folder and copies the chosen path into the read-only
 * folder box. The OK button copies both values into SelectedFolder and SelectedFormat, sets
 * DialogResult to OK and closes the form, so callers should read the properties only after that
 * result.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace A
{
    public class WNN : CD
    {
        /// <summary>
        /// Stays null unless the OK button is clicked; closing the window any other way leaves it
        /// unset.
        /// </summary>
        private string selectedFolder;
        private string selectedFormat;

        // Control delle componenti
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl folderLabel;
        private DevExpress.XtraEditors.TextEdit folderTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit formatComboBox;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.LabelControl formatLabel;

        public WNN()
        {
            InitializeComponent();
        }

        public WNN(IApplication context) : base(context)
        {
            InitializeComponent();
        }

        public string SelectedFolder
        {
            get { return selectedFolder; }
            private set { selectedFolder = value; }
        }

        public string SelectedFormat
        {
            get { return selectedFormat; }
            private set { selectedFormat = value; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            SelectedFolder = folderTextEdit.Text;
            // SelectedItem is set because Form_Load selects index 0 and the disabled text editor
            // limits input to list items. SelectedFolder can still be empty if the user never
            // browsed.
            SelectedFormat = formatComboBox.SelectedItem.ToString();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // The folder browser opens at the project's output folder rather than at the last choice.
                dialog.SelectedPath = diy.Project.OutputFolder;

                // If the picker is cancelled, the folder box keeps its previous text.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    folderTextEdit.Text = dialog.SelectedPath;
                }
            }
        }


        private void Form_Load(object sender, EventArgs e)
        {
            this.formatComboBox.Properties.Items.AddRange(new object[] { GDN.O(34133), GDN.O(301) });
            formatComboBox.SelectedIndex = 0;


            // These assignments replace the texts set in InitializeComponent, because Load runs
            // after the constructor.
            this.folderLabel.Text = ((MainApplication)diy).O.O(GDN.O(213399));
            this.folderLabel.ToolTip = ((MainApplication)diy).O.O(GDN.O(213474));

            this.formatLabel.Text = ((MainApplication)diy).O.O(GDN.O(213547));
            this.formatLabel.ToolTip = ((MainApplication)diy).O.O(GDN.O(213622));

            this.Text = ((MainApplication)diy).O.O(GDN.O(213695));
            this.browseButton.ToolTip = ((MainApplication)diy).O.O(GDN.O(213750));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WNN));
            folderLabel = new DevExpress.XtraEditors.LabelControl();
            folderTextEdit = new DevExpress.XtraEditors.TextEdit();
            formatComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            browseButton = new DevExpress.XtraEditors.SimpleButton();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            formatLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(folderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(formatComboBox.Properties)).BeginInit();
            SuspendLayout();
            // 
            // folderLabel
            // 
            folderLabel.Location = new System.Drawing.Point(19, 12);
            folderLabel.Name = GDN.O(213823);
            folderLabel.Size = new System.Drawing.Size(41, 13);
            folderLabel.TabIndex = 0;
            folderLabel.Text = GDN.O(213842);
            folderLabel.ToolTip = GDN.O(213861);
            // 
            // folderTextEdit
            // 
            folderTextEdit.Location = new System.Drawing.Point(19, 33);
            folderTextEdit.Name = GDN.O(213890);
            folderTextEdit.Properties.ReadOnly = true;
            folderTextEdit.Size = new System.Drawing.Size(222, 20);
            folderTextEdit.TabIndex = 1;
            // 
            // formatComboBox
            // 
            formatComboBox.EditValue = "";
            formatComboBox.Location = new System.Drawing.Point(19, 78);
            formatComboBox.Name = GDN.O(213909);
            formatComboBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            formatComboBox.Properties.Appearance.Options.UseBackColor = true;
            formatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            formatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            formatComboBox.Size = new System.Drawing.Size(140, 20);
            formatComboBox.TabIndex = 2;
            // 
            // browseButton
            // 
            browseButton.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(GDN.O(213928));
            browseButton.Location = new System.Drawing.Point(247, 33);
            browseButton.Name = GDN.O(213985);
            browseButton.Size = new System.Drawing.Size(23, 20);
            browseButton.TabIndex = 3;
            browseButton.ToolTip = GDN.O(214004);
            browseButton.Click += new System.EventHandler(BrowseButton_Click);
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(306, 102);
            okButton.Name = GDN.O(138584);
            okButton.Size = new System.Drawing.Size(75, 21);
            okButton.TabIndex = 4;
            okButton.Text = GDN.O(214017);
            okButton.Click += new System.EventHandler(OkButton_Click);
            // 
            // formatLabel
            // 
            formatLabel.Location = new System.Drawing.Point(19, 59);
            formatLabel.Name = GDN.O(94681);
            formatLabel.Size = new System.Drawing.Size(34, 13);
            formatLabel.TabIndex = 5;
            formatLabel.Text = GDN.O(214022);
            formatLabel.ToolTip = GDN.O(214035);
            // 
            // WNN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(397, 135);
            Controls.Add(formatLabel);
            Controls.Add(okButton);
            Controls.Add(browseButton);
            Controls.Add(formatComboBox);
            Controls.Add(folderTextEdit);
            Controls.Add(folderLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject(GDN.O(214080));
            Name = GDN.O(214151);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = GDN.O(214188);
            Load += new System.EventHandler(Form_Load);
            ((System.ComponentModel.ISupportInitialize)(folderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(formatComboBox.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
