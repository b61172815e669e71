using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using A;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using XGSLab.Classes.ItemsList;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The result windows of the main window, on a harness project: a graph window and the conductor summary.</summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class ResultWindowsTests
    {
        // The graph titles are set by the load's translation step (the harness runs it as the load does): the
        // window's graph opener (MainWindow.O(graph, view, activate), as its graph manager calls it) reads the title and
        // builds the graph window RPN, which reads it again. Its drawing then stops at the result lines (MMN),
        // reported to the message panel; with no title the opener ends in its error box.
        [Fact]
        public void GraphWindowTakesItsTitleAndDraws()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    Assert.Equal(app.O.O("#296975"), app.Properties.Graphics.GraphTitles[EnumerationGraph.MagneticField]);
                    int messages = MainWindow.Messages.Entries.Count;

                    typeof(MainWindow).GetMethod("O", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EnumerationGraph), typeof(XglCadLibrary.XglCustomView), typeof(bool) }, null)
                        .Invoke(app.MainWindow, new object[] { EnumerationGraph.MagneticField, null, true });

                    Assert.Empty(boxes.Answered);
                    Assert.True(MainWindow.Messages.Entries.Skip(messages).Single().IsError);
                }
            });
        }

        // Line voltage results at a current other than 1 A, exported (ExportResults, as the results' export item
        // writes them) and imported back (the file's calcs, then ImportCalcs): the restored field and step voltage
        // samples equal the exported ones.
        [Fact]
        public void ExportedLineVoltageResultsComeBackAsTheyWere()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    app.IN = 2;
                    YB.krv(app).LastCalcSaved = new DateTime(2024, 1, 1);
                    app.GetPpvLc().Name = "L1";
                    app.Project.ctx.SaveChanges();
                    var field = new[] { new Complex(1, 2), new Complex(3, -1), new Complex(0.5, 0) };
                    var uss = new[] { new Complex(4, 1), new Complex(-2, 0), new Complex(0, 6) };
                    var line = new ValvoZa.Classes.Support.FD_LC_TSV(0, 0, 1)
                    {
                        FieldArray = field.ToArray(), Uss = uss.ToArray(),
                        Xarray = new[] { 0.0, 1.0, 2.0 }, Yarray = new[] { 0.0, 0.0, 0.0 }, Zarray = new[] { 0.0, 0.0, 0.0 }, IdZone = new[] { 0, 0, 0 },
                    };
                    app.PostPro.LC_TSV_FDtoTD = new List<ValvoZa.Classes.Support.FD_LC_TSV> { line };
                    var results = new PostProcessManagement(app);
                    string zip = Path.Combine(app.Project.WorkingFolder, "lines.zip");
                    results.ExportResults(false, EnumPPRes.TSV, true, zip);
                    app.PostPro.LC_TSV_FDtoTD = new List<ValvoZa.Classes.Support.FD_LC_TSV>();
                    List<ImportCalc> calcs = results.GetImportCalcs(zip, false, EnumPPRes.TSV, out string error);
                    calcs.ForEach(c => c.Import = true);
                    Assert.True(results.ImportCalcs(calcs, false, EnumPPRes.TSV, out error), error);
                    Assert.Equal(field, app.PostPro.LC_TSV_FDtoTD[0].FieldArray);
                    Assert.Equal(uss, app.PostPro.LC_TSV_FDtoTD[0].Uss);
                    Assert.Empty(boxes.Answered);
                }
            });
        }

        // The same line results imported after a newer calculation (ImportCalcs on the full TSV line calc, whose
        // time no longer matches) are refused with the time message (ULK.tbd), as the older line calc file is.
        [Fact]
        public void LineResultsOfAnOlderCalculationAreRefusedWithTheTimeMessage()
        {
            MainWindowHarness.WithProject(app =>
            {
                YB.krv(app).LastCalcSaved = new DateTime(2024, 1, 1);
                app.GetPpvLc().Name = "L1";
                app.Project.ctx.SaveChanges();
                app.PostPro.LC_TSV_FDtoTD = new List<ValvoZa.Classes.Support.FD_LC_TSV> { new ValvoZa.Classes.Support.FD_LC_TSV(0, 0, 1)
                {
                    FieldArray = new[] { new Complex(1, 2), new Complex(3, -1) }, Uss = new[] { new Complex(4, 1), new Complex(-2, 0) },
                    Xarray = new[] { 0.0, 1.0 }, Yarray = new[] { 0.0, 0.0 }, Zarray = new[] { 0.0, 0.0 }, IdZone = new[] { 0, 0 },
                } };
                var results = new PostProcessManagement(app);
                string zip = Path.Combine(app.Project.WorkingFolder, "lines.zip");
                results.ExportResults(false, EnumPPRes.TSV, true, zip);
                YB.krv(app).LastCalcSaved = new DateTime(2024, 1, 2);
                List<ImportCalc> calcs = results.GetImportCalcs(zip, false, EnumPPRes.TSV, out string error);
                calcs.ForEach(c => c.Import = true);
                Assert.False(results.ImportCalcs(calcs, false, EnumPPRes.TSV, out error));
                Assert.Equal(app.Lang.O("#tbd"), error);
            });
        }

        // A line graph frame's touch voltages (GraphForm's recalculation, MVN.XN, for the DIS_ABS module): a point with
        // no reference potential has no touch voltage, scaled or not; one with a reference gets the scaled difference.
        [Fact]
        public void LineTouchVoltageIsZeroWhereThePointHasNoReference()
        {
            var line = new ValvoZa.Classes.Support.FD_LC_TSV(0, 0, 0) { FieldArray = new[] { new Complex(5, 0), new Complex(5, 0) }, Vrif = new[] { Complex.Zero, new Complex(8, 0) } };
            var factors = new List<ZoneTouchStepFactors> { new ZoneTouchStepFactors(0, 2, 1, 2, 1) };
            var options = new WUX(0, 0, 0, 0, 0, 10, 1, 1, "L1", Complex.Zero, false, false, false);
            MVN.XN(line, options, null, factors, Standard.Custom, XGSLabModule.DIS_ABS);
            Assert.Equal(new[] { Complex.Zero, new Complex(6, 0) }, line.Ut);
        }

        // The ribbon's conductor summary (afc): one row per conductor with the name of its stored type code (the
        // panel's default 0, the bundle 4) and its length, in the stored metres of a metric project.
        [Fact]
        public void ConductorSummaryShowsEachConductorsTypeAndLength()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    var ctx = app.Project.ctx;
                    ctx.Conductors.Add(new Conductors { IDProject = app.Project.IDProject, idx = 1, IdCondType = 0, ly_L = 10.0, Enabled = true });
                    ctx.Conductors.Add(new Conductors { IDProject = app.Project.IDProject, idx = 2, IdCondType = 4, ly_L = 7.5, Enabled = true });
                    ctx.SaveChanges();

                    MainWindowHarness.Click(app, "afc");

                    Assert.Empty(boxes.Answered);
                    ConductorsSummaryForm summary = app.MainWindow.MdiChildren.OfType<ConductorsSummaryForm>().Single();
                    var grid = (GridView)typeof(ConductorsSummaryForm).GetField("gvData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summary);
                    var rows = Enumerable.Range(0, grid.RowCount).Select(i => (ItemListNew)grid.GetRow(i)).ToList();
                    var types = app.Properties.Lang.ConTypeMap;
                    Assert.Equal(new[] { types[0].Description, types[4].Description }, rows.Select(r => r.Type));
                    Assert.Equal(new[] { 10.0, 7.5 }, rows.Select(r => r.Length));
                    summary.Close();
                }
            });
        }

        // The chart list's close-up (MainWindow.cbCChartPresent_CloseUp) maps the picked chart's name to its graph kind
        // (FindingEnumerationGraph) before the image display, which is in no file: a chart whose name holds a shorter
        // chart's name (the equivalent touch voltages, the inverse distance curve, the '1' line graphs) keeps its own kind.
        [Fact]
        public void ChartWhoseNameHoldsAShorterNameKeepsItsGraphKind()
        {
            var find = typeof(MainWindow).GetMethod("FindingEnumerationGraph", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Equal(EnumerationGraph.TouchVoltagesEq, find.Invoke(null, new object[] { EnumerationGraph.TouchVoltagesEq.ToString() }));
            Assert.Equal(EnumerationGraph.InvDistanceResistanceCurve, find.Invoke(null, new object[] { EnumerationGraph.InvDistanceResistanceCurve.ToString() }));
            Assert.Equal(EnumerationGraph.BuriedGWLVlineGraph1, find.Invoke(null, new object[] { EnumerationGraph.BuriedGWLVlineGraph1.ToString() }));
            Assert.Equal(EnumerationGraph.BuriedGWMVlineGraph1, find.Invoke(null, new object[] { EnumerationGraph.BuriedGWMVlineGraph1.ToString() }));
        }
    }
}
