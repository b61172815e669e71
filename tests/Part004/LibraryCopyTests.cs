/*
 * Copies the template GsData.sdf into a per-test folder to get source and target databases and
 * seeds library rows with known IDs. It then checks what UFX.O and AddDefaultLibMaterials leave in
 * the target, including how material IDs are rewritten through the source-to-target map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using A;
using XGSLabData.db;
using XGSLabData.Utils;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part004
{
    /// <summary>Library copy between two databases through UFX.</summary>
    public class LibraryCopyTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own folder, created in the
        /// constructor and removed in Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p004lib-" + Guid.NewGuid().ToString("N"));

        public LibraryCopyTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// An IOException on delete, such as from a file still held open, is ignored so it can't
        /// fail a test that passed.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        private string NewDb(string name)
        {
            string file = Path.Combine(dir, name + ".sdf");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf"), file);
            return EFHelper.GetConnectionString(file);
        }

        [Fact]
        public void LinesAreCopiedWithTheirMaterialsMappedAndMergedOnTheSecondCopy()
        {
            string source = NewDb("source"), target = NewDb("target");
            int targetCopper;
            using (var db = new GsDataEntities(target))
            {
                // Steel goes in first so that Copper's target ID differs from its source ID, which
                // the check below confirms. Without that difference, a mapping that was never
                // applied would go unnoticed.
                db.LibMaterials.Add(new LibMaterials { Description = "Steel" });
                var copper = db.LibMaterials.Add(new LibMaterials { Description = "Copper" });
                db.SaveChanges();
                targetCopper = copper.ID;
            }
            // This context stays open across both copies because the second copy relies on an
            // in-memory edit to its tracked line. It is disposed at the end.
            var from = new GsDataEntities(source);
            var sourceCopper = from.LibMaterials.Add(new LibMaterials { Description = "Copper" });
            from.SaveChanges();
            from.LibLines.Add(new LibLines { IdCondType = 1, Description = "Line 50", cndr_material1 = sourceCopper.ID, cndr_d1 = 0.008, CrcCode = "l50" });
            from.SaveChanges();
            var map = new Dictionary<int, int> { { sourceCopper.ID, targetCopper } };
            Assert.NotEqual(sourceCopper.ID, targetCopper);

            UFX.O(from, new GsDataEntities(target), LibFormsType.Lightning_Conductors_2, map);
            // The edit is never saved to the source. The test expects the second copy to take the
            // edit and update the existing target line rather than add another.
            from.LibLines.Local.Single().Manufacturer = "Maker";
            UFX.O(from, new GsDataEntities(target), LibFormsType.Lightning_Conductors_2, map);

            using (var db = new GsDataEntities(target))
            {
                var line = Assert.Single(db.LibLines.ToList());
                Assert.Equal("Line 50", line.Description);
                Assert.Equal(targetCopper, line.cndr_material1);
                Assert.Equal(0.008, line.cndr_d1);
                Assert.Equal("Maker", line.Manufacturer);
            }
            from.Dispose();
        }

        [Fact]
        public void MaterialsMapOntoAnEmptyLibraryWithNewIds()
        {
            using (var from = new GsDataEntities(NewDb("source")))
            using (var to = new GsDataEntities(NewDb("target")))
            {
                var steel = from.LibMaterials.Add(new LibMaterials { Description = "Steel", CrcCode = "s" });
                var copper = from.LibMaterials.Add(new LibMaterials { Description = "Copper", CrcCode = "c" });
                from.SaveChanges();

                // Returns a source-to-target ID map. On a fresh copy of the template, the test
                // expects Steel and Copper to get IDs 1 and 2 in the order they were added.
                var map = XGSLabData.GsDataEntityHelper.AddDefaultLibMaterials(from, to);

                Assert.NotNull(map);
                Assert.Equal(new[] { 1, 2 }, new[] { map[steel.ID], map[copper.ID] });
            }
        }
    }
}
