using System;
using DevExpress.XtraReports.UI;

namespace A
{
    /// <summary>
    /// The safety tables report the main window previews (MainWindow.IX, module SafetyTables). Its bands
    /// and content are in no file.
    /// </summary>
    public class PZ : XtraReport
    {
        public PZ(IApplication app)
        {
        }

        /// <summary>Builds the report.</summary>
        public void O()
        {
            // What the safety tables report holds is in no file.
            throw new NotSupportedException("PZ.O: the safety tables report's content is in no file.");
        }
    }
}
