/*
 * Drives the main window's save-as against a temporary folder. One test adds a soil-layer row to
 * the open project, saves as, and reopens the new file to find the row. The other runs with no
 * project open and expects one message box and an empty folder.
 */
using System;
using System.IO;
using System.Linq;
using A;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The main window's save-as to a path (MainWindow.O(string, bool)): the working copy, with its unsaved rows, goes to
    /// the new file and the project is closed. (The ribbon's save-as JF builds its dialog with the same hidden
    /// filter as New, GDN.O(29228), and stops there.)
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class SaveProjectAsTests
    {
        [Fact]
        public void SaveAsWritesTheProjectWithItsNewRowToTheNewFile()
        {
            // A GUID-named folder per test keeps runs apart, and it is deleted recursively at the
            // end.
            string dir = Path.Combine(Path.GetTempPath(), "project-saveas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string copy = Path.Combine(dir, "copy.sdf");
            try
            {
                MainApplication app = MainWindowHarness.StartWithProject(dir);
                using (var boxes = new MessageBoxAnswerer())
                {
                    // idx 7 and Rho_lf 123 mark the row so it can be told apart when the copy is
                    // read back.
                    app.Project.ctx.SoilLayerItems.Add(new XGSLabData.db.SoilLayerItems { IDProject = 1, idx = 7, h = 2.5, Rho_lf = 123 });
                    // SaveChanges writes to the working copy only, and the test expects the
                    // save-as to carry the row into copy.sdf.
                    app.Project.ctx.SaveChanges();
                    app.MainWindow.O(copy, true);
                    Assert.False(app.Project.IsOpen);
                    // Any message box shown during the save would be recorded by the answerer and
                    // fail this check.
                    Assert.Empty(boxes.Answered);
                }
                var saved = new Project();
                Assert.True(saved.LoadProject(copy, true, false));
                Assert.True(saved.OpenProject(false));
                try
                {
                    Assert.Single(saved.ctx.SoilLayerItems.ToList(), l => l.idx == 7 && l.Rho_lf == 123);
                }
                finally
                {
                    // Closing without saving releases the file before the folder is deleted in the
                    // outer finally.
                    saved.CloseProject(false, false);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SaveAsWithNoProjectOpenWarnsAndWritesNothing()
        {
            string dir = Path.Combine(Path.GetTempPath(), "project-saveas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    // The answerer is created before the window starts, so a box shown at start-up
                    // is counted too.
                    MainApplication app = MainWindowHarness.Start();
                    app.MainWindow.O(Path.Combine(dir, "copy.sdf"), true);
                    Assert.Single(boxes.Answered);
                    Assert.Empty(Directory.GetFileSystemEntries(dir));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
