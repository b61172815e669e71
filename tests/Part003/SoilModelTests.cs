using System;
using System.Linq;
using System.Reflection;
using A;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The soil model choice through the main window's ribbon, on a project opened with the harness.</summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class SoilModelTests
    {
        /// <summary>
        /// A harness project with its soil parameters (the data layer's get-or-create, as the soil windows read
        /// them), its soil zone and the two layers the user entered in it; the job runs with message boxes answered, then the project is
        /// closed and its folder deleted.
        /// </summary>
        private static void WithLayeredSoil(Action<MainApplication, SoilParameter, MessageBoxAnswerer> job)
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    var ctx = app.Project.ctx;
                    SoilParameter soil = UFX.O(ctx, app.Project.IDProject);
                    ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 1, Rhoe_lf = 100, Epsre_hf = 6 });
                    ctx.SoilLayerItems.Add(new SoilLayerItems { IDProject = app.Project.IDProject, idx = 1, IDZone = 1, Rho_lf = 100, Epsr_hf = 6, h = 2, z = 2 });
                    ctx.SoilLayerItems.Add(new SoilLayerItems { IDProject = app.Project.IDProject, idx = 2, IDZone = 1, Rho_lf = 300, Epsr_hf = 6, h = double.PositiveInfinity, z = double.PositiveInfinity });
                    ctx.SaveChanges();
                    job(app, soil, boxes);
                }
            });
        }

        /// <summary>The ribbon's multilayer button (designer: aif.ItemClick += ZN).</summary>
        private static void ClickMultilayer(MainApplication app) => MainWindowHarness.Click(app, "aif");

        // The project's soil parameters take the multilayer model (layers: multi, zones: single), as the
        // application object does; the handler switches the project panel's soil boxes to the multilayer one, saves
        // the project, marks it edited and has the panel refresh the soil's effective values at the project's
        // frequency (VQN.O(app, frequency)), by the first commit's formula on each layer (BVN.SoilEditorsGraphs: VQN.O(app, rho_lf,
        // eps_hf, model, frequency)).
        [Fact]
        public void MultilayerButtonSetsTheProjectsSoilModel()
        {
            WithLayeredSoil((app, soil, boxes) =>
            {
                ClickMultilayer(app);
                Assert.Equal(EnumSoilLayers.Multi, app.SoilModelLayer);
                Assert.Equal(EnumSoilZones.Single, app.SoilModelZone);
                Assert.Equal(XGSLabStatusEnum.Edited, app.Status.Value);
                using (var stored = MainWindowHarness.Stored(app))
                {
                    SoilParameter saved = stored.SoilParameter.Single();
                    Assert.Equal((int)EnumSoilLayers.Multi, saved.SoilModelLayer);
                    Assert.Equal((int)EnumSoilZones.Single, saved.SoilModelZone);
                }
                double frequency = UFX.iq(app.Project.ctx, app.Project.IDProject).od_Fq;
                var layers = app.Project.ctx.SoilLayerItems.Local.OrderBy(l => l.idx).ToList();
                Assert.Equal(layers.Select(l => VQN.O(app, l.Rho_lf, l.Epsr_hf, (SoilFreqDep)soil.CalcModel, frequency).Rho), layers.Select(l => l.Rho_eff));
                Assert.Equal(new[] { 100.0, 300.0 }, layers.Select(l => l.Rho_eff));
                Assert.Empty(boxes.Answered);
            });
        }

        // With results (status Realized), leaving the uniform model asks first; confirmed, the results are dropped
        // (not saved) before the model changes.
        [Fact]
        public void SwitchingFromUniformAfterResultsAsksAndDropsThem()
        {
            WithLayeredSoil((app, soil, boxes) =>
            {
                soil.SoilModelLayer = (int)EnumSoilLayers.Uniform;
                soil.SoilModelZone = (int)EnumSoilZones.Uniform;
                app.Status.Value = XGSLabStatusEnum.Realized;
                app.Calc.CalcSaved = true;
                ClickMultilayer(app);
                Assert.False(app.Calc.CalcSaved);
                Assert.Equal((int)EnumSoilLayers.Multi, soil.SoilModelLayer);
            });
        }

        // The soil zones window (MainWindow.NN's zones command, GDN.O(29529): FX, SoilZoneItemsForm): a zone added beside a disabled zone 2 takes the
        // next free IDZone, 3, not the disabled zone's.
        [Fact]
        public void NewZoneSkipsTheIdOfADisabledZone()
        {
            WithLayeredSoil((app, soil, boxes) =>
            {
                app.Project.ctx.SoilZoneItems.Local.Single().Enabled = true;
                app.Project.ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 2, name = "2", Enabled = false });
                app.Project.ctx.SaveChanges();
                app.MainWindow.NN("#29529");
                SoilZoneItemsForm zones = FormsHelper.GetForm<SoilZoneItemsForm>(app.MainWindow);
                var added = (SoilZoneItems)zones.djd.AddNew();
                Assert.Equal(3, added.IDZone);
                Assert.Equal("3", added.name);
                zones.Close();
            });
        }
    }
}
