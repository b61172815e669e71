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
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p004lib-" + Guid.NewGuid().ToString("N"));

        public LibraryCopyTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        private string NewDb(string name)
        {
            string file = Path.Combine(dir, name + ".sdf");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf"), file);
            return EFHelper.GetConnectionString(file);
        }

        [Fact]
        public void ConductorsAreCopiedWithTheirMaterialsMappedAndMergedOnTheSecondCopy()
        {
            string source = NewDb("source"), target = NewDb("target");
            int targetCopper;
            using (var db = new GsDataEntities(target))
            {
                db.LibMaterials.Add(new LibMaterials { Description = "Steel" });
                var copper = db.LibMaterials.Add(new LibMaterials { Description = "Copper" });
                db.SaveChanges();
                targetCopper = copper.ID;
            }
            var from = new GsDataEntities(source);
            var sourceCopper = from.LibMaterials.Add(new LibMaterials { Description = "Copper" });
            from.SaveChanges();
            from.LibConductors.Add(new LibConductors { IdCondType = 1, Description = "Wire 50", cndr_material = sourceCopper.ID, cndr_covering = null, cndr_d = 0.008, CrcCode = "w50" });
            from.SaveChanges();
            var map = new Dictionary<int, int> { { sourceCopper.ID, targetCopper } };
            Assert.NotEqual(sourceCopper.ID, targetCopper);

            UFX.O(from, new GsDataEntities(target), LibFormsType.Lightning_Scenario, map);
            from.LibConductors.Local.Single().Manufacturer = "Maker";
            UFX.O(from, new GsDataEntities(target), LibFormsType.Lightning_Scenario, map);

            using (var db = new GsDataEntities(target))
            {
                var wire = Assert.Single(db.LibConductors.ToList());
                Assert.Equal("Wire 50", wire.Description);
                Assert.Equal(targetCopper, wire.cndr_material);
                Assert.Equal(0.008, wire.cndr_d);
                Assert.Equal("Maker", wire.Manufacturer);
            }
            from.Dispose();
        }
    }
}
