using System;
using System.IO;
using A;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The main window's New (the start page's lblNew calls MainWindow.GX): the project open in the window is written
    /// under a name picked in a save dialog and opened. The dialog's filter is a hidden text (GDN.O(29228)),
    /// which the dialog refuses, so the job stops there: one error box, nothing written, the project kept.
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class NewProjectTests
    {
        [Fact]
        public void NewProjectStopsAtTheSaveDialogsHiddenFilter()
        {
            string dir = Path.Combine(Path.GetTempPath(), "project-new-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            MainApplication app = null;
            try
            {
                app = MainWindowHarness.StartWithProject(dir);
                using (var boxes = new MessageBoxAnswerer())
                {
                    string project = app.Project.DatabasePath;
                    app.MainWindow.GX();
                    Assert.Single(boxes.Answered);
                    Assert.Equal(project, app.Project.DatabasePath);
                    Assert.True(app.Project.IsOpen);
                    Assert.Equal(new[] { project }, Directory.GetFiles(dir));
                }
            }
            finally
            {
                app?.Project.CloseProject(false, false);
                Directory.Delete(dir, true);
            }
        }
    }
}
