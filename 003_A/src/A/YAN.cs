using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// The preferences dialog (MainWindow._openStudy): the language and the unit system the user enters,
    /// stored in the settings on accept; RN is raised then, and the main window applies them
    /// (MainWindow.XW_OnAccept reads Settings.Language and Settings.FN).
    /// </summary>
    public class YAN : XtraForm
    {
        private readonly IApplication app;
        private readonly TextBox languageBox = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox unitsBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        /// <summary>Raised when the user accepts.</summary>
        public event EventHandler RN;

        public YAN(IApplication app)
        {
            this.app = app;
            languageBox.Text = app.Settings.Language;
            // The two systems by their first names (the enum's other names share their values).
            unitsBox.Items.AddRange(new object[] { nameof(PRIROBEXLibrary.Enums.ProjectUnits.Metric), nameof(PRIROBEXLibrary.Enums.ProjectUnits.English) });
            unitsBox.SelectedIndex = (int)(PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), app.Settings.FN);
            Button accept = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Button cancel = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            accept.Click += OnAccept;
            Controls.Add(unitsBox);
            Controls.Add(languageBox);
            Controls.Add(cancel);
            Controls.Add(accept);
            AcceptButton = accept;
            CancelButton = cancel;
        }

        private void OnAccept(object sender, EventArgs e)
        {
            app.Settings.Language = languageBox.Text;
            if (unitsBox.SelectedItem != null)
            {
                app.Settings.FN = (string)unitsBox.SelectedItem;
            }
            app.Settings.Save();
            RN?.Invoke(this, EventArgs.Empty);
        }
    }
}
