using System.Data;
using System.Globalization;
using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabGlobals.Enums;

namespace XGSLab.Controls
{
    /// <summary>
    /// The transient results view (opened by the main window for a time-domain kind): a grid of the
    /// session's time series (IApplication.ok), one row per sample, the series number first and the series'
    /// columns after it. No captions: the texts are hidden.
    /// </summary>
    public class FormTrsResView2019 : XtraForm
    {
        readonly IApplication app;
        readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        readonly GridView view;

        public FormTrsResView2019(IApplication app, TDType type)
        {
            this.app = app;
            TdType = type;
            view = new GridView(grid);
            grid.MainView = view;
            Controls.Add(grid);
            RefreshResults(true);
        }

        /// <summary>The time-domain kind the view was opened for.</summary>
        public TDType TdType { get; }

        /// <summary>Reads the time series again; with reset the columns are built anew.</summary>
        public void RefreshResults(bool reset)
        {
            var table = new DataTable();
            table.Columns.Add("Series", typeof(int));
            var series = app.ok;
            int columns = 0;
            if (series != null)
                foreach (var m in series)
                    if (m != null && m.GetLength(1) > columns)
                        columns = m.GetLength(1);
            for (int j = 0; j < columns; j++)
                table.Columns.Add("C" + j.ToString(CultureInfo.InvariantCulture), typeof(double));
            if (series != null)
                for (int k = 0; k < series.Count; k++)
                {
                    var m = series[k];
                    if (m == null)
                        continue;
                    for (int i = 0; i < m.GetLength(0); i++)
                    {
                        var row = table.NewRow();
                        row[0] = k;
                        for (int j = 0; j < m.GetLength(1); j++)
                            row[j + 1] = m[i, j];
                        table.Rows.Add(row);
                    }
                }
            grid.DataSource = table;
            if (reset)
                view.PopulateColumns();
        }
    }
}
