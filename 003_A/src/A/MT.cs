/*
 * Shows a borderless, centred splash with a marquee bar and the product name, then polls the
 * application every 100 ms and closes once LoadCompleted turns true. The timer is a Windows Forms
 * timer, so each check and the Close call run on the form's own thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Splash window shown while the main window loads; it closes itself once the application
    /// object reports the load completed.
    /// </summary>
    public class MT : DevExpress.XtraEditors.XtraForm
    {
        private readonly IApplication application;
        private readonly Timer timer;

        public MT(IApplication application)
        {
            this.application = application;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 120);
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom });
            Controls.Add(new Label { Text = Application.ProductName, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            // Polling lags by up to one interval: the splash may linger about 0.1 s after loading
            // ends.
            timer = new Timer { Interval = 100 };
            timer.Tick += OnTick;
            timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            if (application.LoadCompleted)
            {
                // Stopping first keeps later ticks from calling Close again on a closing form.
                timer.Stop();
                Close();
            }
        }
    }
}
