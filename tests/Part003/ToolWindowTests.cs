using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;
using static Tests.Part003.MainWindowHarness;

namespace Tests.Part003
{
    /// <summary>
    /// The tool and result windows that open from the main window's ribbon now that their designer resources ship,
    /// each doing its job on a harness project: the ribbon item's handler (or the window method it calls), then the
    /// window's own buttons as the user presses them.
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class ToolWindowTests
    {
        /// <summary>A job on a harness project; no message box may be shown on the way.</summary>
        private static void OnProject(Action<MainApplication> job)
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    job(app);
                    Assert.Empty(boxes.Answered);
                }
            });
        }

        /// <summary>Raises a control's event as the control does on the user's action (the harness's window is not shown, so
        /// a plain button's PerformClick, which needs a selectable button, does nothing).</summary>
        private static void Raise(Control control, string onEvent) =>
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        private static StoredT Stored<StoredT>(MainApplication app, Func<GsDataEntities, StoredT> read)
        {
            using (var stored = MainWindowHarness.Stored(app))
            {
                return read(stored);
            }
        }

        // Conductor sizing (ribbon agk: MainWindow.IX, ConductorSizingForm) on the IEEE panel: the material's constants fill the inputs, the
        // section follows IEEE 80's formula and is stored in the project's CSResults row.
        [Fact]
        public void ConductorSizingStoresTheIeeeSection()
        {
            OnProject(app =>
            {
                var ctx = app.Project.ctx;
                ctx.RefSelection.Single().CS = (int)Standard.Other;
                var copper = ctx.LibConstantsIEEE.Add(new LibConstantsIEEE { Description = "Cu", TCAP = 3.42f, AlphaTr = 0.00393f, RhoTr = 1.72f, Tambient = 40, Tmax = 1083, K0 = 234 });
                ctx.SaveChanges();

                Click(app, "agk");
                ConductorSizingForm form = FormsHelper.GetForm<ConductorSizingForm>(app.MainWindow);
                var material = Field<LookUpEdit>(form, "luMat");
                material.ShowPopup();
                material.EditValue = copper.ID;
                material.ClosePopup();
                Field<TextEdit>(form, "txtie").Text = "10000";
                Field<TextEdit>(form, "txttf").Text = "0.5";
                Field<TextEdit>(form, "txtik2").Text = "0";
                Field<TextEdit>(form, "txttc").Text = "0";
                Field<TextEdit>(form, "txtk").Text = "1";
                Field<SimpleButton>(form, "btnCalCnd_IEEE_Std_80_2000").PerformClick();

                // 10 kA for 0.5 s: A = 10 / sqrt(3.42e-4 / (0.5 * 0.00393 * 1.72) * ln((234 + 1083) / (234 + 40))).
                CSResults row = Stored(app, s => s.CSResults.Single());
                Assert.Equal(10.0, row.EE_Im, 9);
                Assert.Equal(25.089, row.EE_A, 2);
                Assert.Equal(3.42, row.EE_tcap, 5);
                form.Close();
            });
        }

        // The RLC matrix tool (ribbon ajv: MainWindow.PJ, RlcMatrixForm): a balanced impedance matrix keeps its R and X through the
        // sequence transform, and L is X / (2 pi f).
        [Fact]
        public void RlcToolComputesInductanceFromTheImpedanceMatrix()
        {
            OnProject(app =>
            {
                Click(app, "ajv");
                RlcMatrixForm form = FormsHelper.GetForm<RlcMatrixForm>(app.MainWindow);
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field<DevExpress.XtraGrid.GridControl>(form, "gridImpedance").MainView;
                foreach (int diagonal in new[] { 0, 4, 8 })
                {
                    view.SetRowCellValue(diagonal, "Zre", 2.0);
                    view.SetRowCellValue(diagonal, "Zim", 100 * Math.PI);
                }
                var frequency = Field<TextEdit>(form, "txtFrequency");
                frequency.Text = "50";
                Raise(frequency, "OnLeave");
                Raise(Field<Button>(form, "btnCalculate"), "OnClick");

                var rlc = (System.Collections.IList)Field<DevExpress.XtraGrid.GridControl>(form, "gridRlc").DataSource;
                dynamic first = rlc[0], offDiagonal = rlc[1];
                Assert.Equal(2.0, (double)first.RValue, 9);
                Assert.Equal(1.0, (double)first.LValue, 9);
                Assert.Equal(0.0, (double)offDiagonal.RValue, 9);
                form.Close();
            });
        }

        // A reactance of rounding noise below zero (-1e-12 ohm) is rounded to zero and counts as inductive: no
        // capacitance (C infinite), not the capacitive branch's division by zero.
        [Fact]
        public void RlcToolTakesARoundedNegativeReactanceAsInductive()
        {
            OnProject(app =>
            {
                Click(app, "ajv");
                RlcMatrixForm form = FormsHelper.GetForm<RlcMatrixForm>(app.MainWindow);
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field<DevExpress.XtraGrid.GridControl>(form, "gridImpedance").MainView;
                foreach (int diagonal in new[] { 0, 4, 8 })
                {
                    view.SetRowCellValue(diagonal, "Zre", 2.0);
                    view.SetRowCellValue(diagonal, "Zim", -1e-12);
                }
                var frequency = Field<TextEdit>(form, "txtFrequency");
                frequency.Text = "50";
                Raise(frequency, "OnLeave");
                Raise(Field<Button>(form, "btnCalculate"), "OnClick");

                dynamic first = ((System.Collections.IList)Field<DevExpress.XtraGrid.GridControl>(form, "gridRlc").DataSource)[0];
                Assert.Equal(0.0, (double)first.XValue);
                Assert.Equal(0.0, (double)first.LValue);
                Assert.Equal(double.PositiveInfinity, (double)first.CValue);
                form.Close();
            });
        }

        // The catenary tool (ribbon ahr: ProjectCommandA_ItemClick, MainWindow.ZN, FD): three points of
        // y = 100 cosh((x - 50) / 100) + 5 give back its parameters C, A and B.
        [Fact]
        public void CatenaryToolFitsTheCurveThroughThreePoints()
        {
            OnProject(app =>
            {
                Click(app, "ahr");
                FD form = FormsHelper.GetForm<FD>(app.MainWindow);
                Func<double, double> height = x => 100 * Math.Cosh((x - 50) / 100) + 5;
                foreach (var (point, x) in new[] { ("1", 0.0), ("2", 50.0), ("3", 120.0) })
                {
                    Field<UnitTextEdit>(form, "textBoxX" + point).Value = x;
                    Field<UnitTextEdit>(form, "textBoxY" + point).Value = height(x);
                }
                Field<SimpleButton>(form, "buttonCalculate").PerformClick();

                Assert.Equal(100.0, Convert.ToDouble(Field<UnitTextEdit>(form, "textBoxC").Value));
                Assert.Equal(50.0, Convert.ToDouble(Field<UnitTextEdit>(form, "textBoxA").Value));
                Assert.Equal(5.0, Convert.ToDouble(Field<UnitTextEdit>(form, "textBoxB").Value));
                form.Close();
            });
        }

        // The stroke current tool (MainWindow.EX, StrokeCurrentForm): the corona radius, surge impedance, critical current and its
        // probability are computed and stored as the project's StrokeCurrent row, which holds the latest calculation.
        [Fact]
        public void StrokeCurrentToolStoresTheCriticalCurrent()
        {
            OnProject(app =>
            {
                typeof(MainWindow).GetMethod("EX", BindingFlags.Instance | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null).Invoke(app.MainWindow, null);
                StrokeCurrentForm form = FormsHelper.GetForm<StrokeCurrentForm>(app.MainWindow);
                Field<UnitTextEdit>(form, "heightEdit").Value = 20.0;
                Field<UnitTextEdit>(form, "diameterEdit").Value = 30.0;
                Field<TextEdit>(form, "voltageEdit").Text = "1000";
                Field<TextEdit>(form, "gradientEdit").Text = "1500";
                Field<TextEdit>(form, "conductorCountEdit").Text = "1";
                Field<UnitTextEdit>(form, "spacingEdit").Value = 400.0;
                Field<TextEdit>(form, "bilEdit").Text = "1000";
                Field<SimpleButton>(form, "calculateButton").PerformClick();

                StrokeCurrent row = Stored(app, s => s.StrokeCurrent.Single());
                // The corona radius solves r ln(2h/r) = V/E0; one conductor: the total radius is the corona radius.
                Assert.Equal(1000.0 / 1500.0, row.Rc * Math.Log(2 * 20 / row.Rc), 5);
                Assert.Equal(0.015, row.R0, 9);
                Assert.Equal(60 * Math.Sqrt(Math.Log(40 / row.RcTot) * Math.Log(40 / row.R0)), row.Zs, 9);
                Assert.Equal(2.2 * 1000 / row.Zs, row.Is, 9);
                Assert.Equal(100 * (1 - 1 / (1 + Math.Pow(row.Is / 24, 2.6))), row.F, 9);

                // A second calculation in the same window stores its values in the one row (CFO typed: BIL is cleared).
                Field<UnitTextEdit>(form, "heightEdit").Value = 32.0;
                Field<TextEdit>(form, "conductorCountEdit").Text = "4";
                Field<TextEdit>(form, "cfoEdit").Text = "1800";
                Field<SimpleButton>(form, "calculateButton").PerformClick();
                row = Stored(app, s => s.StrokeCurrent.Single());
                Assert.Equal(32.0, row.h);
                Assert.Equal(4, row.n);
                Assert.Equal(2.068 * 1800 / row.Zs, row.Is, 9);
                form.Close();
            });
        }

        // The impedance table (ribbon aid: MainWindow.BX, TN, LD) lists the stored impedances the project's results load.
        [Fact]
        public void ImpedanceTableListsTheStoredImpedances()
        {
            OnProject(app =>
            {
                var ctx = app.Project.ctx;
                UFX.O(ctx, app.Project.IDProject).rhoe_lf = 100.0;
                ctx.Elements.Add(new Elements { IDProject = app.Project.IDProject, idx = 1, C = 1, Enabled = true });
                ctx.GPRItems.Add(new GPRItems { IDProject = app.Project.IDProject, IDConductor = 1, IDElement = 1, V = 1.0 });
                ctx.ZItems.Add(new ZItems { IDProject = app.Project.IDProject, IDElement = 1, Alias = "Z1", Type = EnumZTyp.Livewire.ToString(), Z_Re = 0.5, Z_Im = 0.25 });
                ctx.SaveChanges();
                Assert.True(app.MainWindow.kuf());

                Click(app, "aid");
                LD form = FormsHelper.GetForm<LD>(app.MainWindow);
                var rows = (System.Collections.IList)form.djd.DataSource;
                var row = Assert.IsType<ZItems>(Assert.Single(rows.Cast<object>()));
                Assert.Equal(0.5, row.Z_Re);
                form.Close();
            });
        }

        // The report (ribbon afb: MainWindow.RX): the sections dialog (ReportOptionsForm) answered with its offer, then the report (IZ) built
        // with them, as RX builds it; its first section shows the project's info row. (RX keeps the report to itself
        // and the stand-in preview is no window, so the report is built here as RX does.)
        [Fact]
        public void ReportsFirstSectionShowsTheProjectInfo()
        {
            OnProject(app =>
            {
                var ctx = app.Project.ctx;
                ProjectInfo info = ctx.ProjectInfo.Single();
                info.Code = "P-17";
                info.Name = "North substation";
                ctx.SaveChanges();

                var sections = new ReportOptionsForm(app);
                EventHandler answer = null;
                answer = (s, e) =>
                {
                    Application.Idle -= answer;
                    Raise(Field<Button>(sections, "buttonOk"), "OnClick");
                };
                Application.Idle += answer;
                Assert.Equal(DialogResult.OK, sections.ShowDialog());
                var report = new IZ(app);
                report.O(sections.cnj);

                var first = (RO)Field<DevExpress.XtraReports.UI.DetailBand>(report, "detailBand").Controls.OfType<DevExpress.XtraReports.UI.XRSubreport>().First().ReportSource;
                Assert.Equal("P-17", Field<DevExpress.XtraReports.UI.XRLabel>(first, "xrLabel214").Text);
                Assert.Equal("North substation", Field<DevExpress.XtraReports.UI.XRLabel>(first, "xrLabel216").Text);
            });
        }

        // The saved-graphs gallery (ribbon ahy: ProjectCommandB_ItemClick, MainWindow.KN, GraphGalleryForm) lists the graph images in the
        // project's folder, each under the group of the graph its file name names.
        [Fact]
        public void GraphGalleryListsTheProjectsGraphImages()
        {
            OnProject(app =>
            {
                string graph = Path.Combine(app.Project.CN, "Soil_Model_1.bmp");
                using (var image = new Bitmap(32, 32))
                {
                    image.Save(graph, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                File.WriteAllText(Path.Combine(app.Project.CN, "notes.txt"), "");

                Click(app, "ahy");
                GraphGalleryForm form = FormsHelper.GetForm<GraphGalleryForm>(app.MainWindow);
                var gallery = Field<DevExpress.XtraBars.Ribbon.GalleryControl>(form, "galleryControl").Gallery;
                var item = Assert.Single(gallery.GetAllItems());
                Assert.Equal(graph, item.Tag);
                form.Close();
            });
        }
    }
}
