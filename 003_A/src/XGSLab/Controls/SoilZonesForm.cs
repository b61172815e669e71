using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace XGSLab.Controls
{
    /// <summary>
    /// The soil zones window of a multizone soil: a grid of the project's soil zones (IApplication.GetSoilZones),
    /// read again when the project panel changes a zone. No captions: the texts are hidden.
    /// </summary>
    public class SoilZonesForm : XtraForm
    {
        readonly IApplication app;
        readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };

        public SoilZonesForm(IApplication app)
        {
            this.app = app;
            grid.MainView = new GridView(grid);
            Controls.Add(grid);
            RefreshZones();
        }

        /// <summary>Shows the project's soil zones as they are now.</summary>
        public void RefreshZones()
        {
            grid.DataSource = app.Project?.ctx == null ? null : app.GetSoilZones();
            grid.RefreshDataSource();
        }
    }
}
