using System.Linq;
using System.Reflection;
using A;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;
using static Tests.Part003.MainWindowHarness;

namespace Tests.Part003
{
    /// <summary>
    /// The main window's project set-up (InitializeProject, as the window's open runs it) on a harness project, the
    /// project panel it builds, and the ribbon items that work on the panel.
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class ProjectSetupTests
    {
        private static BarItem Item(MainApplication app, string name) => Field<BarItem>(app.MainWindow, name);

        // A new project: the set-up makes the project's own rows (stored in the project), builds the panel on them
        // and runs past the panel's steps (its initialising flag is cleared after the last refresh). The panel's
        // designer part is not in the sources: its tab control holds no pages, so which page it shows can't be
        // seen (README).
        [Fact]
        public void SetUpMakesTheProjectsRowsAndBuildsThePanelOnThem()
        {
            MainWindowHarness.WithProject(app =>
            {
                ProjectPanelControlEx panel = MainWindow.DetailPanel;
                Assert.NotNull(panel);
                Assert.Same(app, Field<IApplication>(panel, "_app"));
                Assert.False(panel.Initializing);
                Assert.Same(app.Project.ctx.ProjectVariable.Local.Single(), Field<ProjectVariable>(panel, "_prjVar"));
                Assert.Same(app.Project.ctx.SoilParameter.Local.Single(), Field<SoilParameter>(panel, "_soilParams"));
                using (var stored = Stored(app))
                {
                    Assert.Equal(app.Project.IDProject, stored.ProjectInfo.Single().IDProject);
                    Assert.Equal(app.Project.IDProject, stored.ProjectVariable.Single().IDProject);
                    Assert.Equal(app.Project.IDProject, stored.SoilParameter.Single().IDProject);
                    Assert.Equal(app.Project.IDProject, stored.RefSelection.Single().IDProject);
                }
            });
        }

        // The set-up chooses the panel's active area calculation (ManageMultiAcBinds) and binds it, with no box shown:
        // the project has no area yet, so the empty one is made and stored; the whole-panel refresh takes the TSV
        // kind. The ribbon's area item (afa) then runs on it past the current area, to the region's window (README).
        [Fact]
        public void SetUpChoosesTheActiveAreaAndTheAreaItemRunsOnIt()
        {
            using (var boxes = new MessageBoxAnswerer())
            {
                MainWindowHarness.WithProject(app =>
                {
                    PpvAc area = MainWindow.DetailPanel.CurrPpvAc;
                    Assert.Equal((int)EnumPPRes.TSV, area.TypeAc);
                    Assert.Same(area, Field<System.Windows.Forms.BindingSource>(MainWindow.DetailPanel, "bsPpvAc").DataSource);
                    using (var stored = Stored(app))
                    {
                        Assert.Equal(area.ID, stored.PpvAc.Single(a => a.TypeAc == (int)EnumPPRes.TSV).ID);
                    }
                    int messages = MainWindow.Messages.Entries.Count;
                    Item(app, "afa").PerformClick();
                    Assert.Equal(messages, MainWindow.Messages.Entries.Count);
                });
                Assert.Empty(boxes.Answered);
            }
        }

        // The panel lists the areas of a kind that hold stored results (BVN.O(app, kind), as its TSV range refresh
        // calls it): the set-up's TSV area, named, once the calculation has stored its TSV result.
        [Fact]
        public void AreaWithAStoredResultIsListedForItsKind()
        {
            MainWindowHarness.WithProject(app =>
            {
                PpvAc area = MainWindow.DetailPanel.CurrPpvAc;
                area.Name = "Area 1";
                app.Project.ctx.SaveChanges();
                app.PostPro.StoreAcResult(EnumPPRes.TSV, area.Name);
                Assert.Same(area, Assert.Single(BVN.O(app, EnumPPRes.AreaTSV)));
            });
        }

        // The ribbon's first module item (ahd, the launcher's GSA): confirmed, the project takes the module, the
        // launcher item shows it (modeLaunc) and the module's ribbon items are set (its waveform item off).
        [Fact]
        public void ModuleChoiceStoresTheModuleAndTheWindowShowsIt()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    Item(app, "ahd").PerformClick();
                    Assert.Equal(XGSLabModule.GSA, app.Module);
                    // The launcher's GSA caption, a hidden text (GDN 34412).
                    Assert.Equal("#34412", Item(app, "ahc").Caption);
                    Assert.False(Item(app, "aeq").Enabled);
                    Assert.Equal(XGSLabStatusEnum.Ready, app.Status.Value);
                    // The question before a set-up project changes module, then the standard box's warning: the
                    // standard's default values (BVN.FN) are in no file.
                    Assert.Equal(2, boxes.Answered.Count);
                }
                using (var stored = Stored(app))
                {
                    Assert.Equal((short)XGSLabModule.GSA, stored.ProjectInfo.Single().Module);
                }
            });
        }

        // The waveform item (aeq): the panel's waveform page with its frequency box open, showing the project's
        // frequency, and the transient box closed.
        [Fact]
        public void WaveformItemShowsItsPageWithTheFrequencyBox()
        {
            MainWindowHarness.WithProject(app =>
            {
                YB.krx(app).od_Fq = 50.0;
                Item(app, "aeq").PerformClick();
                ProjectPanelControlEx panel = MainWindow.DetailPanel;
                Assert.True(Field<LayoutControlGroup>(panel, "grpSine").Enabled);
                Assert.True(Field<LayoutControlGroup>(panel, "grpSine").Expanded);
                Assert.Equal(50.0, System.Convert.ToDouble(Field<NumericEdit>(panel, "txtFq").Value));
                Assert.False(Field<LayoutControlGroup>(panel, "grpTransient").Enabled);
            });
        }

        // A line's step box left empty (its value taken as 0) when the panel confirms the line's parameters, as it
        // does after a line is drawn (ForceRoundAreaParams): the stored length and step of each line result stay as
        // they were, not NaN and 0.
        [Fact]
        public void EmptyLineStepKeepsTheStoredLengthAndStep()
        {
            MainWindowHarness.WithProject(app =>
            {
                PpvLc line = app.GetPpvLc();
                line.lc_p_len = line.lc_mf_len = line.lc_ef_len = 10;
                line.lc_p_step = line.lc_mf_step = line.lc_ef_step = 2;
                ProjectPanelControlEx panel = MainWindow.DetailPanel;
                using (var boxes = new MessageBoxAnswerer())
                {
                    foreach (var (page, box) in new[] { (PanelPages.LineTSV, "cmbstepTsv"), (PanelPages.LineMF, "cmbstepmf"), (PanelPages.LineEF, "cmbstepef") })
                    {
                        Field<StepComboEdit>(panel, box).EditValue = null;
                        panel.ForceRoundAreaParams(page);
                    }
                    Assert.Empty(boxes.Answered);
                }
                using (var stored = Stored(app))
                {
                    PpvLc saved = stored.PpvLc.Single(p => p.ID == line.ID);
                    Assert.Equal(new[] { 10.0, 10.0, 10.0 }, new[] { saved.lc_p_len, saved.lc_mf_len, saved.lc_ef_len });
                    Assert.Equal(new[] { 2.0, 2.0, 2.0 }, new[] { saved.lc_p_step, saved.lc_mf_step, saved.lc_ef_step });
                }
            });
        }

        // Text that is no number in the potential panel's new-level box, then a number: the first add leaves the
        // level list as it was, the next one adds its level.
        [Fact]
        public void LevelTextThatIsNoNumberIsNotAdded()
        {
            MainWindowHarness.WithProject(app =>
            {
                ProjectPanelControlEx panel = MainWindow.DetailPanel;
                var levels = Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "cmbCustLevels").Properties.Items;
                Field<NumericEdit>(panel, "txtNewLevel").Text = "abc";
                Field<DevExpress.XtraEditors.SimpleButton>(panel, "btnAddLevel").PerformClick();
                Assert.Empty(levels);
                Field<NumericEdit>(panel, "txtNewLevel").Text = "3";
                Field<DevExpress.XtraEditors.SimpleButton>(panel, "btnAddLevel").PerformClick();
                Assert.Equal(new[] { "3" }, levels.Cast<string>());
            });
        }

        // NETS results for two lines, the first with ports 1 and 2 (tags a, b), the second with port 1 (tag a): the port
        // and tag lists keep only what both lines have, port 1 and tag a.
        [Fact]
        public void PortListsOfSeveralLinesKeepOnlyTheSharedPorts()
        {
            MainWindowHarness.WithProject(app =>
            {
                foreach (var (name, ports) in new[] { ("L1", new[] { 1, 2 }), ("L2", new[] { 1 }) })
                {
                    var line = new NetsLine();
                    foreach (int port in ports) line.NetsLinePorts.Add(new NetsLinePorts { Port = port, Tag = port == 1 ? "a" : "b" });
                    var cell = new NetsCell { IDProject = app.Project.IDProject, IDType = (int)CellType.Line, Name = name };
                    cell.NetsLine.Add(line);
                    app.Project.ctx.NetsCell.Add(cell);
                }
                app.Project.ctx.SaveChanges();
                app.NETSResults.lLineOrCableOrHybrid = new System.Collections.Generic.List<string> { "L1", "L2" };
                ProjectPanelControlEx panel = MainWindow.DetailPanel;
                typeof(ProjectPanelControlEx).GetMethod("PopulatePortsLinesCablesHybrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null);
                Assert.Equal(new[] { 1 }, Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "cmbPortNumRes").Properties.Items.Cast<int>());
                Assert.Equal(new[] { "a" }, Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "cmbPortTagRes").Properties.Items.Cast<string>());
            });
        }

        // A zoned project's soil zone box closed with no zone picked (its value null): the zone's boxes stay empty.
        [Fact]
        public void ZoneBoxClosedWithNoZonePickedShowsNoZone()
        {
            MainWindowHarness.WithProject(app =>
            {
                app.Project.ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 1 });
                app.Project.ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 2 });
                app.Project.ctx.SaveChanges();
                MainWindow.DetailPanel.RefreshZone();
                var zones = Field<DevExpress.XtraEditors.LookUpEdit>(MainWindow.DetailPanel, "cmbZoneMZ");
                zones.EditValue = null;
                zones.ShowPopup();
                zones.ClosePopup();
                Assert.Null(Field<NumericEdit>(MainWindow.DetailPanel, "txtx_zone").Value);
            });
        }

        // A zoned project with two soil zones and no Limits row: the first value typed in a panel's limit box
        // (txtEwrn) makes the default limits rows, one per zone (YB.AN runs the first commit's
        // XGSEntitiesBase.LoadLimits), and the next value typed is stored in each.
        [Fact]
        public void TypedLimitMakesOneRowPerZoneAndStoresTheNextValue()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    var ctx = app.Project.ctx;
                    ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 1 });
                    ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 2 });
                    ctx.SaveChanges();
                    app.SoilModelZone = EnumSoilZones.MultiZone;
                    Assert.Empty(YB.ksl(app));
                    NumericEdit box = Field<NumericEdit>(MainWindow.DetailPanel, "txtEwrn");
                    box.Text = "5";
                    box.Text = "7";
                    Assert.Empty(boxes.Answered);
                }
                using (var stored = Stored(app))
                {
                    Assert.Equal(new[] { 1, 2 }, stored.Limits.Select(l => l.IDZone).OrderBy(z => z));
                    Assert.All(stored.Limits, l => Assert.Equal(7.0, l.el_Ewrn));
                }
            });
        }
    }
}
