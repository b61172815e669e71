using System;
using System.Reflection;
using A;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Classes;
using XGSLab.Forms;
using XGSLabData.db;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The GPR result table of a calculated project: the window's load of the saved results (MainWindow.kuf, as the
    /// project's open runs it), then the ribbon's GPR button (aft: MainWindow.QX, MainWindow.MN). The calculation itself stops
    /// before it stores results (MainCalculationTests), so the project holds the rows a calculation stores:
    /// its elements and their GPR items.
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class GprTableTests
    {
        /// <summary>The rows a calculation stores: an element of conductor 1 and its GPR item.</summary>
        private static void StoreResults(MainApplication app)
        {
            GsDataEntities ctx = app.Project.ctx;
            UFX.O(ctx, app.Project.IDProject).rhoe_lf = 100.0;
            ctx.Elements.Add(new Elements { IDProject = app.Project.IDProject, idx = 1, C = 1, Enabled = true });
            ctx.GPRItems.Add(new GPRItems { IDProject = app.Project.IDProject, IDConductor = 1, IDElement = 1, V = 1234.5, PhiV = 10.0, J = 2.0 });
            ctx.SaveChanges();
        }

        [Fact]
        public void GprButtonShowsTheStoredGprOfTheProject()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    StoreResults(app);
                    Assert.True(app.MainWindow.kuf());

                    MainWindowHarness.Click(app, "aft");

                    // The grid's columns are bound by hidden field names (GDN.O), so its rows are read whole.
                    GPRForm table = FormsHelper.GetForm<GPRForm>(app.MainWindow);
                    Assert.NotNull(table);
                    Assert.Equal(1, table.MainGridView.RowCount);
                    var row = Assert.IsType<GPRItems>(table.MainGridView.GetRow(0));
                    Assert.Equal(1234.5, row.V);
                    Assert.Equal(10.0, row.PhiV);
                    Assert.Empty(boxes.Answered);
                    table.Close();
                }
            });
        }

        // The saved results are loaded again each time the project's results are reloaded: the list the table
        // shows keeps one row per stored item.
        [Fact]
        public void ReloadingTheSavedResultsKeepsOneRowPerStoredGpr()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    StoreResults(app);
                    Assert.True(app.MainWindow.kuf());
                    Assert.True(app.MainWindow.kuf());
                    Assert.Equal(1234.5, Assert.Single(app.Results.gef).V);
                    Assert.Empty(boxes.Answered);
                }
            });
        }

        // A disabled element is loaded into the off list: a second load keeps one entry for it (the save writes
        // both lists back as rows).
        [Fact]
        public void ReloadingTheSavedResultsKeepsOneEntryPerDisabledElement()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    StoreResults(app);
                    app.Project.ctx.Elements.Add(new Elements { IDProject = app.Project.IDProject, idx = 2, C = 1, Enabled = false });
                    app.Project.ctx.SaveChanges();
                    Assert.True(app.MainWindow.kuf());
                    Assert.True(app.MainWindow.kuf());
                    Assert.Equal(2, Assert.Single(app.OffElements).idx);
                    Assert.Empty(boxes.Answered);
                }
            });
        }

        // The results are scaled to a new injected current by the ratio to the current they hold (the save
        // scales them to 1 A): with no current held there is no ratio, and the loaded results stay as they are.
        [Fact]
        public void RescalingWithNoHeldCurrentLeavesTheResults()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    StoreResults(app);
                    Assert.True(app.MainWindow.kuf());
                    app.IN = 0.0;
                    BVN.O(app, 1.0);
                    Assert.Equal(1234.5, Assert.Single(app.Results.gef).V);
                    Assert.Equal(0.0, app.IN);
                    Assert.Empty(boxes.Answered);
                }
            });
        }
    }
}
