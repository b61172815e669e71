/*
 * Tests that drive Project through the whole life of a project file against a real database built
 * from the GsData.sdf template beside the test assembly. Each test creates a file in its own
 * temporary directory, then opens it with LoadProject followed by OpenProject, the order the Open
 * helper keeps. Edits go through ctx to the working copy at WorkingDatabasePath and reach the
 * project file only through SaveProject, SaveProjectAs or CloseProject with saving. Reopening then
 * reads the sets back from Local, which shows whether an edit was kept.
 */
using System;
using System.IO;
using System.Linq;
using A;
using XGSLabData.db;
using Xunit;

namespace Tests.Part004
{
    /// <summary>Project files through Project: create, open, edit, save, save as, close, reopen.</summary>
    public class ProjectJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory, and the
        /// Guid keeps it apart from earlier runs.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p004-" + Guid.NewGuid().ToString("N"));
        private static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf");

        public ProjectJobsTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// A file that is still held open makes the delete throw IOException; the directory is then
        /// left behind rather than failing a test that already passed.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        private string NewProject(string name)
        {
            // The 8-character Guid suffix keeps several projects from one test distinct in the
            // shared directory.
            string file = Path.Combine(dir, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sdf");
            var qax = new Project { TemplateFilePath = Template };
            Assert.True(qax.CreateProject(file));
            return file;
        }

        private static Project Open(string file)
        {
            var qax = new Project();
            Assert.True(qax.LoadProject(file, true, false));
            Assert.True(qax.OpenProject(false));
            return qax;
        }

        [Fact]
        public void CreatedProjectOpensOnItsWorkingCopy()
        {
            string file = NewProject("create");
            var qax = Open(file);
            Assert.True(qax.IsOpen);
            Assert.True(File.Exists(qax.WorkingDatabasePath));
            Assert.Contains(qax.WorkingDatabasePath, qax.ctx.Database.Connection.ConnectionString);
            // Reading Local rather than querying relies on OpenProject having loaded the sets into
            // the context; the reopen checks below rely on this too.
            Assert.Empty(qax.ctx.CadLayers.Local);
            qax.CloseProject(false, false);
        }

        [Fact]
        public void RowsAddedChangedAndDeletedAreReadBackAfterSaveAndReopen()
        {
            string file = NewProject("edit");
            var qax = Open(file);
            var keep = qax.ctx.CadLayers.Add(new CadLayers { Name = "Keep", Color = "Red" });
            var drop = qax.ctx.CadLayers.Add(new CadLayers { Name = "Drop" });
            var cell = qax.ctx.NetsCell.Add(new NetsCell());
            // The row is linked only through its navigation property, so IDCell is filled from the
            // cell's key on save, as the check after reopening expects.
            qax.ctx.NetsICS.Add(new NetsICS { NetsCell = cell });
            qax.ctx.SaveChanges();
            keep.Visible = true;
            qax.ctx.CadLayers.Remove(drop);
            // The second save writes the update and the delete as separate steps from the inserts,
            // so both kinds of change are read back.
            qax.ctx.SaveChanges();
            qax.SaveProject(false);
            qax.CloseProject(false, false);

            var again = Open(file);
            var layer = Assert.Single(again.ctx.CadLayers.Local);
            Assert.Equal("Keep", layer.Name);
            Assert.True(layer.Visible);
            Assert.Equal(again.ctx.NetsCell.Local.Single().ID, again.ctx.NetsICS.Local.Single().IDCell);
            again.CloseProject(false, false);
        }

        [Fact]
        public void CloseWithSavingKeepsChangesAndWithoutSavingDropsThem()
        {
            string file = NewProject("close");
            var qax = Open(file);
            qax.ctx.ProjectInfo.Add(new ProjectInfo());
            qax.ctx.SaveChanges();
            // Closing with saving keeps the one ProjectInfo row, while the close at the next step
            // drops the second, so one row remains both times.
            qax.CloseProject(true, false);

            qax = Open(file);
            Assert.Single(qax.ctx.ProjectInfo.Local);
            qax.ctx.ProjectInfo.Add(new ProjectInfo());
            qax.ctx.SaveChanges();
            qax.CloseProject(false, false);

            qax = Open(file);
            Assert.Single(qax.ctx.ProjectInfo.Local);
            qax.CloseProject(false, false);
        }

        [Fact]
        public void SaveAsWritesTheWorkingCopyToTheOtherFile()
        {
            string file = NewProject("source");
            string other = Path.Combine(dir, "copy-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sdf");
            var qax = Open(file);
            qax.ctx.CadLayers.Add(new CadLayers { Name = "Only in copy" });
            qax.ctx.SaveChanges();
            // The new row is only in the working copy, so the other file gets it and the source
            // file stays empty, as checked below.
            qax.SaveProjectAs(other, false);
            qax.CloseProject(false, false);

            var copy = Open(other);
            Assert.Equal("Only in copy", copy.ctx.CadLayers.Local.Single().Name);
            copy.CloseProject(false, false);
            var source = Open(file);
            Assert.Empty(source.ctx.CadLayers.Local);
            source.CloseProject(false, false);
        }

        [Fact]
        public void LinqFilterOrderAndJoinOverTwoSets()
        {
            string file = NewProject("linq");
            var qax = Open(file);
            var cell = qax.ctx.NetsCell.Add(new NetsCell());
            // Saving first assigns cell.ID, which the next rows use as a plain key value with no
            // navigation link.
            qax.ctx.SaveChanges();
            qax.ctx.NetsICS.Add(new NetsICS { IDCell = cell.ID });
            qax.ctx.NetsICS.Add(new NetsICS { IDCell = cell.ID });
            qax.ctx.SaveChanges();
            foreach (var ics in qax.ctx.NetsICS.Local.ToList())
                qax.ctx.NetsICSPorts.Add(new NetsICSPorts { IDIcs = ics.ID, Port = ics.ID * 10, Phase = ics.ID % 2 == 0 ? "b" : "A" });
            qax.ctx.SaveChanges();

            var rows = (from p in qax.ctx.NetsICSPorts
                        join i in qax.ctx.NetsICS on p.IDIcs equals i.ID
                        where i.IDCell == cell.ID && p.Port > 0
                        orderby p.Port descending
                        select new { p.Port, p.Phase, i.IDCell }).ToList();
            Assert.Equal(2, rows.Count);
            Assert.True(rows[0].Port > rows[1].Port);
            Assert.All(rows, r => Assert.Equal(cell.ID, r.IDCell));
            // The query runs in the database, so one match for "a" against the stored "A" depends
            // on text being compared without case, and on exactly one of the two IDs being odd.
            Assert.Single(qax.ctx.NetsICSPorts.Where(p => p.Phase == "a"));
            qax.CloseProject(false, false);
        }

        [Fact]
        public void AnOpenProjectIsRefusedToASecondSession()
        {
            string file = NewProject("locked");
            var first = Open(file);
            var second = new Project();
            // The first session still has the file open, so loading it again fails and leaves the
            // second project closed.
            Assert.False(second.LoadProject(file, false, false));
            Assert.False(second.IsOpen);
            first.CloseProject(false, false);
        }

        [Fact]
        public void AFileThatIsNoDatabaseIsNotLeftOpen()
        {
            string file = Path.Combine(dir, "broken-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sdf");
            File.WriteAllText(file, "not a database");
            var qax = new Project();
            // Loading succeeds for any existing file; only opening finds that the content is no
            // database, and ctx is then left null.
            Assert.True(qax.LoadProject(file, true, false));
            Assert.False(qax.OpenProject(false));
            Assert.False(qax.IsOpen);
            Assert.Null(qax.ctx);
            // Closing a project whose open failed must not throw.
            qax.CloseProject(false, false);
        }

        [Fact]
        public void AnOpenProjectWithAnUpperCaseExtensionIsRefusedToASecondSession()
        {
            // "#422" is what the stand-in string table gives for the separator before the extension.
            string file = Path.Combine(dir, "upper-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "#422SDF");
            Assert.True(new Project { TemplateFilePath = Template }.CreateProject(file));
            var first = Open(file);
            Assert.False(new Project().LoadProject(file, true, false));
            // The refused second load leaves the first session's working copy in place.
            Assert.True(File.Exists(first.WorkingDatabasePath));
            first.CloseProject(false, false);
        }

        [Fact]
        public void AnEditThatKeepsTheFileSizeIsReportedAsAChange()
        {
            string file = NewProject("changed");
            var qax = Open(file);
            Assert.False(qax.IsChanged());
            qax.ctx.CadLayers.Add(new CadLayers { Name = "Small" });
            qax.ctx.SaveChanges();
            // The sizes match, so IsChanged cannot rest on file length alone.
            Assert.Equal(new FileInfo(file).Length, new FileInfo(qax.WorkingDatabasePath).Length);
            Assert.True(qax.IsChanged());
            qax.CloseProject(false, false);
        }

        [Fact]
        public void AMissingFileIsNotOpened()
        {
            var qax = new Project();
            Assert.False(qax.LoadProject(Path.Combine(dir, "missing.sdf"), false, false));
            // After a failed load, opening fails as well and no context is made.
            Assert.False(qax.OpenProject(false));
            Assert.Null(qax.ctx);
        }
    }
}
