/*
 * Handles picks and closings from the result windows and builds the matrices and result lists of a
 * nets cell. The pick handler takes the last pick and turns the chosen profile's values into
 * two-column series in moApp.ok. It stores the picked point with its Z negated, then prepares and
 * shows the graph. The cells graph parses each cell key into a name and a direction, keeps the
 * cell in/out items that match both, and draws them into bitmaps for a new window. The matrix
 * method reads a line, cable or hybrid cell's ports in port order, fetches its matrices, and fills
 * a copy whose first half of rows is negated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using devDept.Geometry;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
// The cells' in/out results this naming calls CellIO are the NETS result items (InOut, CellName).
using CellIO = XGSLab.Classes.NETSResItem;

namespace A
{
    // Part of the main window MainWindow: its handlers of the statistics windows (A/MainWindow.Windows hooks UN and O), under MainWindow's names.
    public partial class MainWindow : XtraForm
    {
        // EditItem is declared once, in A/MainWindow.Graphs.cs.

        /// <summary>
        /// The other naming's value converter of the touch/step profile: A/MainWindow.Commands builds the same
        /// second series from the same uss values with Math.Abs.
        /// </summary>
        private static class ValueConverter
        {
            /// <summary>
            /// The sign is dropped so the second touch/step series holds magnitudes, e.g. a uss
            /// value of -3.2 is plotted as 3.2.
            /// </summary>
            internal static double ToValue(double value) => Math.Abs(value);
        }

        /// <summary>The other naming's matrix maker: ZC.AN, a zero matrix for indices counted from firstIndex.</summary>
        private static class ArrayUtils
        {
            /// <summary>
            /// With firstIndex 1, Create&lt;Complex&gt;(4, 4, 1) gives a matrix read at indices
            /// 1..4 in each dimension, which is how the signed matrix loops address it.
            /// </summary>
            internal static T[,] Create<T>(int rows, int columns, int firstIndex) => ZC.AN<T>(rows, columns, firstIndex);
        }

        /// <summary>A cell's ports in port order (the A half's nets code orders them by Port).</summary>
        private static int PortOrder(NetsLinePorts port) => port.Port;
        private static int PortOrder(NetsCablePorts port) => port.Port;
        private static int PortOrder(NetsHybridPorts port) => port.Port;

        /// <summary>Whether a result item belongs to the cell (its CellNum is the cell's ID, as NetsBase reads it).</summary>
        private static bool IsFirstResultOf(NETSResItem result, NetsCell cell) => result.CellNum == cell.ID;
        private static bool IsSecondResultOf(NETSResItem result, NetsCell cell) => result.CellNum == cell.ID;

        /// <summary>Whether a cell's result item is one of its start results.</summary>
        private static bool IsFirstResult(NETSResItem result)
        {
            // Which items of a cell are its start results (by direction or port) is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Whether a cell's result item is one of its end results.</summary>
        private static bool IsSecondResult(NETSResItem result)
        {
            // Which items of a cell are its end results (by direction or port) is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The profile results view of the other naming: MainWindow.AN(EnumPPRes, bool, bool) prepares the
        /// line-calculation view for the result kind and opens its legend region.
        /// </summary>
        private void ShowProfileResults(EnumPPRes kind, bool pinned, bool keepLine) => AN(kind, pinned, keepLine);

        /// <summary>Closes the progress display after a failed cells graph (the window's LJ).</summary>
        private void CloseProgress() => LJ();

        /// <summary>
        /// Only the last pick counts, so earlier entries in the list are ignored; its index is
        /// stored in moApp.pg before any branch runs.
        /// </summary>
        private void O(object sender, List<(EnumerationGraph, int, Point3D)> picks)
        {
            // A null or empty list leaves before JJ, so the matching LJ at the end is also
            // skipped.
            if (picks == null || !picks.Any())
            {
                return;
            }
            EnumerationGraph graph = picks.Last().Item1;
            moApp.pg = picks.Last().Item2;
            Point3D point = picks.Last().Item3;
            // The PpvLc value is fetched once here and passed to the graph call of whichever
            // branch runs.
            PpvLc ppvLc = YB.kse(moApp);
            JJ();
            if (graph == EnumerationGraph.ProfileTouchStepVoltage)
            {
                if (moApp.pg != -1)
                {
                    moApp.ok = new List<double[,]>();
                    // The row count comes from entry 0, not from the picked entry, so every
                    // profile entry is assumed to hold as many points as the first; with 50 points
                    // each series gets 50 rows.
                    int count = moApp.oy[0].v2d.GetLength(0);
                    double[,] values = new double[count, 2];
                    for (int i = 0; i < count; i++)
                    {
                        // Column 0 holds the abscissa from moApp.ox and column 1 the picked
                        // profile's value at the same index.
                        values[i, 1] = moApp.oy[moApp.pg].v2d[i];
                        values[i, 0] = moApp.ox[i];
                    }
                    moApp.ok.Add(values);
                    // A fresh array is needed because the first one was already added to the list,
                    // and reusing it would overwrite that series.
                    values = new double[count, 2];
                    for (int i = 0; i < count; i++)
                    {
                        values[i, 1] = ValueConverter.ToValue(moApp.oy[moApp.pg].uss[i]);
                        values[i, 0] = moApp.ox[i];
                    }
                    moApp.ok.Add(values);
                    // The Z sign is flipped, so a pick at (x, y, 4) is stored as (x, y, -4); each
                    // profile kind keeps its own point field (ph, pi, pj).
                    moApp.ph = new Point3D(point.X, point.Y, -point.Z);
                    if (moApp.pg != -1)
                    {
                        // The graph is prepared and the results view opened before the graph call
                        // that follows, which receives the same series and stored point.
                        ResultsHelper.PrepareGraph(moApp, graph);
                        ShowProfileResults(EnumPPRes.TouchStepVoltage, false, true);
                    }
                    O(moApp.ok, graph, moApp.pg, moApp.ph, ppvLc, true);
                    DetailPanel.ActivateBtnViewP_TSV();
                }
            }
            else if (graph == EnumerationGraph.ProfileMagneticField)
            {
                if (moApp.pg != -1)
                {
                    moApp.ok = new List<double[,]>();
                    // The magnetic field profile builds a single series from b2d, so moApp.ok
                    // holds one array here instead of two.
                    int count = moApp.oz[0].b2d.GetLength(0);
                    double[,] values = new double[count, 2];
                    for (int i = 0; i < count; i++)
                    {
                        values[i, 1] = moApp.oz[moApp.pg].b2d[i];
                        values[i, 0] = moApp.ox[i];
                    }
                    moApp.ok.Add(values);
                    moApp.pi = new Point3D(point.X, point.Y, -point.Z);
                    if (moApp.pg != -1)
                    {
                        ResultsHelper.PrepareGraph(moApp, graph);
                        ShowProfileResults(EnumPPRes.MagneticField, false, true);
                    }
                    O(moApp.ok, graph, moApp.pg, moApp.pi, ppvLc, true);
                    DetailPanel.ActivateBtnViewP_MF();
                }
            }
            else if (graph == EnumerationGraph.ProfileElectricField)
            {
                if (moApp.pg != -1)
                {
                    moApp.ok = new List<double[,]>();
                    // The electric field branch mirrors the magnetic one, reading e2d from
                    // moApp.pa and storing its point in moApp.pj.
                    int count = moApp.pa[0].e2d.GetLength(0);
                    double[,] values = new double[count, 2];
                    for (int i = 0; i < count; i++)
                    {
                        values[i, 1] = moApp.pa[moApp.pg].e2d[i];
                        values[i, 0] = moApp.ox[i];
                    }
                    moApp.ok.Add(values);
                    moApp.pj = new Point3D(point.X, point.Y, -point.Z);
                    if (moApp.pg != -1)
                    {
                        ResultsHelper.PrepareGraph(moApp, graph);
                        ShowProfileResults(EnumPPRes.ElectricField, false, true);
                    }
                    O(moApp.ok, graph, moApp.pg, moApp.pj, ppvLc, true);
                    DetailPanel.ActivateBtnViewP_EF();
                }
            }
            // Reached for every non-empty pick list, including graph kinds that match no branch,
            // so JJ and LJ stay paired.
            LJ();
        }

        protected void UN(object sender, EventArgs e)
        {
            // The cast with as lets any other sender pass through without effect.
            QJN window = sender as QJN;
            if (window != null)
            {
                // The entry for the window's calculation form is cleared and then removed, so the
                // key no longer appears in abj.
                abj[window.CalcForm] = null;
                abj.Remove(window.CalcForm);
            }
        }

        /// <summary>
        /// Each key is a cell name followed by an underscore and a direction label. For example,
        /// "12_3_out" yields the cell name "12" and "3" joined by the separator string, with
        /// direction "out". A key without an underscore uses its whole text as both name and
        /// direction.
        /// </summary>
        public void ShowCellsGraph(List<string> cellKeys, List<string> primaryItems, List<string> secondaryItems)
        {
            try
            {
                int cellNumber = 0;
                string direction = "";
                string label = "";
                string cellName = "";
                List<CellIO> cellIOs = ResultsHelper.GetCellIOs(moApp, moApp.Module);
                List<CellIO> selected = new List<CellIO>();
                double offset = 0d;
                // The bitmap is one pixel larger than the plot area in each dimension, so drawing
                // on the area's last row and column stays inside the image.
                PlotArea bounds = new PlotArea(0, 0, moApp.Settings.ImpHeight, moApp.Settings.XN);
                Bitmap graphImage = new Bitmap(moApp.Settings.ImpHeight + 1, moApp.Settings.XN + 1);
                Bitmap legendImage = new Bitmap(HFX.UN, HFX.CN + 1);
                LT window = new LT(moApp, null, EnumerationGraph.NetsCellsGraph);
                // The window title is the current time, formatted with a looked-up format string.
                window.Text = DateTime.Now.ToString(GDN.O(5105));
                // The builder draws on the window's graph (LT's coz, the graph its RN sets and shows).
                CellsGraphBuilder builder = new CellsGraphBuilder(window.coz);
                foreach (string key in cellKeys)
                {
                    string[] parts = key.Split('_');
                    cellName = parts[0];
                    // Only the parts between the first and the last are appended, so underscores
                    // inside a cell name survive as the separator string, while the last part is
                    // kept as the direction.
                    for (int j = 1; j < parts.Length - 1; j++)
                    {
                        cellName = string.Concat(cellName, GDN.O(5434), parts[j]);
                    }
                    int.TryParse(cellName, out cellNumber);
                    direction = parts.Last();
                    // Every key is checked against every in/out item, so one key can select
                    // several items and a repeated key adds its items again.
                    foreach (CellIO io in cellIOs)
                    {
                        // InOut values -3, -2 and -1 map to the same base label with different
                        // suffixes, and 1 maps to another label. An item with any other value
                        // keeps the label left from the previous item.
                        if (io.InOut == -3)
                        {
                            label = string.Concat(((MainApplication)moApp).O.O(GDN.O(15686)), GDN.O(28907));
                        }
                        if (io.InOut == -2)
                        {
                            label = string.Concat(((MainApplication)moApp).O.O(GDN.O(15686)), GDN.O(5929));
                        }
                        if (io.InOut == -1)
                        {
                            label = ((MainApplication)moApp).O.O(GDN.O(15686));
                        }
                        else if (io.InOut == 1)
                        {
                            label = ((MainApplication)moApp).O.O(GDN.O(15663));
                        }
                        // An item is kept only when both its cell name and its direction label
                        // equal the parsed key.
                        if (io.CellName == cellName && label == direction)
                        {
                            selected.Add(io);
                        }
                    }
                }
                // The builder draws into the two bitmaps passed here, and those same bitmaps are
                // then handed by ref to ShowGraph.
                builder.Build(selected, bounds, moApp.Module, primaryItems, secondaryItems, graphImage, legendImage);
                ShowGraph(offset, ref graphImage, ref legendImage, window, EnumerationGraph.NetsCellsGraph, false, (List<CheckWarning>)null, (List<ProjectCheckError>)null, false, false, false);
            }
            catch (Exception ex)
            {
                CloseProgress();
                if (Messages != null)
                {
                    Messages.O(MessageKind.Error, GDN.O(28876), ex.Message, false);
                }
            }
        }

        public void GetNetsCellMatrices(NetsCell cell, ResultsNetsType resultType, ref List<NETSResItem> secondResults, ref List<NETSResItem> firstResults, ref Complex[,] baseMatrix, ref Complex[,] signedMatrix, ref Complex[,] matrixE, ref Complex[,] matrixC)
        {
            // The lists are reset first, so a cell of an unhandled type or an early return gives
            // the caller empty lists.
            firstResults = new List<NETSResItem>();
            secondResults = new List<NETSResItem>();
            // Types 5, 6 and 10 are read from the cell's line, cable and hybrid records. Each uses
            // the first record, and First throws if that collection is empty.
            if (cell.IDType == 5)
            {
                List<NetsLinePorts> ports = cell.NetsLine.First().NetsLinePorts.OrderBy(p => PortOrder(p)).ToList();
                int n = ports.Count;
                // With n ports the signed matrix is 2n by 2n from index 1; for n = 2 it spans
                // indices 1..4.
                signedMatrix = ArrayUtils.Create<Complex>(2 * n, 2 * n, 1);
                // Kind 0 is the base matrix, which must cover the same 2n indices from 1 because
                // the loop below reads it there.
                baseMatrix = ResultsHelper.GetCellMatrix(moApp, cell, ports, 0);
                // Current_Long fetches matrixE from kind 1, and Electromotive_E fetches kinds 2
                // and 3 into matrixE and matrixC. Other result types leave both matrices as the
                // caller passed them.
                if (resultType == ResultsNetsType.Current_Long)
                {
                    matrixE = ResultsHelper.GetCellMatrix(moApp, cell, ports, 1);
                }
                if (resultType == ResultsNetsType.Electromotive_E)
                {
                    matrixE = ResultsHelper.GetCellMatrix(moApp, cell, ports, 2);
                    matrixC = ResultsHelper.GetCellMatrix(moApp, cell, ports, 3);
                    // Only the first n diagonal entries of matrixC are zeroed; with n = 2 that is
                    // [1,1] and [2,2], while [3,3] and [4,4] keep their values.
                    for (int d = 1; d <= n; d++)
                    {
                        matrixC[d, d] = new Complex(0d, 0d);
                    }
                }
                for (int row = 1; row <= 2 * n; row++)
                {
                    for (int col = 1; col <= 2 * n; col++)
                    {
                        // Rows 1..n are negated and rows n+1..2n copied; for n = 2 a base value 5
                        // at [1,3] becomes -5, while 5 at [3,1] stays 5.
                        signedMatrix[row, col] = row <= n ? -baseMatrix[row, col] : baseMatrix[row, col];
                    }
                }
            }
            if (cell.IDType == 6)
            {
                List<NetsCablePorts> ports = cell.NetsCable.First().NetsCablePorts.OrderBy(p => PortOrder(p)).ToList();
                int n = ports.Count;
                signedMatrix = ArrayUtils.Create<Complex>(2 * n, 2 * n, 1);
                baseMatrix = ResultsHelper.GetCellMatrix(moApp, cell, ports, 0);
                if (resultType == ResultsNetsType.Current_Long)
                {
                    matrixE = ResultsHelper.GetCellMatrix(moApp, cell, ports, 1);
                }
                if (resultType == ResultsNetsType.Electromotive_E)
                {
                    matrixE = ResultsHelper.GetCellMatrix(moApp, cell, ports, 2);
                    matrixC = ResultsHelper.GetCellMatrix(moApp, cell, ports, 3);
                    for (int d = 1; d <= n; d++)
                    {
                        matrixC[d, d] = new Complex(0d, 0d);
                    }
                }
                for (int row = 1; row <= 2 * n; row++)
                {
                    for (int col = 1; col <= 2 * n; col++)
                    {
                        signedMatrix[row, col] = row <= n ? -baseMatrix[row, col] : baseMatrix[row, col];
                    }
                }
            }
            if (cell.IDType == 10)
            {
                List<NetsHybridPorts> ports = cell.NetsHybrid.First().NetsHybridPorts.OrderBy(p => PortOrder(p)).ToList();
                int n = ports.Count;
                signedMatrix = ArrayUtils.Create<Complex>(2 * n, 2 * n, 1);
                baseMatrix = ResultsHelper.GetCellMatrix(moApp, cell, ports, 0);
                if (resultType == ResultsNetsType.Current_Long)
                {
                    matrixE = ResultsHelper.GetCellMatrix(moApp, cell, ports, 1);
                }
                if (resultType == ResultsNetsType.Electromotive_E)
                {
                    matrixE = ResultsHelper.GetCellMatrix(moApp, cell, ports, 2);
                    matrixC = ResultsHelper.GetCellMatrix(moApp, cell, ports, 3);
                    for (int d = 1; d <= n; d++)
                    {
                        matrixC[d, d] = new Complex(0d, 0d);
                    }
                }
                for (int row = 1; row <= 2 * n; row++)
                {
                    for (int col = 1; col <= 2 * n; col++)
                    {
                        signedMatrix[row, col] = row <= n ? -baseMatrix[row, col] : baseMatrix[row, col];
                    }
                }
            }
            // When neither matrix has been set, for a type other than 5, 6 or 10 with null inputs,
            // the method stops with the empty lists.
            if (signedMatrix == null || baseMatrix == null)
            {
                return;
            }
            // Items of the global result list are first narrowed to this cell by CellNum, then
            // split into start and end results.
            firstResults = moApp.Results.gei.Where(r => IsFirstResultOf(r, cell)).Where(r => IsFirstResult(r)).ToList();
            secondResults = moApp.Results.gei.Where(r => IsSecondResultOf(r, cell)).Where(r => IsSecondResult(r)).ToList();
        }
    }
}
