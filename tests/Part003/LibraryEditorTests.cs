using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The conductors library editor (ConductorsLibraryForm) as the main window opens it (OpenNewForm, which the project panel's
    /// library button calls), on a project opened with the harness.
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class LibraryEditorTests
    {
        /// <summary>The library window as the ribbon/panel opens it; the pending window messages are handled as the program's loop does.</summary>
        private static ConductorsLibraryForm OpenConductorsLibrary(MainApplication app)
        {
            app.MainWindow.OpenNewForm("Conductors", LibFormsType.LibConductors);
            Application.DoEvents();
            return app.MainWindow.GetForm<ConductorsLibraryForm>();
        }

        private static DataNavigator Navigator(ConductorsLibraryForm form) => (DataNavigator)typeof(DataEntryForm).GetField("djp").GetValue(form);

        /// <summary>The project's libraries as the template holds them: air and a conductor material, one solid round conductor
        /// (type 0, its section follows its diameter) covered by air.</summary>
        private static void AddConductorCoveredByAir(MainApplication app)
        {
            var ctx = app.Project.ctx;
            var air = ctx.LibMaterials.Add(new LibMaterials { Description = "AIR", Type = "AIR" });
            var copper = ctx.LibMaterials.Add(new LibMaterials { Description = "Cu", Type = "Fil" });
            ctx.SaveChanges();
            ctx.LibConductors.Add(new LibConductors { IdCondType = 0, Description = "Cu 50", cndr_d = 8.0, cndr_s = Math.PI * 16.0, cndr_material = copper.ID, cndr_covering = air.ID, cndr_r = 0.36, cndr_l = 1.0 });
            ctx.SaveChanges();
        }

        [Fact]
        public void AppendedConductorIsStoredInTheProjectDatabase()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    ConductorsLibraryForm form = OpenConductorsLibrary(app);
                    // The conductor dialog (EK) the Append button opens: the user fills in the record and presses OK.
                    EventHandler fill = null;
                    fill = (s, e) =>
                    {
                        EK dialog = Application.OpenForms.OfType<EK>().FirstOrDefault();
                        if (dialog == null) return;
                        Application.Idle -= fill;
                        var conductor = (LibConductors)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                        conductor.Description = "Cu 50";
                        conductor.cndr_d = 8.0;
                        conductor.cndr_s = 50.0;
                        conductor.cndr_r = 0.36;
                        ((IButtonControl)dialog.AcceptButton).PerformClick();
                    };
                    Application.Idle += fill;
                    DataNavigator navigator = Navigator(form);
                    form.nv_ButtonClick(navigator, new NavigatorButtonClickEventArgs(navigator.Buttons.Append));

                    using (var stored = MainWindowHarness.Stored(app))
                    {
                        LibConductors row = stored.LibConductors.Single();
                        Assert.Equal("Cu 50", row.Description);
                        Assert.Equal(8.0, row.cndr_d);
                        Assert.Equal(0.36, row.cndr_r);
                    }
                    Assert.Empty(boxes.Answered);
                    form.Close();
                }
            });
        }

        // The row check ConductorsLibraryForm runs when a grid row is left (ValidateRow): a conductor with no diameter is refused.
        [Fact]
        public void ConductorRowWithoutDiameterIsRefused()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    AddConductorCoveredByAir(app);
                    ConductorsLibraryForm form = OpenConductorsLibrary(app);
                    var view = (GridView)form.dji.MainView;
                    view.FocusedRowHandle = 0;
                    Assert.True(view.UpdateCurrentRow());
                    view.SetRowCellValue(0, "cndr_d", 0.0);
                    Assert.False(view.UpdateCurrentRow());
                    Assert.Single(boxes.Answered);
                    form.Close();
                }
            });
        }

        // The type column of the library grid shows each conductor's type (IdCondType) by its name from the type list.
        [Fact]
        public void ConductorTypeColumnShowsTheTypeName()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    app.Project.ctx.LibConductors.Add(new LibConductors { IdCondType = 1, Description = "Cu 50", cndr_d = 8.0, cndr_s = 50.0, cndr_r = 0.36, cndr_l = 1.0 });
                    app.Project.ctx.SaveChanges();

                    ConductorsLibraryForm form = OpenConductorsLibrary(app);
                    var view = (GridView)form.dji.MainView;
                    Assert.Equal(app.Properties.Lang.ConTypeMap.Single(m => m.CType == 1).Description, view.GetRowCellDisplayText(0, "IdCondType"));
                    form.Close();
                }
            });
        }

        // The covering column offers air and the insulations, so a conductor covered by air shows its covering.
        [Fact]
        public void AirCoveringIsShownInTheCoveringColumn()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    AddConductorCoveredByAir(app);
                    ConductorsLibraryForm form = OpenConductorsLibrary(app);
                    var view = (GridView)form.dji.MainView;
                    Assert.Equal("AIR", view.GetRowCellDisplayText(0, "cndr_covering"));
                    form.Close();
                }
            });
        }
    }
}
