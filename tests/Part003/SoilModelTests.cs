using System;
using System.IO;
using System.Reflection;
using A;
using DevExpress.XtraBars;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The soil model choice through the main window's ribbon, on a project opened with the harness.</summary>
    public class SoilModelTests
    {
        // The ribbon's multilayer button (designer: aif.ItemClick += ZN) on a project with two soil layers: the
        // project's soil parameters take the multilayer model (layers: multi, zones: single), as the application
        // object does. The handler then switches the project panel's soil boxes; the panel is built by the
        // window's project set-up past the module step XW.O(module), whose rule is in no file, so it is not
        // there and the handler ends in its error box (README).
        [Fact]
        public void MultilayerButtonSetsTheProjectsSoilModel()
        {
            string root = Path.Combine(Path.GetTempPath(), "lib7-" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, Path.GetFileName(root));
            Directory.CreateDirectory(dir);
            BL app = null;
            try
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    app = MainWindowHarness.StartWithProject(dir);
                    // The project's soil parameters (the data layer's get-or-create, as the soil windows read
                    // them) and the two layers the user entered.
                    var ctx = app.Project.ctx;
                    SoilParameter soil = UFX.O(ctx, app.Project.IDProject);
                    ctx.SoilLayerItems.Add(new SoilLayerItems { IDProject = app.Project.IDProject, idx = 1, IDZone = 1, Rho_lf = 100, Epsr_hf = 6, h = 2, z = 2 });
                    ctx.SoilLayerItems.Add(new SoilLayerItems { IDProject = app.Project.IDProject, idx = 2, IDZone = 1, Rho_lf = 300, Epsr_hf = 6, h = double.PositiveInfinity, z = double.PositiveInfinity });
                    ctx.SaveChanges();

                    var button = (BarItem)typeof(XW).GetField("aif", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app.MainWindow);
                    button.PerformClick();

                    Assert.Equal((int)EnumSoilLayers.Multi, soil.SoilModelLayer);
                    Assert.Equal((int)EnumSoilZones.Single, soil.SoilModelZone);
                    Assert.Equal(EnumSoilLayers.Multi, app.SoilModelLayer);
                    Assert.Equal(EnumSoilZones.Single, app.SoilModelZone);
                    Assert.Single(boxes.Answered);
                }
            }
            finally
            {
                app?.Project.CloseProject(false, false);
                Directory.Delete(root, true);
            }
        }
    }
}
