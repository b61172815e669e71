using System;

namespace A
{
    /// <summary>
    /// The frequency data window the main window opens from the ribbon (MainWindow.HN), kept open when the
    /// study is reset (MainWindow.O(typeof(WT))). Its data is in no file; it holds the two operations its
    /// pair of bar items starts (XGSLab MainWindow.FJ: QN, MainWindow.JJ: GN) and the crn event MainWindow.HN listens to.
    /// </summary>
    public class WT : CD
    {
        /// <summary>Raised by the window's data operation (MainWindow.HN hands it to the UI thread, MainWindow.UJ); what raises it is in no file.</summary>
        public event EventHandler crn;

        public WT(IApplication app) : base(app)
        {
        }

        /// <summary>The first bar item's operation (XGSLab MainWindow.FJ).</summary>
        public void QN()
        {
            // What the frequency data window does is in no file.
            throw new NotSupportedException("WT.QN: the frequency data operation is in no file.");
        }

        /// <summary>The second bar item's operation (XGSLab MainWindow.JJ).</summary>
        public void GN()
        {
            // What the frequency data window does is in no file.
            throw new NotSupportedException("WT.GN: the frequency data operation is in no file.");
        }
    }
}
