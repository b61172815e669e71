using DevExpress.XtraReports.UI;

namespace XGSLab.Forms
{
    /// <summary>
    /// The report a grid form prints its grid with: one detail band, "DetailPrintBand", into which
    /// the form puts the grid control (netsresform's Print action).
    /// </summary>
    public class GridPrintReport : XtraReport
    {
        public GridPrintReport()
        {
            Bands.Add(new DetailBand { Name = "DetailPrintBand" });
        }
    }
}
