using System;
using System.Linq;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// A notice the user can turn off: a message, and a check box (its text given) that, once
    /// ticked, keeps the notice under its key from showing again. The keys turned off are kept in
    /// the user settings (HiddenNotices).
    /// </summary>
    public class HideableNoticeForm : Form
    {
        private readonly XGSLab.Properties.Settings settings;
        private readonly string key;
        private readonly CheckBox option = new CheckBox();

        public HideableNoticeForm(XGSLab.Properties.Settings settings, string message, string title, string option, string key)
        {
            this.settings = settings;
            this.key = key;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                Padding = new Padding(12)
            };
            panel.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new System.Drawing.Size(480, 0) });
            this.option.Text = option;
            this.option.AutoSize = true;
            panel.Controls.Add(this.option);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            panel.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(panel);
        }

        /// <summary>Whether the notice under this key is still to be shown.</summary>
        public static bool O(XGSLab.Properties.Settings settings, string key)
        {
            return !Hidden(settings).Contains(key);
        }

        private static string[] Hidden(XGSLab.Properties.Settings settings)
        {
            return (settings.HiddenNotices ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (option.Checked && O(settings, key))
            {
                settings.HiddenNotices = string.Join("\n", Hidden(settings).Concat(new[] { key }));
                settings.Save();
            }
        }
    }
}
