using System.Collections.Generic;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// The 3D results visualization window (MainWindow.DN): the impedance items it is handed (RN), in the
    /// grid of DataEntryForm. QN commits a pending grid edit when the main window loses focus (XGSLab MainWindow.DN),
    /// as the other data windows do.
    /// </summary>
    public class MW : DataEntryForm
    {
        public MW(IApplication app) : base(app)
        {
        }

        /// <summary>Shows the items passed in.</summary>
        public void RN(List<ZItems> items)
        {
            djd.DataSource = null;
            djd.DataSource = items;
            djj.RefreshData();
        }

        /// <summary>Commits the grid's pending edit into the shown items.</summary>
        public void QN()
        {
            djj.PostEditor();
            djd.EndEdit();
        }
    }
}
