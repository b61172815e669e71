using System;
using System.IO;
using System.Linq;
using System.Reflection;
using A;
using XGSLabData.db;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The main window's open (MainWindow.FN, as the history menu and the start page's history call it, and
    /// OpenProjectFile below its dialog): the open project is closed, the chosen one loaded into a working copy,
    /// then the database check DatabaseUpgrader runs, whose connection string is a hidden text (KFX.O(1183)), so the open
    /// stops there (FN lists the failure as an error).
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class OpenProjectTests
    {
        [Fact]
        public void OpenClosesTheCurrentProjectLoadsTheChosenOneAndStopsAtTheHiddenConnectionString()
        {
            string dir = Path.Combine(Path.GetTempPath(), "project-open-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string other = Path.Combine(dir, "other.sdf");
            MainApplication app = null;
            try
            {
                app = MainWindowHarness.StartWithProject(dir);
                using (var boxes = new MessageBoxAnswerer())
                {
                    string first = app.Project.WorkingDatabasePath;
                    Assert.True(new Project { TemplateFilePath = MainWindowHarness.Template }.CreateProject(other));
                    int messages = MainWindow.Messages.Entries.Count;
                    app.MainWindow.FN(other + "|other");
                    MessageEntry stop = MainWindow.Messages.Entries.Skip(messages).Single();
                    Assert.True(stop.IsError);
                    Assert.Contains("initialization string", stop.Message);
                    Assert.False(File.Exists(first));
                    Assert.Equal(other, app.Project.DatabasePath);
                    Assert.True(File.Exists(app.Project.WorkingDatabasePath));
                    Assert.False(app.Project.IsOpen);
                    Assert.Null(app.Project.ctx);
                    Assert.Empty(boxes.Answered);
                }
            }
            finally
            {
                app?.Project.CloseProject(false, false);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void OpeningAMissingFileLeavesNoProjectOpen()
        {
            string dir = Path.Combine(Path.GetTempPath(), "project-open-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            MainApplication app = null;
            try
            {
                app = MainWindowHarness.StartWithProject(dir);
                using (var boxes = new MessageBoxAnswerer())
                {
                    app.MainWindow.FN(Path.Combine(dir, "missing.sdf") + "|missing");
                    Assert.Single(boxes.Answered);
                    Assert.False(app.Project.IsOpen);
                    Assert.Null(app.Project.ctx);
                    Assert.Equal("", app.Project.DatabasePath);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // The fragmentation and mesh rebuild (MainWindow.HX, as the set-connections item runs it): a conductor whose
        // sampling differs from that of the stored segments has its segments rebuilt (BVN.EN, whose first step raises
        // a child conductor's reference to 1).
        [Fact]
        public void RebuildRedoesTheSegmentsWhenTheConductorsSamplingDiffers()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    var conductor = new Conductors { IDProject = app.Project.IDProject, idx = 1, ly_Xe = 10.0, ly_L = 10.0, fr_Nint = 2, lx_Chld = true, Enabled = true };
                    app.Project.ctx.Conductors.Add(conductor);
                    app.Project.ctx.Segments.Add(new Segments { IDProject = app.Project.IDProject, idx = 1, fs_Nint = 1, Enabled = true });
                    app.Project.ctx.SaveChanges();
                    // HX reports its progress through the window's Invoke, which needs the window's handle (the
                    // harness window is not shown).
                    Assert.NotEqual(IntPtr.Zero, app.MainWindow.Handle);

                    typeof(MainWindow).GetMethod("HX", BindingFlags.Instance | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null).Invoke(app.MainWindow, null);

                    Assert.Equal(1, conductor.dv_Nref);
                }
            });
        }

        // The time domain export at the tower feet (MainWindow.DX) of a project with a tower foot and no time
        // samples (a -1 time model takes its end time from them): the failure is listed as an error.
        [Fact]
        public void TowerFeetExportThatFailsListsTheError()
        {
            MainWindowHarness.WithProject(app =>
            {
                app.Project.ctx.TDParameter.Add(new TDParameter { IDProject = app.Project.IDProject, Model = -1 });
                app.Project.ctx.SaveChanges();
                app.OnElements.Add(new XGSLab.ElementEx { FP = SOILPOINTTYPE.TOWER_FOOT });
                int messages = MainWindow.Messages.Entries.Count;

                app.MainWindow.DX();

                MessageEntry error = MainWindow.Messages.Entries.Skip(messages).Single();
                Assert.True(error.IsError, error.Message);
            });
        }
    }
}
