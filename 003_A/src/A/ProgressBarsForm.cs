using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// A progress window of the calculation (FormsManager.ProgressBars): a bar and two lines of
    /// text (lbl1 the count, lbl2 what is counted), in rows.
    /// </summary>
    public class ProgressBarsForm : Form
    {
        public ProgressBar progressBar1;
        public Label lbl1;
        public Label lbl2;

        public ProgressBarsForm()
        {
            lbl1 = new Label { Dock = DockStyle.Top, Height = 20 };
            lbl2 = new Label { Dock = DockStyle.Top, Height = 20 };
            progressBar1 = new ProgressBar { Dock = DockStyle.Top, Height = 24 };
            Controls.Add(progressBar1);
            Controls.Add(lbl2);
            Controls.Add(lbl1);
            ClientSize = new System.Drawing.Size(360, 70);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
        }
    }
}
