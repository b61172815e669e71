using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The settings window (MainWindow.XX): the program's settings (IApplication.Settings) in a property grid,
    /// saved when the window closes.
    /// </summary>
    public class ZW : CD
    {
        public ZW(IApplication app) : base(app)
        {
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = app.Settings });
            FormClosed += (sender, e) => diy.Settings.Save();
        }
    }
}
