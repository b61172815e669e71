/*
 * Each test copies the GsData.sdf file shipped beside the tests into a temp folder that Dispose
 * removes, and uses separate GsDataEntities contexts on one connection string to set up rows, call
 * the helper under test and read back. Because the read-back context is new, assertions see only
 * what was written to the file. The last test builds its rows in memory and opens no database.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using A;
using XGSLabData;
using XGSLabData.db;
using XGSLabData.Extensions;
using XGSLabData.Utils;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part004
{
    /// <summary>Project rows changed through the data helpers (UFX, GsDataEntityHelper, CalcRegion).</summary>
    public class ProjectDataTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix keeps repeated or parallel runs from sharing a folder; xUnit builds one
        /// instance per test, so each test gets its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p004data-" + Guid.NewGuid().ToString("N"));

        public ProjectDataTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// An IOException here (for example, a file still held open) is swallowed so cleanup cannot
        /// fail a test that passed.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        private string NewDb()
        {
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N").Substring(0, 8) + ".sdf");
            // Every call copies the template, so no test writes to the shipped database.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf"), file);
            return EFHelper.GetConnectionString(file);
        }

        [Fact]
        public void DeletingOneProjectsSoilLayersAndGprItemsKeepsTheOtherProjects()
        {
            string cs = NewDb();
            using (var db = new GsDataEntities(cs))
            {
                foreach (int project in new[] { 1, 2 })
                {
                    db.SoilLayerItems.Add(new SoilLayerItems { IDProject = project, IDZone = 1, idx = 1, Enabled = true });
                    db.GPRItems.Add(new GPRItems { IDProject = project, Enabled = true });
                }
                db.SaveChanges();
            }

            using (var db = new GsDataEntities(cs))
            {
                // Only project 2 is named; Single() below throws unless exactly one row, project
                // 1's, survives each delete.
                UFX.DeleteSoilLayerItems(db, 2);
                UFX.DeleteGPRItems(db, 2);
            }

            using (var db = new GsDataEntities(cs))
            {
                Assert.Equal(1, db.SoilLayerItems.Single().IDProject);
                Assert.Equal(1, db.GPRItems.Single().IDProject);
            }
        }

        [Fact]
        public void CleaningATableThatIsNotThereReportsTheFailure()
        {
            // Assert.Throws matches the exact type, so a derived exception would fail this test.
            using (var db = new GsDataEntities(NewDb()))
                Assert.Throws<Exception>(() => db.CleanTable("NoSuchTable"));
        }

        [Fact]
        public void ALineRegionSavedTwiceIsReadBackFromTheProjectsLineRow()
        {
            string cs = NewDb();
            using (var db = new GsDataEntities(cs))
            {
                // The project's line row must exist and be saved before the region writes into it.
                db.NewPpvLc(1);
                db.SaveChanges();
            }

            using (var db = new GsDataEntities(cs))
            {
                db.PpvLc.Load();
                var region = new CalcRegion("Profile 1", false, EnumPPRes.T) { X = 1, Y = 2, Z = 0.5, Lenght = 20, StepL = 0.5 };
                region.Get(db, false, EnumPPRes.T);
                region.X = 4;
                // The second Get after X changes from 1 to 4 must update the same row; the
                // read-back expects one row holding X 4 and the untouched Y and Lenght.
                region.Get(db, false, EnumPPRes.T);
            }

            using (var db = new GsDataEntities(cs))
            {
                Assert.Single(db.PpvLc.ToList());
                var read = new CalcRegion("Profile 1");
                read.Set(db, false, EnumPPRes.T);
                Assert.Equal(4, read.X);
                Assert.Equal(2, read.Y);
                Assert.Equal(20, read.Lenght);
            }
        }

        [Fact]
        public void ACopiedSegmentLinksToTheSegmentOfItsMainConductor()
        {
            using (var db = new GsDataEntities(NewDb()))
            {
                db.Segments.Add(new Segments { IDProject = 1, C = 3, idx = 1 });
                var main = db.Segments.Add(new Segments { IDProject = 1, C = 7, idx = 2 });
                db.SaveChanges();

                // IDMain 7 matches the segment whose C is 7, so the copy takes that segment's ID
                // and CMain 7; with two stored segments it gets idx 3.
                var copy = db.AddCopySegment(new Conductors { ID = 8, IDProject = 1, IDMain = 7 });

                Assert.Equal(main.ID, copy.IDMain);
                Assert.Equal(7, copy.CMain);
                Assert.Equal(3, copy.idx);
            }
        }

        [Fact]
        public void ACellsComponentAndPortsAreFoundWhateverTheComponentsId()
        {
            var cell = new NetsCell { ID = 4, IDType = (int)NetsCellTypeMap.ICS };
            // The component's ID (9) differs from the cell's (4), so finding it cannot depend on
            // matching IDs.
            var ics = new NetsICS { ID = 9, IDCell = 4 };
            ics.NetsICSPorts.Add(new NetsICSPorts { Port = 1 });
            ics.NetsICSPorts.Add(new NetsICSPorts { Port = 2 });
            cell.NetsICS.Add(ics);

            Assert.Same(ics, UFX.je(cell));
            Assert.Equal(2, UFX.jf(cell).Count);
        }
    }
}
