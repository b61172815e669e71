/*
 * Renders charts with System.Drawing into two bitmaps supplied by the caller, one for the plot and
 * one for its legend; three overloads also return the scale values a caller needs to map data back
 * to pixels. Most chart overloads follow one order: fill both bitmaps with ha.NN[3], let BEX.O
 * choose axis ranges and steps, draw axes and grid through XEX.O, plot the data and any limit
 * lines, outline the plot, then build the legend and close it with painter.O and XEX.O on the
 * legend graphics. The static element drawers and range helpers keep no state, while instance
 * overloads read inherited members and may rewrite this.IF. Most drawing overloads pass a caught
 * exception's message to A.VL.NN, so a failure leaves a partly drawn bitmap instead of reaching
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

namespace A
{
    /// <summary>
    /// Every instance method here reads members inherited from ChartBase, such as ha, hb, ht and
    /// the unit text fields, together with the static values gu, gw, gx and hg that this code
    /// passes as text and sample-line positions and as string format. None of them is set in this
    /// class, so they must be ready before any chart method is called.
    /// </summary>
    public class CEX : ChartBase
    {
        /// <summary>
        /// Forwards the settings to ChartBase and adds no state of its own.
        /// </summary>
        public CEX(ChartSettings O)
            : base(O)
        {
        }

        /// <summary>
        /// Draws the network schematic into chart and a legend of cell symbols into legend. zoom is
        /// passed by reference because painter.O(view, area, ref zoom) may rewrite it before
        /// anything is drawn, and the caller gets the final value back. Elements are painted in
        /// layers: plain lines, then cells, then fixed lines and fixed cells when showFixed is set,
        /// then text boxes and a last painter.AN pass, so each later layer covers the earlier ones.
        /// The legend lists each cell kind once, keyed on its type, JN, ey and ex.
        /// </summary>
        public void O(int colorIndex, List<TextBoxDistrib> textBoxes, List<string> names, List<NetworkLine> lines, List<NetworkLine> fixedLines, List<XLX> cells, List<XLX> fixedCells, PlotArea area, AreaVisualization view, int resolution, ref double zoom, double tolerance, double symbolSize, bool highlight, List<string> selectedIds, bool showFixed, bool highlightColors, bool dimColors, bool showGrid, XGSLabModule module, double scaleX, double scaleY, EnumLYNetsColBy colorBy, Bitmap chart, Bitmap legend)
        {
            double scale;
            Pen legendPen;
            Pen linePen;
            Pen fixedPen;
            SolidBrush textBrush;
            SolidBrush lineBrush;
            SolidBrush fixedBrush;

            // Vertical legend cursor in pixels. Each legend row is drawn at this height and then
            // moves it down: 20 after the opening block, 40 after the first sample line and 40
            // after each symbol entry.
            int textPos = 10;
            // Number of symbols in a legend sample; reset to 1 for every entry and raised to 2
            // only for BJN cells whose JN is 1.
            int symbolCount = 1;
            // Keys of legend entries already drawn, each {ew, JN, ey as 1 or 0, ex as 1 or 0}. A
            // cell whose key is already here adds no second row, so the legend stays one row per
            // kind however many cells share it.
            List<int[]> drawnPatterns = new List<int[]>();
            bool repeated = false;
            double[] symbolPos = new double[2];

            // linePen and fixedPen are reassigned from XEX.O for each element, and the three
            // brushes are recoloured before their first use, so none of these starting colours
            // ends up on the bitmaps.
            linePen = new Pen(Color.Black);
            fixedPen = new Pen(Color.Gray);
            textBrush = new SolidBrush(Color.Black);
            lineBrush = new SolidBrush(Color.Black);
            fixedBrush = new SolidBrush(Color.White);

            // Both Graphics objects draw straight into the caller's bitmaps; nothing is copied
            // back at the end, so whatever is drawn before an exception stays visible.
            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);

            // One painter built from ha serves every grid, finishing and legend call made in this
            // method.
            BEX painter = new BEX(ha);

            // scale comes from the inherited O(area, scaleX, scaleY) and is handed to each line
            // drawer as its size argument, so element drawing follows the output scale of the plot
            // area.
            scale = this.O(area, scaleX, scaleY);

            try
            {
                // ha.NN[3] fills the plot rectangle, which starts at (area.AN, area.AN) with width
                // area.XN and height area.NN, and the whole legend bitmap, clearing anything drawn
                // there earlier.
                textBrush.Color = ha.NN[3];
                chartGraphics.FillRectangle(textBrush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(textBrush, 0, 0, legend.Width, legend.Height);

                // This call has to come before any drawing: it may change zoom through its ref
                // parameter, and every projection, symbol size and marker size below uses the
                // value it leaves.
                painter.O(view, area, ref zoom);

                if (showGrid)
                {
                    // The grid goes down before any element, so lines and symbols are painted over
                    // it.
                    painter.O(scaleX, scaleY, area, view, zoom, resolution, chartGraphics, chart);
                }

                double angle;

                // An empty list skips the loop; a null list throws on Count and ends the drawing
                // through the catch.
                if (lines.Count != 0)
                {
                    foreach (NetworkLine line in lines)
                    {
                        // A line with no text anchor gets one, and it is written into the caller's
                        // NetworkLine so later redraws keep it. The test uses the signed
                        // difference Start.X − End.X, so vertical lines and lines running left to
                        // right both take the first branch. Example: Start (5, 0), End (5, 20)
                        // gives 0, below 0.001, so the text goes to (5, 30); Start (30, 0), End
                        // (10, 0) gives 20, so it goes to (0, 0).
                        if (line.Text == null)
                        {
                            if (line.Start.X - line.End.X < 1E-03)
                            {
                                line.Text = new FLX(line.Start.X, Math.Max(line.Start.Y, line.End.Y) + 10);
                            }
                            else
                            {
                                line.Text = new FLX(Math.Min(line.Start.X, line.End.X) - 10, line.Start.Y);
                            }
                        }

                        // The pen colour comes from XEX.O with the module fixed to XSmk,
                        // colorIndex and the highlight and dim flags; the brush copies that colour
                        // so the line's label matches the line.
                        linePen = XEX.O(ha, line, XGSLabModule.XSmk, colorIndex, highlightColors, dimColors, false);
                        lineBrush.Color = linePen.Color;

                        // The selection test fills the showText slot, so a line's label is written
                        // only when highlight is on and the line's eb is in selectedIds. scale is
                        // the size argument, and both highlight flags and both grip flags are
                        // false, so no dotted overlay or grip squares are drawn from here.
                        O(painter, linePen, lineBrush, ChartBase.hd, line, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(line.eb), scale, false, false, false, false);
                    }
                }

                // Cells are drawn after all plain lines, so their symbols cover lines that cross
                // them.
                if (cells.Count != 0)
                {
                    foreach (XLX cell in cells)
                    {
                        linePen = XEX.O(ha, cell, XGSLabModule.XSmk, colorIndex, highlightColors, dimColors, false);
                        lineBrush.Color = linePen.Color;

                        // cell.ev chooses the drawer: SPP goes to the three-branch overload, which
                        // takes one extra flag, PP to the two-branch overload and TLN to the
                        // single-line AN; any other class is not drawn. In each call the selection
                        // test fills showText, symbolSize lands in the drawer's size slot, scale
                        // in its symbolSize slot, and side None draws every branch and the centre
                        // symbol.
                        switch (cell.ev)
                        {
                            case CellClass.SPP:
                                O(painter, linePen, lineBrush, ChartBase.hd, cell, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(cell.el), symbolSize, scale, CellSide.None, false, false, false, false, false);
                                break;
                            case CellClass.PP:
                                O(painter, linePen, lineBrush, ChartBase.hd, cell, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(cell.el), symbolSize, scale, CellSide.None, false, false, false, false);
                                break;
                            case CellClass.TLN:
                                AN(painter, linePen, lineBrush, ChartBase.hd, cell, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(cell.el), symbolSize, scale, CellSide.None, false, false, false, false);
                                break;
                        }
                    }
                }

                // Fixed lines are painted after the live layers, so they lie on top of them.
                // highlightColors is forced to false and showFixed is passed in the last XEX.O
                // slot where live elements pass false, which is the only difference in how their
                // colour is chosen.
                if (fixedLines != null & showFixed)
                {
                    if (fixedLines.Count > 0)
                    {
                        foreach (NetworkLine fixedLine in fixedLines)
                        {
                            fixedPen = XEX.O(ha, fixedLine, XGSLabModule.XSmk, colorIndex, false, dimColors, showFixed);
                            fixedBrush.Color = fixedPen.Color;

                            O(painter, fixedPen, fixedBrush, ChartBase.hd, fixedLine, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(fixedLine.eb), scale, false, false, false, false);
                        }
                    }
                }

                // Fixed cells use the same three-way choice on ev as the live cells, with the
                // fixed pen and brush and the same selection test on el.
                if (fixedCells != null & showFixed)
                {
                    if (fixedCells.Count > 0)
                    {
                        foreach (XLX fixedCell in fixedCells)
                        {
                            fixedPen = XEX.O(ha, fixedCell, XGSLabModule.XSmk, colorIndex, false, dimColors, showFixed);
                            fixedBrush.Color = fixedPen.Color;
                            switch (fixedCell.ev)
                            {
                                case CellClass.SPP:
                                    O(painter, fixedPen, fixedBrush, ChartBase.hd, fixedCell, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(fixedCell.el), symbolSize, scale, CellSide.None, false, false, false, false, false);
                                    break;
                                case CellClass.PP:
                                    O(painter, fixedPen, fixedBrush, ChartBase.hd, fixedCell, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(fixedCell.el), symbolSize, scale, CellSide.None, false, false, false, false);
                                    break;
                                case CellClass.TLN:
                                    AN(painter, fixedPen, fixedBrush, ChartBase.hd, fixedCell, view, zoom, area, chartGraphics, tolerance, highlight && selectedIds.Contains(fixedCell.el), symbolSize, scale, CellSide.None, false, false, false, false);
                                    break;
                            }
                        }
                    }
                }

                // Text boxes go through two XEX.O calls in this order. The first receives zoom,
                // tolerance, the plot height and width and a VolumeVisualization built from the
                // view's x and y bounds with a z range of only ±1e-9; the second receives the
                // chart and legend heights, a row height of 20 and chartGraphics, with its last
                // flag true only for module XSmk.
                if (textBoxes != null)
                {
                    XEX.O(zoom, tolerance, (double)area.NN, (double)area.XN, new VolumeVisualization(view.xd1, view.yd1, 0.000000001, view.xd2, view.yd2, -0.000000001, 0), area, textBoxes, true);
                    XEX.O(chart.Height, (double)legend.Height, SIX.O(5977), 20, textBoxes, ChartBase.he, ChartBase.hf, ChartBase.hg, chartGraphics, module == XGSLabModule.XSmk);
                }

                // This finishing pass on the chart runs after every element and text box, so
                // anything it paints lies on top of them.
                painter.AN(area, view, zoom, resolution, scaleX, scaleY, chartGraphics, chart);

                // The brush takes ha.NN[5] before any legend text is written; painter.AN then
                // writes the legend's opening block and moves textPos below it.
                textBrush.Color = ha.NN[5];
                painter.AN(legendGraphics, ref textPos);

                // Leaves a 20 pixel gap before the first legend row.
                textPos += 20;

                angle = 0.0;

                // First legend row: the SIX.O(6468) text at x gu, and a 2 px solid blue sample 40
                // px wide centred on gx, 10 px below the text top. The pen is thinned to 1 px
                // afterwards, before any symbol entry is drawn.
                legendPen = new Pen(Color.Blue);
                legendPen.DashStyle = DashStyle.Solid;
                legendPen.Width = 2.0f;
                legendGraphics.DrawString(SIX.O(6468), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                legendGraphics.DrawLine(legendPen, ChartBase.gx - 20, textPos + 10, ChartBase.gx + 20, textPos + 10);
                textPos += 40;

                legendPen.Width = 1.0f;

                // Only live cells feed the legend; fixed cells never add entries. Cells are
                // checked in list order, so the first cell of each kind decides where its row
                // lands. Example: two cells with ew BJN, JN 0, ey false and ex true both give the
                // key {BJN, 0, 0, 1}, so the second adds nothing.
                foreach (XLX cell in cells)
                {
                    repeated = false;
                    foreach (int[] pattern in drawnPatterns)
                    {
                        // SequenceEqual compares the four values position by position, so the key
                        // here must be built in the same order as the one added after drawing.
                        if (pattern.SequenceEqual(new int[] { cell.ew, cell.JN, cell.ey ? 1 : 0, cell.ex ? 1 : 0 }))
                        {
                            repeated = true;
                        }
                    }

                    if (!repeated)
                    {
                        // Each entry's symbol sits at x gw and 10 px below the current text top,
                        // on the same row as its label; symbolCount starts again at 1.
                        symbolPos = new double[] { ChartBase.gw, textPos + 10 };
                        symbolCount = 1;
                        string label = null;

                        // The cell type sets the symbol rotation and the label. BST, BSH and BSE
                        // stay at angle 0 and every other listed type turns by π/2. BJN and BTN
                        // choose their label from JN, then ex, then ey; with JN other than 0 or 1
                        // the label stays null and only the symbol is drawn. BBW sets nothing, and
                        // a type missing from the switch keeps the angle of the previous entry
                        // because angle is not reset here.
                        switch ((CellType)cell.ew)
                        {
                            case CellType.BST:
                                angle = 0.0;
                                label = ha.O.O(SIX.O(6475));
                                break;
                            case CellType.BSH:
                                angle = 0.0;
                                label = ha.O.O(SIX.O(6498));
                                break;
                            case CellType.BSE:
                                angle = 0.0;
                                label = ha.O.O(SIX.O(6521));
                                break;
                            case CellType.BJN:
                                angle = Math.PI / 2;
                                // For JN 0: ex and ey both set join two translated texts with
                                // SIX.O(6567) between them, ex alone gives one text and ex clear
                                // gives another, whatever ey is.
                                if (cell.JN == 0)
                                {
                                    if (cell.ex)
                                    {
                                        if (cell.ey)
                                        {
                                            label = ha.O.O(SIX.O(6544)) + SIX.O(6567) + ha.O.O(SIX.O(6570));
                                        }
                                        else
                                        {
                                            label = ha.O.O(SIX.O(6593));
                                        }
                                    }
                                    else
                                    {
                                        label = ha.O.O(SIX.O(6616));
                                    }
                                }
                                else if (cell.JN == 1)
                                {
                                    label = ha.O.O(SIX.O(6639));
                                    // Only this variant draws two symbols in its legend sample.
                                    symbolCount = 2;
                                }
                                break;
                            case CellType.BLK:
                                angle = Math.PI / 2;
                                label = ha.O.O(SIX.O(6662));
                                break;
                            case CellType.BPR:
                                angle = Math.PI / 2;
                                label = ha.O.O(SIX.O(6685));
                                break;
                            case CellType.BSC:
                                angle = Math.PI / 2;
                                label = ha.O.O(SIX.O(6708));
                                break;
                            case CellType.BSW:
                                angle = Math.PI / 2;
                                label = ha.O.O(SIX.O(6731));
                                break;
                            case CellType.BTN:
                                angle = Math.PI / 2;
                                // BTN follows the same JN, ex and ey choice as BJN with its own
                                // texts, but keeps a single symbol for JN 1.
                                if (cell.JN == 0)
                                {
                                    if (cell.ex)
                                    {
                                        if (cell.ey)
                                        {
                                            label = ha.O.O(SIX.O(6544)) + SIX.O(6567) + ha.O.O(SIX.O(6754));
                                        }
                                        else
                                        {
                                            label = ha.O.O(SIX.O(6777));
                                        }
                                    }
                                    else
                                    {
                                        label = ha.O.O(SIX.O(6800));
                                    }
                                }
                                else if (cell.JN == 1)
                                {
                                    label = ha.O.O(SIX.O(6823));
                                }
                                break;
                            case CellType.BVO:
                                angle = Math.PI / 2;
                                label = ha.O.O(SIX.O(6846));
                                break;
                            case CellType.BBW:
                                break;
                        }

                        // A null label writes no text, but the symbol below is still drawn for any
                        // type other than BBW.
                        if (label != null)
                        {
                            // The label is passed through A.XL.AN with 20 and SIX.O(6133) before
                            // being written at x gu and the current row height.
                            legendGraphics.DrawString(A.XL.AN(label, 20, SIX.O(6133)), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        }

                        // BBW entries draw no symbol and are not added to drawnPatterns, so each
                        // later BBW cell reaches this test again yet still adds no row; textPos
                        // moves only when a symbol is drawn.
                        if (cell.ew != (int)CellType.BBW)
                        {
                            // A new pen per entry, and its colour is layered: blue by default,
                            // ha.AN[cell.eu] when colouring by phase group, and DarkOrange
                            // whenever ey is set, which overrides both.
                            legendPen = new Pen(Color.Blue);
                            legendPen.DashStyle = DashStyle.Solid;

                            if (colorBy == EnumLYNetsColBy.ByPhaseGroup)
                            {
                                legendPen.Color = ha.AN[cell.eu];
                            }

                            if (cell.ey)
                            {
                                legendPen.Color = Color.DarkOrange;
                            }

                            // The sample symbol is drawn at offset 0, size 20 and zoom 1, so every
                            // legend entry has the same size whatever the chart zoom. The key is
                            // recorded only after drawing, and the next entry starts 40 px lower.
                            XEX.O(painter, symbolPos, legendPen, legendGraphics, 0, 0, cell.ew, cell.JN, 20d, angle, 1d, cell.ex, symbolCount);
                            drawnPatterns.Add(new int[] { cell.ew, cell.JN, cell.ey ? 1 : 0, cell.ex ? 1 : 0 });
                            textPos += 40;
                        }
                    }
                }

                // The legend finishing pair runs last, after every row has been written.
                painter.O(legendGraphics, legend);
                XEX.O(legendGraphics, legend, ha);
            }
            catch (Exception exception)
            {
                // An exception, for example from a null lines or cells list, stops drawing where
                // it happened; the message prefixed by SIX.O(6869) goes to A.VL.NN and the bitmaps
                // keep what was drawn so far.
                A.VL.NN(SIX.O(6869) + exception.Message);
            }
        }

        /// <summary>
        /// Plots a time series with limit segments per zone and returns [scaleT, scaleV, offset,
        /// selection] so the caller can map values to pixels. The time axis spans 0 to settings.JN
        /// and the value axis spans minValue to maxValue, widened from the series when autoScale is
        /// non-zero. Per-step results are drawn through XEX.LCResultsTSV, one call per step of
        /// length settings.EN.
        /// </summary>
        public List<double> O(WUX settings, List<TD_LC_TSV> timeSeries, FD_LC_TSV results, double maxValue, double minValue, double legendValue, List<Limits> limits, PlotArea area, int zone, XGSLabModule module, Bitmap chart, Bitmap legend, double scaleX, double scaleY, bool showZones, double legendScale, int limitsSelection, ComplexPart viewMode, double autoScale = 0.0)
        {
            Pen borderPen, limitPen;
            SolidBrush brush;
            // Filled in order during the try block; it holds four values only when the run gets
            // past the selection step.
            List<double> result = new List<double>();

            borderPen = new Pen(Color.Black);
            limitPen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);
            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);

            BEX painter = new BEX(ha);
            painter.O(area, scaleX, scaleY);

            int index;
            int limitIndex = 0;
            int series, minDiv, maxDiv, timeDivs;
            int currentZone = 1;
            int selection = 0;
            double scaleT = 0, scaleV = 0, stepT = 0, stepV = 0, startT = 0, endT = 0, minAxis = 0, maxAxis = 0;
            double offset, xStart, xEnd;
            // Dash patterns as on and off lengths. GDI+ scales each entry by the pen width, so
            // with the 1 px limit pen dashLong gives 10 px dashes and 10 px gaps. dashLong and
            // dashDot are used on the chart, dashShort and dashShortDot only by the legend.
            float[] dashLong = new float[2] { 10, 10 };
            float[] dashDot = new float[4] { 10, 5, 2, 5 };
            float[] dashShort = new float[2] { 3, 3 };
            float[] dashShortDot = new float[4] { 3, 2, 1, 2 };
            try
            {
                limitPen.Width = 1.0F;
                limitPen.DashPattern = dashLong;
                borderPen.DashStyle = DashStyle.Solid;
                limitPen.DashStyle = DashStyle.Custom;

                // ha.NN[3] fills the plot rectangle and the whole legend before anything else is
                // drawn.
                brush.Color = ha.NN[3];
                chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

                // Time axis from 0 to settings.JN; BEX.O returns its start, end and step through
                // the ref arguments.
                BEX.O(0.0, settings.JN, ref startT, ref endT, ref stepT, false);

                // With autoScale set, the given bounds only seed the search and can only widen.
                // Only the first third of each v2d array is scanned: for a length of 300 that is
                // indices 0 to 99. With autoScale zero the bounds are used exactly as given.
                if (autoScale != 0.0)
                {
                    for (series = 0; series < timeSeries.Count(); series++)
                    {
                        for (int point = 0; point < timeSeries[series].v2d.GetLength(0) / 3; point++)
                        {
                            if (timeSeries[series].v2d[point] > maxValue)
                            {
                                maxValue = timeSeries[series].v2d[point];
                            }
                            if (timeSeries[series].v2d[point] < minValue)
                            {
                                minValue = timeSeries[series].v2d[point];
                            }
                        }
                    }
                }

                // Axis limits and step come back through refs; dividing by the step gives whole
                // division counts, truncated toward zero. Example: minAxis −20, maxAxis 50 and
                // stepV 10 give minDiv −2 and maxDiv 5; endT 0.5 with stepT 0.1 gives 5 time
                // divisions.
                BEX.O(minValue, maxValue, ref minAxis, ref maxAxis, ref stepV);
                timeDivs = (int)Math.Truncate(endT / stepT);
                minDiv = (int)(minAxis / stepV);
                maxDiv = (int)(maxAxis / stepV);

                // An exactly zero minimum pins the axis at zero even if BEX.O chose a lower start,
                // so data starting at zero sit on the bottom edge.
                if (minValue == 0.0)
                {
                    minAxis = 0.0;
                    minDiv = 0;
                }

                // Pixel-per-unit factors for both axes come back in scaleT and scaleV from the
                // division counts, the steps and the area size; the last argument is the first
                // time division, 0 here.
                BEX.O(timeDivs, maxDiv, minDiv, ref scaleT, ref scaleV, stepT, stepV, area.O, area.NN, area.XN, area.AN, 0);

                result.Add(scaleT);
                result.Add(scaleV);
                // offset shifts values so the lowest axis value lands on the bottom edge; every y
                // below is area.NN − round(value·scaleV − offset). Example: minDiv −2, stepV 10
                // and scaleV 3 give offset −60, and a value of −20 maps to area.NN, the bottom.
                offset = minDiv * stepV * scaleV;

                result.Add(offset);

                // selection stays 0 when limits is empty, and no limit segments are drawn then
                // because the loop below also needs limits.
                if (limits.Count() > 0)
                {
                    selection = limits[0].LimitsSelection;
                }

                result.Add(selection);

                borderPen.DashStyle = DashStyle.Solid;

                // Axes and grid use OF as the value unit and FrequencyUnit for the time unit,
                // chosen from the span stepT·timeDivs.
                XEX.O(timeDivs, 0, maxDiv, minDiv, scaleT, scaleV, stepT, stepV, FrequencyUnit(stepT, timeDivs), OF, scaleY, scaleX, 4, 50, 50, ChartBase.hi, ChartBase.hh, area, chartGraphics, ha.NN, false, false, true, 0.0);

                // One step per settings.EN of time: JN 2 and EN 0.5 give 4 steps. Per-step
                // results, IdZone and the limit segments are all indexed by this step.
                int stepCount = (int)Math.Truncate(settings.JN / settings.EN);
                xStart = 0;

                for (index = 0; index < stepCount; index++)
                {
                    // Per-step curves are drawn only when autoScale is zero; with autoScale this
                    // method draws the axes, the limit segments and the legend but no curve.
                    if (autoScale == 0.0)
                    {
                        if (limits.Count() > 0)
                        {
                            selection = limits[0].LimitsSelection;
                        }

                        XEX.LCResultsTSV(selection, index, scaleT, scaleV, offset, settings, results, area, module, showZones, viewMode, chartGraphics, ha);
                    }

                    // Limit segments are left out in the mi and MI view modes.
                    if (viewMode != A.ComplexPart.mi && viewMode != A.ComplexPart.MI)
                    {
                        // A segment closes when this step's zone differs from the current one or
                        // at the last step, and only with limits and outside module XET.
                        // currentZone starts at 1, so if step 0 is in zone 2 a one-step segment
                        // closes at once. Each closed segment takes the next limits entry, so
                        // limits must hold one entry per segment.
                        if ((currentZone != results.IdZone[index] || index == stepCount - 1) && limits.Count() > 0 && module != XGSLabModule.XET)
                        {
                            currentZone = results.IdZone[index];
                            // The segment ends at the end time of this step in pixels: step 39
                            // with EN 0.01 and scaleT 500 gives round(40·0.01·500) = 200. The next
                            // segment starts where this one ended.
                            xEnd = (int)Math.Round((index + 1) * settings.EN * scaleT, 0);

                            // Selection 1 draws the el_Utp and el_Usp pair with long dashes.
                            // Selection 3 draws the el_Ustp and el_Ussp pair with dash-dot, or
                            // their _cov variants when settings.O is set. Selection 2 draws both
                            // pairs. Only limits[0] sets the selection for every segment.
                            if (limits[0].LimitsSelection == 1 || limits[0].LimitsSelection == 2)
                            {
                                limitPen.DashPattern = dashLong;
                                limitPen.Color = ha.NN[14];
                                // Each limit is a horizontal line across the segment, the first of
                                // a pair in ha.NN[14] and the second in ha.NN[17], at the same y
                                // mapping as the data.
                                chartGraphics.DrawLine(limitPen, (float)xStart, area.NN - (int)Math.Round(limits[limitIndex].el_Utp * scaleV - offset, 0), (float)xEnd, (float)(area.NN - (int)Math.Round(limits[limitIndex].el_Utp * scaleV - offset, 0)));
                                limitPen.Color = ha.NN[17];
                                chartGraphics.DrawLine(limitPen, (float)xStart, area.NN - (int)Math.Round(limits[limitIndex].el_Usp * scaleV - offset, 0), (float)xEnd, (float)(area.NN - (int)Math.Round(limits[limitIndex].el_Usp * scaleV - offset, 0)));
                            }

                            if (limits[0].LimitsSelection == 3 || limits[0].LimitsSelection == 2)
                            {
                                limitPen.DashPattern = dashDot;
                                // settings.O picks the _cov values and its absence the plain ones;
                                // both use the dash-dot pattern.
                                if (!settings.O)
                                {
                                    limitPen.Color = ha.NN[14];
                                    chartGraphics.DrawLine(limitPen, (float)xStart, area.NN - (int)Math.Round(limits[limitIndex].el_Ustp * scaleV - offset, 0), (float)xEnd, (float)(area.NN - (int)Math.Round(limits[limitIndex].el_Ustp * scaleV - offset, 0)));
                                    limitPen.Color = ha.NN[17];
                                    chartGraphics.DrawLine(limitPen, (float)xStart, area.NN - (int)Math.Round(limits[limitIndex].el_Ussp * scaleV - offset, 0), (float)xEnd, (float)(area.NN - (int)Math.Round(limits[limitIndex].el_Ussp * scaleV - offset, 0)));
                                }
                                else if (settings.O)
                                {
                                    limitPen.Color = ha.NN[14];
                                    chartGraphics.DrawLine(limitPen, (float)xStart, area.NN - (int)Math.Round(limits[limitIndex].el_Ustp_cov * scaleV - offset, 0), (float)xEnd, (float)(area.NN - (int)Math.Round(limits[limitIndex].el_Ustp_cov * scaleV - offset, 0)));
                                    limitPen.Color = ha.NN[17];
                                    chartGraphics.DrawLine(limitPen, (float)xStart, area.NN - (int)Math.Round(limits[limitIndex].el_Ussp_cov * scaleV - offset, 0), (float)xEnd, (float)(area.NN - (int)Math.Round(limits[limitIndex].el_Ussp_cov * scaleV - offset, 0)));
                                }
                            }

                            // Advancing once per closed segment ties limits entries to segments in
                            // drawing order.
                            limitIndex += 1;
                            xStart = xEnd;
                        }
                    }
                }

                // The border is drawn after the data and limits so it stays visible over curve
                // ends.
                borderPen.Color = ha.NN[0];
                chartGraphics.DrawRectangle(borderPen, area.AN, area.AN, area.XN, area.NN);

                // The legend takes selection from limits[0] as its limitsSelection, while this
                // method's own limitsSelection argument arrives there as order, which only swaps
                // the two texts of its first row. showLimits is true and no LLX is passed, so
                // limit values come from settings.
                DrawVoltageLegend(painter, settings, module, legend, legendGraphics, brush, borderPen, limitPen, selection, dashShort, dashShortDot, legendValue, null, true, autoScale, legendScale, limitsSelection, viewMode, OF, stepT, timeDivs);
            }
            catch (Exception exception)
            {
                // After an exception the list holds whatever was added before it, from none up to
                // four values, so a caller should check its length.
                A.VL.NN(SIX.O(6912) + exception.Message);
            }

            return result;
        }

        /// <summary>
        /// Plots a magnetic-field time series per active component and returns [scaleT, scaleV,
        /// offset]. Values from the b2d arrays are multiplied by factor when widening the range,
        /// and factor is also passed to each per-step XEX.O call. components is a flag grid: its
        /// true entries decide which curves and legend rows appear. limit1 and limit2 become
        /// horizontal lines only when positive.
        /// </summary>
        public List<double> O(WUX settings, FD_LC_MF results, List<TD_LC_MF> timeSeries, double autoScale, double maxValue, double minValue, double limit1, double limit2, double legendValue, PlotArea area, int unused, int factor, XGSLabModule module, double legendScale, bool[,] components, double scaleX, double scaleY, Bitmap chart, Bitmap legend)
        {
            Pen borderPen, limitPen;
            SolidBrush brush;
            List<double> result = new List<double>();

            borderPen = new Pen(Color.Black);
            limitPen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);
            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);

            BEX painter = new BEX(ha);
            painter.O(area, scaleX, scaleY);

            int index, minDiv, maxDiv, divs;
            int activeCount = 0;
            // Running extremes start at {1e9, −1e9} so any real value replaces them; each per-step
            // call returns the updated pair, which the legend shows.
            double[] extremes = new double[2] { 1000000000.0, -1000000000.0 };
            double scaleT = 0, scaleV = 0, stepT = 0, stepV = 0, startT = 0, endT = 0, minAxis = 0, maxAxis = 0;
            double offset;
            float[] dashLong = new float[2] { 10, 10 };
            float[] dashShort = new float[2] { 3, 3 };
            try
            {
                limitPen.Width = 1;
                limitPen.DashPattern = dashLong;
                borderPen.DashStyle = DashStyle.Solid;
                limitPen.DashStyle = DashStyle.Custom;

                brush.Color = ha.NN[3];

                chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

                BEX.O(0.0, settings.JN, ref startT, ref endT, ref stepT, false);

                // With autoScale set, the bounds can only widen from the values given.
                if (autoScale != 0.0)
                {
                    for (int series = 0; series < timeSeries.Count(); series++)
                    {
                        // As in the voltage chart only the first third of each b2d array is
                        // scanned, but each value is multiplied by factor first: a raw 0.002 with
                        // factor 1000 counts as 2.
                        for (int point = 0; point < timeSeries[series].b2d.GetLength(0) / 3; point++)
                        {
                            if (timeSeries[series].b2d[point] * factor > maxValue)
                            {
                                maxValue = timeSeries[series].b2d[point] * factor;
                            }
                            if (timeSeries[series].b2d[point] * factor < minValue)
                            {
                                minValue = timeSeries[series].b2d[point] * factor;
                            }
                        }
                    }
                }

                // Axis, divisions and the zero pin below follow the same rules as the voltage
                // chart.
                BEX.O(minValue, maxValue, ref minAxis, ref maxAxis, ref stepV);
                divs = (int)Math.Truncate(endT / stepT);
                minDiv = (int)(minAxis / stepV);
                maxDiv = (int)(maxAxis / stepV);

                if (minValue == 0.0)
                {
                    minAxis = 0.0;
                    minDiv = 0;
                }

                BEX.O(divs, maxDiv, minDiv, ref scaleT, ref scaleV, stepT, stepV, area.O, area.NN, area.XN, area.AN, 0);

                result.Add(scaleT);
                result.Add(scaleV);

                // Same offset rule as the voltage chart: the lowest axis value maps to the bottom
                // edge.
                offset = minDiv * stepV * scaleV;

                result.Add(offset);
                borderPen.DashStyle = DashStyle.Solid;

                // Axes use TJ as the value unit.
                XEX.O(divs, 0, maxDiv, minDiv, scaleT, scaleV, stepT, stepV, FrequencyUnit(stepT, divs), TJ, scaleY, scaleX, 4, 50, 50, ChartBase.hi, ChartBase.hh, area, chartGraphics, ha.NN, false, false, true, 0.0);

                // activeCount is the number of true flags in components; the legend shows the
                // extremes only when it is exactly 1.
                for (int row = 0; row < components.GetLength(0); row++)
                {
                    for (int column = 0; column < components.GetLength(1); column++)
                    {
                        if (components[row, column])
                        {
                            activeCount += 1;
                        }
                    }
                }

                if (autoScale == 0.0)
                {
                    // Per-step drawing only without autoScale, for truncated JN / EN steps as in
                    // the voltage chart.
                    for (index = 0; index < (int)Math.Truncate(settings.JN / settings.EN); index++)
                    {
                        extremes = XEX.O(factor, index, scaleT, scaleV, offset, settings, results, area, chartGraphics, ha, components, activeCount, extremes);
                    }
                }

                limitPen.DashPattern = dashLong;
                limitPen.Color = ha.NN[14];

                // Limit lines span x from 0 to |area.XN − area.AN|; Complex.Abs of the double
                // limit1 equals its absolute value. A limit of 0 or less draws nothing.
                if (limit1 > 0.0)
                {
                    chartGraphics.DrawLine(limitPen, 0, area.NN - (int)Math.Round(Complex.Abs(limit1) * scaleV - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(Complex.Abs(limit1) * scaleV - offset, 0));
                }

                limitPen.DashPattern = dashLong;
                limitPen.Color = ha.NN[12];

                if (limit2 > 0.0)
                {
                    chartGraphics.DrawLine(limitPen, 0, area.NN - (int)Math.Round(limit2 * scaleV - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(limit2 * scaleV - offset, 0));
                }

                borderPen.Color = ha.NN[0];

                chartGraphics.DrawRectangle(borderPen, area.AN, area.AN, area.XN, area.NN);

                // The legend gets the TJ unit text, the components grid, the extremes and
                // activeCount; no LLX is passed and showLimits is true.
                DrawMagneticFieldLegend(painter, settings, module, legend, legendGraphics, brush, borderPen, limitPen, dashShort, legendValue, null, true, autoScale, legendScale, components, TJ, stepT, divs, extremes, activeCount);
            }
            catch (Exception exception)
            {
                // After an exception the list may hold fewer than three values.
                A.VL.NN(SIX.O(6979) + exception.Message);
            }

            return result;
        }

        /// <summary>
        /// Same flow as the magnetic chart for electric-field data from e2d, without a multiplying
        /// factor. Both limit lines are drawn whatever their value, so a zero limit lies on the
        /// axis zero level.
        /// </summary>
        public List<double> O(WUX settings, FD_LC_EF results, List<TD_LC_EF> timeSeries, double autoScale, double maxValue, double minValue, double limit1, double limit2, double legendValue, PlotArea area, int unused, XGSLabModule module, double legendScale, bool[,] components, double scaleX, double scaleY, Bitmap chart, Bitmap legend)
        {
            Pen borderPen, limitPen;
            SolidBrush brush;
            List<double> result = new List<double>();

            borderPen = new Pen(Color.Black);
            limitPen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);
            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);

            BEX painter = new BEX(ha);
            painter.O(area, scaleX, scaleY);

            int index, minDiv, maxDiv, divs;
            int activeCount = 0;
            // Extremes start at {1e9, −1e9} and reach the legend when exactly one component is
            // active.
            double[] extremes = new double[2] { 1000000000.0, -1000000000.0 };
            double scaleT = 0, scaleV = 0, stepT = 0, stepV = 0, startT = 0, endT = 0, minAxis = 0, maxAxis = 0;
            double offset;
            float[] dashLong = new float[2] { 10, 10 };
            float[] dashShort = new float[2] { 3, 3 };
            try
            {
                limitPen.Width = 1;
                limitPen.DashPattern = dashLong;
                borderPen.DashStyle = DashStyle.Solid;
                limitPen.DashStyle = DashStyle.Custom;

                brush.Color = ha.NN[3];

                chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

                BEX.O(0.0, settings.JN, ref startT, ref endT, ref stepT, false);

                if (autoScale != 0.0)
                {
                    for (int series = 0; series < timeSeries.Count(); series++)
                    {
                        // Only the first third of each e2d array widens the range, as in the other
                        // time charts.
                        for (int point = 0; point < timeSeries[series].e2d.GetLength(0) / 3; point++)
                        {
                            if (timeSeries[series].e2d[point] > maxValue)
                            {
                                maxValue = timeSeries[series].e2d[point];
                            }
                            if (timeSeries[series].e2d[point] < minValue)
                            {
                                minValue = timeSeries[series].e2d[point];
                            }
                        }
                    }
                }

                BEX.O(minValue, maxValue, ref minAxis, ref maxAxis, ref stepV);
                divs = (int)Math.Truncate(endT / stepT);
                minDiv = (int)(minAxis / stepV);
                maxDiv = (int)(maxAxis / stepV);

                if (minValue == 0.0)
                {
                    minAxis = 0.0;
                    minDiv = 0;
                }

                BEX.O(divs, maxDiv, minDiv, ref scaleT, ref scaleV, stepT, stepV, area.O, area.NN, area.XN, area.AN, 0);

                result.Add(scaleT);
                result.Add(scaleV);

                offset = minDiv * stepV * scaleV;

                result.Add(offset);
                borderPen.DashStyle = DashStyle.Solid;

                // Axes use PL as the value unit.
                XEX.O(divs, 0, maxDiv, minDiv, scaleT, scaleV, stepT, stepV, FrequencyUnit(stepT, divs), PL, scaleY, scaleX, 4, 50, 50, ChartBase.hi, ChartBase.hh, area, chartGraphics, ha.NN, false, false, true, 0.0);

                for (int row = 0; row < components.GetLength(0); row++)
                {
                    for (int column = 0; column < components.GetLength(1); column++)
                    {
                        if (components[row, column])
                        {
                            activeCount += 1;
                        }
                    }
                }

                if (autoScale == 0.0)
                {
                    // Per-step drawing, one XEX.O call per step of length settings.EN, only when
                    // autoScale is zero.
                    for (index = 0; index < (int)Math.Truncate(settings.JN / settings.EN); index++)
                    {
                        XEX.O(index, scaleT, scaleV, offset, settings, results, area, chartGraphics, ha, components, activeCount, extremes);
                    }
                }

                limitPen.DashPattern = dashLong;
                limitPen.Color = ha.NN[14];

                // limit1 in ha.NN[14] and limit2 in ha.NN[12], both long-dashed across the full
                // width of the plot.
                chartGraphics.DrawLine(limitPen, 0, area.NN - (int)Math.Round(Complex.Abs(limit1) * scaleV - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(Complex.Abs(limit1) * scaleV - offset, 0));

                limitPen.DashPattern = dashLong;
                limitPen.Color = ha.NN[12];

                chartGraphics.DrawLine(limitPen, 0, area.NN - (int)Math.Round(limit2 * scaleV - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(limit2 * scaleV - offset, 0));
                borderPen.Color = ha.NN[0];

                chartGraphics.DrawRectangle(borderPen, area.AN, area.AN, area.XN, area.NN);

                // Legend with the PL unit text, the components grid, the extremes and activeCount.
                DrawElectricFieldLegend(painter, settings, module, legend, legendGraphics, brush, borderPen, limitPen, dashShort, legendValue, null, true, autoScale, legendScale, components, PL, stepT, divs, extremes, activeCount);
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(7054) + exception.Message);
            }
            return result;
        }

        /// <summary>
        /// Draws a polar phasor diagram of current, voltage and power for the measures whose port
        /// is in ports, plus a legend describing measures[0]'s cell and tables of magnitude and
        /// angle. Each quantity has its own scale, so its longest vector reaches the outer circle.
        /// quantities decides which of the three families appear, on the chart and in the legend
        /// alike.
        /// </summary>
        public void O(List<CellPortResult> measures, PlotArea area, XGSLabModule module, List<string> quantities, List<string> ports, Bitmap chart, Bitmap legend)
        {
            double currentScale = 1, voltageScale = 1, powerScale = 1;
            double sectorAngle, offsetX = -10, offsetY = 10;
            // The outer circle's radius is 95% of half the chart height: a 400 px chart gives 190
            // px.
            double radius = 0.95 * chart.Height / 2;

            bool showCurrent = false;
            bool showVoltage = false;
            bool showPower = false;

            string sideLabel = "";

            // One 5×5 arrow cap is shared by the three vector pens, so every vector ends in the
            // same arrowhead.
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(5, 5);

            Pen gridPen = new Pen(ha.NN[0]);
            SolidBrush textBrush = new SolidBrush(ha.NN[5]);

            Pen currentPen = new Pen(ha.NN[14], 3);
            SolidBrush currentBrush = new SolidBrush(ha.NN[14]);
            currentPen.CustomEndCap = arrowCap;

            Pen voltagePen = new Pen(ha.NN[18], 3);
            SolidBrush voltageBrush = new SolidBrush(ha.NN[18]);
            voltagePen.CustomEndCap = arrowCap;

            Pen powerPen = new Pen(Color.Blue, 3);
            SolidBrush powerBrush = new SolidBrush(ha.NN[17]);
            powerPen.CustomEndCap = arrowCap;

            // Vectors start from the bitmap centre, while circles, spokes and tips use half of
            // area.XN and area.NN; the two agree when the plot area fills the bitmap.
            Point centerChart = new Point();
            centerChart.X = chart.Width / 2;
            centerChart.Y = chart.Height / 2;
            Point tip = new Point();

            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);
            BEX painter = new BEX(ha);

            // Maxima start at 1e-9 rather than 0, so the scale divisions below stay finite even
            // when measures is empty or every value is zero.
            double maxCurrent = 0.000000001;
            double maxVoltage = 0.000000001;
            double maxPower = 0.000000001;

            // Each family is switched on when quantities contains its SIX.O key; with none present
            // only the grid, circles and legend text are drawn.
            if (quantities.Contains(SIX.O(7123)))
            {
                showCurrent = true;
            }
            if (quantities.Contains(SIX.O(7138)))
            {
                showVoltage = true;
            }
            if (quantities.Contains(SIX.O(7157)))
            {
                showPower = true;
            }

            try
            {
                // Maxima are taken over every measure, including those whose port is filtered out
                // below, so the port filter does not change vector lengths.
                foreach (CellPortResult measure in measures)
                {
                    maxCurrent = Math.Max(measure.I, maxCurrent);
                    maxVoltage = Math.Max(measure.U, maxVoltage);
                    maxPower = Math.Max(measure.S, maxPower);
                }

                // Pixels per unit for each family: radius 190 and a largest current of 10 give 19
                // px per unit.
                currentScale = radius / maxCurrent;
                voltageScale = radius / maxVoltage;
                powerScale = radius / maxPower;

                textBrush.Color = ha.NN[3];
                chartGraphics.FillRectangle(textBrush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(textBrush, 0, 0, legend.Width, legend.Height);

                // Two reference circles centred on the plot area: one at the full radius and one
                // at half of it.
                chartGraphics.DrawEllipse(gridPen, area.XN / 2 - (float)radius, area.NN / 2 - (float)radius, (float)radius * 2, (float)radius * 2);
                chartGraphics.DrawEllipse(gridPen, area.XN / 2 - (float)radius / 2, area.NN / 2 - (float)radius / 2, (float)radius, (float)radius);

                // This value equals π/6 radians, the 30 degree step between the labels 30·i, so
                // the twelve spokes cover the full circle.
                sectorAngle = 0.52359877559829882;
                for (int i = 0; i < 12; i++)
                {
                    // Screen y grows downward, so the sine term is subtracted to put positive
                    // angles above the centre. Spokes reach 1.05 of the radius and labels sit at
                    // 1.03 of it.
                    offsetX = radius * Math.Cos(sectorAngle * i);
                    offsetY = radius * Math.Sin(sectorAngle * i);

                    chartGraphics.DrawLine(gridPen, centerChart.X, (float)centerChart.Y, area.XN / 2 + (float)(offsetX * 1.05), area.NN / 2 - (float)(offsetY * 1.05));
                    textBrush.Color = Color.Gray;
                    string angleText = (30 * i).ToString() + SIX.O(7184);
                    // Each sector's label gets its own pixel nudge so the text clears its spoke:
                    // spokes 0 to 2 shift 20 left and 25 up, spoke 3 only 10 up, and the remaining
                    // spokes as set in the branches below.
                    if (i < 3)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03) - 20, area.NN / 2 - (float)(offsetY * 1.03) - 25, ChartBase.hg);
                    }
                    else if (i < 4)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03), area.NN / 2 - (float)(offsetY * 1.03) - 10, ChartBase.hg);
                    }
                    else if (i < 5)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03) - 5, area.NN / 2 - (float)(offsetY * 1.03) - 20, ChartBase.hg);
                    }
                    else if (i < 6)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03) - 10, area.NN / 2 - (float)(offsetY * 1.03) - 20, ChartBase.hg);
                    }
                    else if (i < 7)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03) - 20, area.NN / 2 - (float)(offsetY * 1.03) - 20, ChartBase.hg);
                    }
                    else if (i < 8)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03) - 10, area.NN / 2 - (float)(offsetY * 1.03) + 5, ChartBase.hg);
                    }
                    else if (i < 9)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03), area.NN / 2 - (float)(offsetY * 1.03) + 5, ChartBase.hg);
                    }
                    else if (i < 10)
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03), area.NN / 2 - (float)(offsetY * 1.03) - 15, ChartBase.hg);
                    }
                    else
                    {
                        chartGraphics.DrawString(angleText, ChartBase.hi, textBrush, area.XN / 2 + (float)(offsetX * 1.03), area.NN / 2 - (float)(offsetY * 1.03) - 20, ChartBase.hg);
                    }
                }

                // Measures are drawn in list order, so later vectors cover earlier ones where they
                // overlap.
                for (int k = 0; k < measures.Count(); k++)
                {
                    // Only measures whose PortNum, as text, is listed in ports are drawn.
                    if (ports.Contains(measures[k].PortNum.ToString()))
                    {
                        // InOut sets the side text: −3 and −2 add a suffix to the −1 text, 1 has
                        // its own text and any other value leaves it empty. Only the first letter
                        // is appended to each vector label.
                        if (measures[k].InOut == -3)
                        {
                            sideLabel = ha.O.O(SIX.O(7187)) + SIX.O(7210);
                        }
                        else if (measures[k].InOut == -2)
                        {
                            sideLabel = ha.O.O(SIX.O(7187)) + SIX.O(7213);
                        }
                        else if (measures[k].InOut == -1)
                        {
                            sideLabel = ha.O.O(SIX.O(7187));
                        }
                        else if (measures[k].InOut == 1)
                        {
                            sideLabel = ha.O.O(SIX.O(7216));
                        }
                        else
                        {
                            sideLabel = "";
                        }

                        string sideInitial = sideLabel.Length > 0 ? sideLabel.Substring(0, 1) : "";

                        if (showCurrent)
                        {
                            // Label nudges come from the current's angle PhiI, so the text lies
                            // beyond the arrowhead on the side it points to.
                            offsetX = LabelOffsetX(measures[k].PhiI);
                            offsetY = LabelOffsetY(measures[k].PhiI);
                            // Tip = plot centre + scale·(Re, −Im), rounded: centre (250, 200),
                            // scale 19, I_Re 3 and I_Im 4 give (307, 124).
                            tip = new Point((int)Math.Round(area.XN / 2 + currentScale * measures[k].I_Re), area.NN / 2 - (int)Math.Round(currentScale * measures[k].I_Im));
                            chartGraphics.DrawLine(currentPen, centerChart, tip);
                            chartGraphics.DrawString(measures[k].Phase + SIX.O(2015) + measures[k].CellNum.ToString() + sideInitial, ChartBase.hd, currentBrush, (float)(tip.X + offsetX), (float)(tip.Y + offsetY), ChartBase.hg);
                        }
                        if (showVoltage)
                        {
                            // Voltage follows the same rule with U_Re, U_Im, PhiU and its own
                            // scale.
                            offsetX = LabelOffsetX(measures[k].PhiU);
                            offsetY = LabelOffsetY(measures[k].PhiU);
                            tip = new Point((int)Math.Round(area.XN / 2 + voltageScale * measures[k].U_Re), area.NN / 2 - (int)Math.Round(voltageScale * measures[k].U_Im));
                            chartGraphics.DrawLine(voltagePen, centerChart, tip);
                            chartGraphics.DrawString(measures[k].Phase + SIX.O(2015) + measures[k].CellNum.ToString() + sideInitial, ChartBase.hd, voltageBrush, (float)(tip.X + offsetX), (float)(tip.Y + offsetY), ChartBase.hg);
                        }
                        if (showPower)
                        {
                            offsetX = LabelOffsetX(measures[k].PhiS);
                            offsetY = LabelOffsetY(measures[k].PhiS);
                            // Power uses P and Q as the x and y parts, PhiS for label placement
                            // and powerScale for length.
                            tip = new Point((int)Math.Round(area.XN / 2 + powerScale * measures[k].P), area.NN / 2 - (int)Math.Round(powerScale * measures[k].Q));
                            chartGraphics.DrawLine(powerPen, centerChart, tip);
                            chartGraphics.DrawString(measures[k].Phase + SIX.O(2015) + measures[k].CellNum.ToString() + sideInitial, ChartBase.hd, powerBrush, (float)(tip.X + offsetX), (float)(tip.Y + offsetY), ChartBase.hg);
                        }
                    }
                }

                // Legend rows are laid out from y 10; the text brush is recreated in black for
                // every legend text.
                int textPos = 10;
                textBrush = new SolidBrush(Color.Black);

                painter.AN(legendGraphics, ref textPos);
                textPos += 10;

                // The legend describes measures[0] only, and here only InOut 1 and −1 get a side
                // text, so −2 and −3 leave it empty. An empty measures list makes measures[0]
                // throw, which ends the method through the catch after the chart is drawn.
                if (measures[0].InOut == 1)
                {
                    sideLabel = ha.O.O(SIX.O(7216));
                }
                else if (measures[0].InOut == -1)
                {
                    sideLabel = ha.O.O(SIX.O(7187));
                }
                else
                {
                    sideLabel = "";
                }

                string busLabel = ha.O.O(SIX.O(7239));
                legendGraphics.DrawString(busLabel, hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                legendGraphics.DrawString(measures[0].CellNum.ToString(), hb, textBrush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                textPos += 20;

                string sideTitle = ha.O.O(SIX.O(7262));
                legendGraphics.DrawString(sideTitle, hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                legendGraphics.DrawString(sideLabel, hb, textBrush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                textPos += 20;

                string typeLabel = ha.O.O(SIX.O(7285));
                legendGraphics.DrawString(typeLabel, hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                legendGraphics.DrawString(measures[0].CellTag, hb, textBrush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                textPos += 30;

                legendGraphics.DrawString(hl, hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                textPos += 10;

                // The grid pen is reused for the legend samples at 2 px, coloured red, green and
                // blue as set in each row.
                gridPen.Width = 2;

                textPos += 10;
                if (showCurrent)
                {
                    gridPen.Color = Color.Red;
                    legendGraphics.DrawLine(gridPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                    legendGraphics.DrawString(ha.O.O(SIX.O(7308)), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    textPos += 20;
                }
                if (showVoltage)
                {
                    gridPen.Color = Color.Green;
                    legendGraphics.DrawLine(gridPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                    legendGraphics.DrawString(ha.O.O(SIX.O(7331)), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    textPos += 20;
                }
                if (showPower)
                {
                    gridPen.Color = Color.Blue;
                    legendGraphics.DrawLine(gridPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                    legendGraphics.DrawString(ha.O.O(SIX.O(7354)), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    textPos += 20;
                }
                textPos += 10;
                legendGraphics.DrawString(ha.O.O(SIX.O(7377)), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                textPos += 20;

                legendGraphics.DrawString(ha.O.O(SIX.O(7400)), hb, textBrush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                // Each table header comes from painter.FN; its rows list every measure with the
                // same CellNum and InOut as measures[0], whatever its port, one row per phase of
                // that cell side.
                if (showCurrent)
                {
                    painter.FN(legendGraphics, SIX.O(7423), SIX.O(7434), ref textPos);

                    var sameCell = measures.Where(w => w.CellNum == measures[0].CellNum && w.InOut == measures[0].InOut);
                    foreach (CellPortResult m in sameCell)
                    {
                        painter.AN(legendGraphics, m.Phase, m.I, m.PhiI, ref textPos);
                    }
                    textPos += 10;
                }

                if (showVoltage)
                {
                    painter.FN(legendGraphics, SIX.O(7451), SIX.O(7462), ref textPos);

                    var sameCell = measures.Where(w => w.CellNum == measures[0].CellNum && w.InOut == measures[0].InOut);
                    foreach (CellPortResult m in sameCell)
                    {
                        painter.AN(legendGraphics, m.Phase, m.U, m.PhiU, ref textPos);
                    }
                    textPos += 10;
                }

                if (showPower)
                {
                    painter.FN(legendGraphics, SIX.O(7479), SIX.O(7492), ref textPos);

                    var sameCell = measures.Where(w => w.CellNum == measures[0].CellNum && w.InOut == measures[0].InOut);

                    foreach (CellPortResult m in sameCell)
                    {
                        painter.AN(legendGraphics, m.Phase, m.S, m.PhiS, ref textPos);
                    }
                }

                painter.O(legendGraphics, legend);
                XEX.O(legendGraphics, legend, ha);
            }
            catch (Exception exception)
            {
                // A failure leaves the chart and legend drawn up to that point, and the message
                // prefixed by SIX.O(7509) goes to A.VL.NN.
                A.VL.NN(SIX.O(7509) + exception.Message);
            }
        }

        /// <summary>
        /// Horizontal label nudge for a vector at angle in radians: within 45 degrees of the x
        /// axis, +10 to the right and −20 to the left so the text clears the tip; otherwise +10
        /// when cos is positive and 0 when it is not. Example: 0 gives 10, π gives −20, 2π/3 (cos
        /// −0.5) gives 0.
        /// </summary>
        private double LabelOffsetX(double angle)
        {
            double offset = 0.0;
            if (Math.Abs(Math.Cos(angle)) >= 1.0 / Math.Sqrt(2.0))
            {
                if (Math.Cos(angle) > 0.0)
                {
                    offset = 10.0;
                }
                else
                {
                    offset = -20.0;
                }
            }
            else if (Math.Cos(angle) > 0.0)
            {
                offset = 10.0;
            }
            return offset;
        }

        /// <summary>
        /// Vertical label nudge: when |sin| exceeds 1/√2 by more than 0.001, −20 for vectors
        /// pointing up and +10 for vectors pointing down; otherwise +10 when sin is not positive
        /// and 0 when it is. The 0.001 margin sends exact 45 degree angles to the second rule: π/4
        /// gives 0, π/2 gives −20 and 0 gives 10.
        /// </summary>
        private double LabelOffsetY(double angle)
        {
            double offset = 0.0;
            if (Math.Abs(Math.Sin(angle)) > 1.0 / Math.Sqrt(2.0) + 0.0010)
            {
                if (Math.Sin(angle) > 0.0)
                {
                    offset = -20.0;
                }
                else
                {
                    offset = 10.0;
                }
            }
            else if (!(Math.Sin(angle) > 0.0))
            {
                offset = 10.0;
            }
            return offset;
        }

        /// <summary>
        /// Plots a quantity along a chain of elements: x is accumulated element length up to
        /// totalLength and y comes from data. Without components it draws modulus, real and
        /// imaginary lines from the phasor lists; with components it draws one line per flagged
        /// component from EMagnForceOfLinPar. Outside module XSmk it also marks sources, impedances
        /// and extremes at element midpoints; in XSmk it computes a length-weighted average and
        /// writes a group table. Consecutive elements are joined only within the same fe group.
        /// </summary>
        public void O(double totalLength, Distributions distribution, List<JLX> elements, List<TextBoxDistrib> textBoxes, DistributionChartValues data, PlotArea area, bool showModule, bool showReal, bool showImag, double maxLimit, double minLimit, List<GPRItems> gprItems, List<ZItems> impedances, bool showSources, bool showExtremes, bool showAliases, XGSLabModule module, double legendScale, double plValue, double eigValue, double scaleX, List<int> gprIds, double scaleY, string title, Bitmap chart, Bitmap legend, bool constant = false, CRX components = null)
        {
            double sign;

            bool hasCapacitor = false;
            bool hasInductor = false;
            bool hasZeroCapacitor = false;
            bool hasZeroInductor = false;
            bool hasZ0 = false;
            bool hasSource = false;
            bool hasPassive = false;
            bool hasInjection = false;

            double scale = 1;
            float[] dashLong = new float[2] { 10, 10 };
            float[] dashShort = new float[2] { 3, 3 };

            Complex average = 0;
            List<Pen> componentPens = new List<Pen>();

            Pen modulePen;
            Pen realPen;
            Pen imagPen;
            Pen limitPen;

            GPRItems gprItem = null;
            List<ZItems> cellImpedances = null;
            SolidBrush brush;

            Pen orangePen = new Pen(Color.FromArgb(255, 69, 0), 1);
            Pen bluePen = new Pen(Color.FromArgb(0, 0, 205), 1);
            Pen thickOrangePen = new Pen(Color.FromArgb(255, 69, 0), 2);
            Pen gridPen = new Pen(Color.FromArgb(115, 115, 115));
            gridPen.DashPattern = dashLong;

            SolidBrush orangeBrush = new SolidBrush(Color.FromArgb(255, 69, 0));
            SolidBrush blueBrush = new SolidBrush(Color.FromArgb(0, 0, 205));

            modulePen = new Pen(Color.Black);
            realPen = new Pen(Color.Black);
            imagPen = new Pen(Color.Black);
            limitPen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);

            Graphics chartGraphics;
            Graphics legendGraphics;
            BEX painter;

            int minDiv, maxDiv, xDivs, lastIndex;
            double mod1, mod2, re1, re2, im1, im2, position;
            double[] values1;
            double[] values2;
            double scaleX2, scaleY2, stepX, stepY, startX, endX, minAxis, maxAxis, halfPrev, halfNext, segLength;
            int xPixel, labelOffset, labelGap;
            bool drawCurves;
            double offset;

            // One pen per component, recoloured from paletteIndices before the curves are drawn.
            if (components != null)
            {
                int k = 0;
                while (k < components.ComponentsCount)
                {
                    componentPens.Add(new Pen(Color.Black));
                    k += 1;
                }
            }

            chartGraphics = Graphics.FromImage(chart);
            legendGraphics = Graphics.FromImage(legend);
            painter = new BEX(ha);

            position = 0.0;

            // Without components the value buffers still get one slot, so they exist even though
            // that path reads the phasor lists.
            int componentCount = components != null ? components.ComponentsCount : 1;
            values1 = new double[componentCount];
            values2 = new double[componentCount];

            scaleX2 = 0.0;
            scaleY2 = 0.0;
            stepX = 0.0;
            stepY = 0.0;
            startX = 0.0;
            endX = 0.0;
            minAxis = 0.0;
            maxAxis = 0.0;
            halfPrev = 0.0;
            halfNext = 0.0;
            segLength = 0.0;

            xPixel = 0;
            // labelOffset is the height above the bottom for the next source symbol and grows 20
            // px per matched source; labelGap lifts each alias 20 px above its symbol.
            labelOffset = 40;
            labelGap = 20;
            drawCurves = true;

            string unit = "";

            // scale sizes the source symbols and the Z0 glyph font.
            scale = this.O(area, scaleX, scaleY);

            try
            {
                limitPen.Width = 1.0F;
                limitPen.DashPattern = dashLong;
                modulePen.DashStyle = DashStyle.Solid;
                realPen.DashStyle = DashStyle.Solid;
                imagPen.DashStyle = DashStyle.Solid;
                limitPen.DashStyle = DashStyle.Custom;

                brush.Color = ha.NN[3];
                chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

                // When data.XN exceeds data.mi the pair is reset to 0 and 1 and drawCurves is
                // cleared, so the axes still appear from 0 to 1 but neither the curves nor the
                // curve legend are drawn.
                if (data.XN > data.mi)
                {
                    data.mi = 1.0;
                    data.XN = 0.0;
                    drawCurves = false;
                }

                // The x axis runs from 0 to totalLength.
                BEX.O(0.0, totalLength, ref startX, ref endX, ref stepX, false);

                BEX.O(data.XN, data.mi, ref minAxis, ref maxAxis, ref stepY);

                xDivs = (int)Math.Truncate(endX / stepX);
                minDiv = (int)(minAxis / stepY);
                maxDiv = (int)(maxAxis / stepY);

                // data.XN exactly zero pins the value axis at zero, as in the time charts.
                if (data.XN == 0.0)
                {
                    minAxis = 0.0;
                    minDiv = 0;
                }

                BEX.O(xDivs, maxDiv, minDiv, ref scaleX2, ref scaleY2, stepX, stepY, area.O, area.NN, area.XN, area.AN, 0);

                // Same offset rule as the time charts: the lowest axis value maps to the bottom
                // edge.
                offset = minDiv * stepY * scaleY2;

                // The unit text depends on distribution and, for some cases, on ht; the value −1,
                // which has no named case, gets its own pair in the default branch.
                switch (distribution)
                {
                    case Distributions.AC_TS_RMS:
                        unit = ht == ProjectUnits.SI ? SIX.O(7544) : SIX.O(7555);
                        break;
                    case Distributions.AC_TD_RMS:
                        unit = ht == ProjectUnits.SI ? SIX.O(7568) : SIX.O(7581);
                        break;
                    case Distributions.DC_TS:
                    case Distributions.DC_TD:
                        unit = SIX.O(7596);
                        break;
                    case Distributions.AC_FD_RMS:
                        unit = SIX.O(7603);
                        break;
                    case Distributions.AC_FD_PL:
                        unit = ht == ProjectUnits.SI ? SIX.O(7610) : SIX.O(7621);
                        break;
                    case Distributions.AC_FD_IMP:
                        unit = SIX.O(7596);
                        break;
                    case Distributions.DC_FD:
                        unit = SIX.O(7634);
                        break;
                    case Distributions.AC_FD_EIG:
                        unit = SIX.O(7568);
                        break;
                    default:
                        if ((int)distribution == -1)
                        {
                            unit = ht == ProjectUnits.SI ? SIX.O(7671) : SIX.O(7682);
                        }
                        break;
                }

                XEX.O(xDivs, 0, maxDiv, minDiv, scaleX2, scaleY2, stepX, stepY, FrequencyUnit(stepX, xDivs), unit, scaleY, scaleX, 4, 50, 50, ChartBase.hi, ChartBase.hh, area, chartGraphics, ha.NN, false, false, true, 0.0);

                // lastIndex is the last value index, from PhasorModList without components and
                // from the first component's values with them. elements must hold at least
                // lastIndex + 1 entries, since both passes below index elements with the same
                // number.
                lastIndex = components == null ? data.PhasorModList.Count() - 1 : data.EMagnForceOfLinPar.Values[0].Count() - 1;

                // Marker pass, skipped in XSmk: walks the elements, accumulating position, and
                // marks each element at position plus half its length.
                if (module != XGSLabModule.XSmk)
                {
                    for (int index = 0; index <= lastIndex; index++)
                    {
                        // halfPrev is refreshed only before the last index, so the last element
                        // reuses the previous element's half length.
                        if (index < lastIndex)
                        {
                            // Lengths in fa are converted with ImperialConversion.XN when ht is
                            // not SI; the same test guards every length below.
                            halfPrev = ht == ProjectUnits.SI ? elements[index].fa / 2 : A.ImperialConversion.XN(elements[index].fa / 2, true);
                        }

                        segLength = ht == ProjectUnits.SI ? elements[index].fa : A.ImperialConversion.XN(elements[index].fa, true);
                        // x pixel of the marker: position 6 with halfPrev 1 and scaleX2 20 gives
                        // 140.
                        xPixel = (int)Math.Round((position + halfPrev) * scaleX2, 0);

                        if (showSources)
                        {
                            // SingleOrDefault returns null when no item has this ID and throws
                            // when two items share it.
                            gprItem = gprItems.SingleOrDefault(w => w.ID == gprIds[index]);
                            if (gprItem != null)
                            {
                                // Three source kinds by J and E: J below 1e-8 with E exactly 0 is
                                // drawn blue with painter.O; J above 1e-8 in thick orange with
                                // painter.AN; otherwise E above 0 in orange with painter.O. Each
                                // sets its flag for the legend, and an item matching none draws
                                // nothing but still moves labelOffset.
                                if (gprItem.J < 0.00000001 && gprItem.E == 0)
                                {
                                    chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                    painter.O((double)xPixel, (double)(area.NN - labelOffset), bluePen, blueBrush, chartGraphics, 0.5 * scale);
                                    if (showAliases)
                                    {
                                        chartGraphics.DrawString(A.XL.FN(gprItem.Alias), ChartBase.hj, blueBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                    }
                                    hasPassive = true;
                                }
                                else if (gprItem.J > 0.00000001)
                                {
                                    chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                    painter.AN((double)xPixel, (double)(area.NN - labelOffset), thickOrangePen, chartGraphics, 0.75 * scale);
                                    if (showAliases)
                                    {
                                        chartGraphics.DrawString(A.XL.FN(gprItem.Alias), ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                    }
                                    hasInjection = true;
                                }
                                else if (gprItem.E > 0)
                                {
                                    chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                    painter.O((double)xPixel, (double)(area.NN - labelOffset), orangePen, chartGraphics, 0.75 * scale, true);
                                    if (showAliases)
                                    {
                                        chartGraphics.DrawString(A.XL.FN(gprItem.Alias), ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                    }
                                    hasSource = true;
                                }
                                // labelOffset grows for every matched item and is never reset, so
                                // the third matched source along the chain is drawn 80 px above
                                // the bottom.
                                labelOffset += 20;
                            }
                            // All impedances of this element by IDElement; they are drawn at the
                            // current labelOffset, which impedances do not advance, so several on
                            // one element share one height.
                            cellImpedances = impedances.Where(w => w.IDElement == elements[index].UN).ToList();
                            if (cellImpedances.Count > 0)
                            {
                                foreach (ZItems impedance in cellImpedances)
                                {
                                    // Z0 impedances draw the SIX.O(7699) text in font SIX.O(2970)
                                    // at round(22·scale) points. Others split on whether Vth is
                                    // zero and then on Cap or Ind, compared with the EnumZTyp
                                    // names, choosing one of four painter symbols; any other type
                                    // draws nothing.
                                    if (impedance.Z0)
                                    {
                                        hasZ0 = true;
                                        chartGraphics.DrawString(SIX.O(7699), new Font(SIX.O(2970), (float)(int)Math.Round(22 * scale, 0)), orangeBrush, (float)xPixel, (float)(area.NN - labelOffset));

                                        if (showAliases)
                                        {
                                            chartGraphics.DrawString(impedance.Alias, ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                        }
                                    }
                                    else if (Math.Abs(impedance.Vth) == 0)
                                    {
                                        if (impedance.Type == EnumZTyp.Cap.ToString())
                                        {
                                            chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                            painter.AN((double)xPixel, (double)(area.NN - labelOffset), orangePen, chartGraphics, 0.75, true);
                                            if (showAliases)
                                            {
                                                chartGraphics.DrawString(impedance.Alias, ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                            }
                                            hasZeroCapacitor = true;
                                        }
                                        else if (impedance.Type == EnumZTyp.Ind.ToString())
                                        {
                                            chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                            painter.NN((double)xPixel, (double)(area.NN - labelOffset), orangePen, chartGraphics, 0.75, true);
                                            if (showAliases)
                                            {
                                                chartGraphics.DrawString(impedance.Alias, ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                            }
                                            hasZeroInductor = true;
                                        }
                                    }
                                    else
                                    {
                                        if (impedance.Type == EnumZTyp.Cap.ToString())
                                        {
                                            chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                            painter.XN((double)xPixel, (double)(area.NN - labelOffset), orangePen, chartGraphics, 0.75, true);
                                            if (showAliases)
                                            {
                                                chartGraphics.DrawString(impedance.Alias, ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                            }
                                            hasCapacitor = true;
                                        }
                                        else if (impedance.Type == EnumZTyp.Ind.ToString())
                                        {
                                            chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                            painter.FN((double)xPixel, (double)(area.NN - labelOffset), orangePen, chartGraphics, 0.75, true);
                                            if (showAliases)
                                            {
                                                chartGraphics.DrawString(impedance.Alias, ChartBase.hj, orangeBrush, (float)xPixel, (float)(area.NN - (labelOffset + labelGap)));
                                            }
                                            hasInductor = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Extreme markers: the element whose UN equals data.mf.UN gets a red
                        // marker at height data.me, and the one matching data.mh.UN a blue marker
                        // at data.mg, each with a dashed guide line. The pen width goes back to 1
                        // afterwards for the curves.
                        if (showExtremes && module != XGSLabModule.XSmk)
                        {
                            if (elements[index].UN == data.mf.UN)
                            {
                                modulePen.Width = 2;
                                modulePen.Color = Color.Red;
                                chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                painter.O((double)xPixel, (double)(area.NN - (int)Math.Round(data.me * scaleY2 - offset, 0)), scale, modulePen, chartGraphics);
                            }

                            if (elements[index].UN == data.mh.UN)
                            {
                                modulePen.Width = 2;
                                modulePen.Color = Color.Blue;
                                chartGraphics.DrawLine(gridPen, xPixel, area.NN, xPixel, 0);
                                painter.O(xPixel, (double)(area.NN - (int)Math.Round(data.mg * scaleY2 - offset, 0)), scale, modulePen, chartGraphics);
                            }
                            modulePen.Width = 1;
                        }

                        position += segLength;
                    }
                }

                // position restarts for the curve pass.
                position = 0.0;

                // Palette slots for components in order; the k-th component uses
                // ha.NN[paletteIndices[k]].
                int[] paletteIndices = new int[6] { 17, 18, 14, 12, 21, 1 };

                if (components != null)
                {
                    int k = 0;
                    while (k < components.ComponentsCount)
                    {
                        componentPens[k].Color = ha.NN[paletteIndices[k]];
                        k += 1;
                    }
                }

                if (drawCurves)
                {
                    // Curve pass over value pairs (index, index + 1). Math.Max(1, lastIndex) makes
                    // it run once even with a single value, in which case the end value repeats
                    // the start. A pair is drawn only when both elements share fe, and position
                    // advances only then, so the next group starts where the previous one ended on
                    // the x axis.
                    for (int index = 0; index < Math.Max(1, lastIndex); index++)
                    {
                        if (elements[index].fe == elements[index + 1].fe)
                        {
                            if (components == null)
                            {
                                // Values are turned into pixels here; the modulus uses Complex.Abs
                                // and is never negative.
                                mod1 = Complex.Abs(data.PhasorModList[index]) * scaleY2;
                                re1 = data.PhasorReList[index] * scaleY2;
                                im1 = data.PhasorImList[index] * scaleY2;
                                if (lastIndex > 0)
                                {
                                    mod2 = Complex.Abs(data.PhasorModList[index + 1]) * scaleY2;
                                    re2 = data.PhasorReList[index + 1] * scaleY2;
                                    im2 = data.PhasorImList[index + 1] * scaleY2;
                                }
                                else
                                {
                                    mod2 = mod1;
                                    re2 = re1;
                                    im2 = im1;
                                }

                                // constant flattens each segment to its starting value, giving a
                                // stepped line.
                                if (constant)
                                {
                                    mod2 = mod1;
                                    re2 = re1;
                                    im2 = im1;
                                }

                                modulePen.Color = ha.NN[17];
                                realPen.Color = ha.NN[18];
                                imagPen.Color = ha.NN[14];
                                // Outside XSmk a segment runs from the midpoint of element index
                                // to the midpoint of element index + 1. Example in SI with fa 2
                                // and 4 and position 0: halfPrev 1, halfNext 2 and segLength 2, so
                                // the line spans x 1 to 4; position becomes 2 and the next segment
                                // starts at 2 + 2 = 4.
                                if (module != XGSLabModule.XSmk)
                                {
                                    if (lastIndex >= 1)
                                    {
                                        if (data.PhasorModList.Count() > 1)
                                        {
                                            halfPrev = ht == ProjectUnits.SI ? elements[index].fa / 2 : A.ImperialConversion.XN(elements[index].fa / 2, true);
                                            halfNext = ht == ProjectUnits.SI ? elements[index + 1].fa / 2 : A.ImperialConversion.XN(elements[index + 1].fa / 2, true);
                                        }
                                    }
                                    segLength = ht == ProjectUnits.SI ? elements[index].fa : A.ImperialConversion.XN(elements[index].fa, true);
                                }
                                else
                                {
                                    // In XSmk a segment starts at position itself and takes the
                                    // full fa, except that when the next element's Start, cast to
                                    // Point2D, has X equal to 0 the length is 0. halfNext is not
                                    // set here and keeps its last value, which starts at 0.
                                    halfPrev = 0.0;
                                    if (((devDept.Geometry.Point2D)elements[index + 1].Start).X == 0.0)
                                    {
                                        segLength = 0.0;
                                    }
                                    else
                                    {
                                        segLength = elements[index].fa;
                                    }
                                }

                                xPixel = (int)Math.Round((position + halfPrev) * scaleX2, 0);
                                if (showModule)
                                {
                                    chartGraphics.DrawLine(modulePen, xPixel, area.NN - (int)Math.Round(mod1 - offset, 0), (int)Math.Round((position + halfNext + segLength) * scaleX2, 0), area.NN - (int)Math.Round(mod2 - offset, 0));
                                }

                                if (showReal)
                                {
                                    chartGraphics.DrawLine(realPen, xPixel, area.NN - (int)Math.Round(re1 - offset, 0), (int)Math.Round((position + halfNext + segLength) * scaleX2, 0), area.NN - (int)Math.Round(re2 - offset, 0));
                                }

                                if (showImag)
                                {
                                    chartGraphics.DrawLine(imagPen, xPixel, area.NN - (int)Math.Round(im1 - offset, 0), (int)Math.Round((position + halfNext + segLength) * scaleX2, 0), area.NN - (int)Math.Round(im2 - offset, 0));
                                }
                            }
                            else
                            {
                                for (int k = 0; k < components.ComponentsCount; k++)
                                {
                                    // A component named SIX.O(7702) is plotted with its sign
                                    // flipped.
                                    sign = components.ValuesNames[k] == SIX.O(7702) ? -1 : 1;
                                    values1[k] = scaleY2 * data.EMagnForceOfLinPar.Values[k][index] * sign;
                                }

                                // A single value repeats the start values as end values, giving a
                                // flat segment.
                                if (lastIndex > 0)
                                {
                                    for (int k = 0; k < components.ComponentsCount; k++)
                                    {
                                        sign = components.ValuesNames[k] == SIX.O(7702) ? -1 : 1;
                                        values2[k] = scaleY2 * data.EMagnForceOfLinPar.Values[k][index + 1] * sign;
                                    }
                                }
                                else
                                {
                                    for (int k = 0; k < components.ComponentsCount; k++)
                                    {
                                        values2[k] = values1[k];
                                    }
                                }

                                // Segment ends follow the same midpoint and XSmk rules as the path
                                // without components.
                                if (module != XGSLabModule.XSmk)
                                {
                                    if (lastIndex >= 1)
                                    {
                                        if (data.EMagnForceOfLinPar.Values[0].Count() > 1)
                                        {
                                            halfPrev = ht == ProjectUnits.SI ? elements[index].fa / 2 : A.ImperialConversion.XN(elements[index].fa / 2, true);
                                            halfNext = ht == ProjectUnits.SI ? elements[index + 1].fa / 2 : A.ImperialConversion.XN(elements[index + 1].fa / 2, true);
                                        }
                                    }
                                    segLength = ht == ProjectUnits.SI ? elements[index].fa : A.ImperialConversion.XN(elements[index].fa, true);
                                }
                                else
                                {
                                    halfPrev = 0.0;
                                    if (((devDept.Geometry.Point2D)elements[index + 1].Start).X == 0.0)
                                    {
                                        segLength = 0.0;
                                    }
                                    else
                                    {
                                        segLength = elements[index].fa;
                                    }
                                }
                                xPixel = (int)Math.Round((position + halfPrev) * scaleX2, 0);

                                // Only components with ComponentPlotFlag set get a line, each in
                                // its own pen.
                                for (int k = 0; k < components.ComponentsCount; k++)
                                {
                                    if (components.ComponentPlotFlag[k])
                                    {
                                        chartGraphics.DrawLine(componentPens[k], xPixel, area.NN - (int)Math.Round(values1[k] - offset, 0), (int)Math.Round((position + halfNext + segLength) * scaleX2, 0), area.NN - (int)Math.Round(values2[k] - offset, 0));
                                    }
                                }
                            }

                            position += segLength;
                        }
                    }
                }

                // XSmk average: a trapezoid sum of real and imaginary parts weighted by fa over
                // pairs in the same group, divided by the summed length. Example: Re 2 and 4 over
                // fa 3 add 9, and with a total of 3 the average real part is 3.
                if (module == XGSLabModule.XSmk)
                {
                    position = 0.0;
                    double sumRe = 0, sumIm = 0;

                    for (int index = 0; index < Math.Max(1, lastIndex); index++)
                    {
                        if (elements[index].fe == elements[index + 1].fe)
                        {
                            segLength = elements[index].fa;
                            sumRe = sumRe + (data.PhasorReList[index] + data.PhasorReList[index + 1]) / 2 * segLength;
                            sumIm = sumIm + (data.PhasorImList[index] + data.PhasorImList[index + 1]) / 2 * segLength;
                            position = position + segLength;
                        }
                    }

                    average = new Complex(sumRe / position, sumIm / position);
                }

                limitPen.DashPattern = dashLong;
                limitPen.Color = ha.NN[12];

                // Limit lines only when non-zero: maxLimit in ha.NN[12] and minLimit in ha.NN[15],
                // long-dashed across the full width.
                if (Math.Abs(maxLimit) > 0.0)
                {
                    chartGraphics.DrawLine(limitPen, 0, area.NN - (int)Math.Round(maxLimit * scaleY2 - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(maxLimit * scaleY2 - offset, 0));
                }

                limitPen.Color = ha.NN[15];
                if (Math.Abs(minLimit) > 0.0)
                {
                    chartGraphics.DrawLine(limitPen, 0, area.NN - (int)Math.Round(minLimit * scaleY2 - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(minLimit * scaleY2 - offset, 0));
                }

                modulePen.DashStyle = DashStyle.Solid;
                modulePen.Color = ha.NN[0];

                // The border is drawn after all curves and limits.
                chartGraphics.DrawRectangle(modulePen, area.AN, area.AN, area.XN, area.NN);

                // Text boxes are drawn with the chart and legend heights and a last flag of false.
                if (textBoxes != null)
                {
                    XEX.O(chart.Height, legend.Height, SIX.O(5972), 20, textBoxes, ChartBase.he, ChartBase.hf, ChartBase.hg, chartGraphics, false);
                }

                if (drawCurves)
                {
                    int textPos = 10;

                    string subtitle = String.Empty;

                    // Legend title: the −1 distribution has its own text; any other takes entry
                    // distribution − 1 of a '|'-separated list, so the enum's numeric values have
                    // to line up with that list.
                    if ((int)distribution == -1)
                    {
                        subtitle = ha.O.O(SIX.O(7707));
                    }
                    else
                    {
                        subtitle = ha.O.O(SIX.O(7730)).Split('|')[(int)distribution - 1];
                    }

                    brush.Color = ha.NN[5];

                    // painter.O writes the title block with the value unit, the x unit and which
                    // parts are shown, moving textPos down.
                    painter.O(legendGraphics, subtitle, unit, FrequencyUnit(stepX, xDivs), showModule, showReal, showImag, A.UF.NN, legendScale, ref textPos);
                    textPos = textPos + 6;

                    // Legend samples are drawn 2 px wide.
                    limitPen.Width = 2;
                    modulePen.Width = 2;
                    realPen.Width = 2;
                    imagPen.Width = 2;

                    // Without components there is one row per shown part; each switch picks the
                    // quantity text for distribution and appends unit, while DC_FD writes a single
                    // field per row without unit.
                    if (components == null)
                    {
                        if (showModule)
                        {
                            modulePen.Color = ha.NN[17];
                            legendGraphics.DrawLine(modulePen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                            brush.Color = ha.NN[5];

                            switch (distribution)
                            {
                                case Distributions.AC_TS_RMS:
                                    legendGraphics.DrawString(SIX.O(7753) + FF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_TD_RMS:
                                    legendGraphics.DrawString(SIX.O(7753) + JF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_EIG:
                                    legendGraphics.DrawString(SIX.O(7753) + LF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.DC_TS:
                                case Distributions.DC_TD:
                                    legendGraphics.DrawString(SIX.O(7753) + CF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_RMS:
                                    legendGraphics.DrawString(SIX.O(7753) + this.UF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_PL:
                                    legendGraphics.DrawString(SIX.O(7753) + RF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_IMP:
                                    legendGraphics.DrawString(SIX.O(7753) + this.VF + SIX.O(7756) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.DC_FD:
                                    legendGraphics.DrawString(this.QF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                            }
                        }

                        if (showReal)
                        {
                            textPos = textPos + 20;
                            modulePen.Color = ha.NN[11];
                            legendGraphics.DrawLine(realPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);

                            switch (distribution)
                            {
                                case Distributions.AC_TS_RMS:
                                    legendGraphics.DrawString(FF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_TD_RMS:
                                    legendGraphics.DrawString(JF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_EIG:
                                    legendGraphics.DrawString(LF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.DC_TS:
                                case Distributions.DC_TD:
                                    legendGraphics.DrawString(CF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_RMS:
                                    legendGraphics.DrawString(this.UF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_PL:
                                    legendGraphics.DrawString(RF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_IMP:
                                    legendGraphics.DrawString(this.VF + SIX.O(7761) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.DC_FD:
                                    legendGraphics.DrawString(BF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                            }
                        }

                        if (showImag)
                        {
                            textPos = textPos + 20;
                            modulePen.Color = ha.NN[14];
                            legendGraphics.DrawLine(imagPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);

                            switch (distribution)
                            {
                                case Distributions.AC_TS_RMS:
                                    legendGraphics.DrawString(FF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_TD_RMS:
                                    legendGraphics.DrawString(JF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_EIG:
                                    legendGraphics.DrawString(LF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.DC_TS:
                                case Distributions.DC_TD:
                                    legendGraphics.DrawString(CF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_RMS:
                                    legendGraphics.DrawString(this.UF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_PL:
                                    legendGraphics.DrawString(RF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.AC_FD_IMP:
                                    legendGraphics.DrawString(this.VF + SIX.O(7770) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                                case Distributions.DC_FD:
                                    legendGraphics.DrawString(this.PF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // textPos steps back 20 first, so the first flagged component lands where
                        // a plain row would.
                        textPos = textPos - 20;
                        for (int k = 0; k < components.ComponentsCount; k++)
                        {
                            if (components.ComponentPlotFlag[k])
                            {
                                textPos = textPos + 20;
                                legendGraphics.DrawLine(componentPens[k], ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                                brush.Color = ha.NN[5];
                                legendGraphics.DrawString(components.ValuesNames[k] + SIX.O(6567) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                            }
                        }
                    }

                    // Outside XSmk a long XEX.O call writes the field texts and, with
                    // showExtremes, the extreme values; in XSmk only a 20 px gap is added.
                    if (module != XGSLabModule.XSmk)
                    {
                        textPos = textPos + 30;
                        XEX.O(FU, this.DN, this.NX, FX, CX, RX, LX, VX, this.TN, this.AX, this.XX, EX, UX, JX, IX, CE, RE, VE, EE, hb, ChartBase.gu, ChartBase.gw, ref textPos, showExtremes, true, painter, distribution, data, ChartBase.hg, legendGraphics, ht);
                    }
                    else
                    {
                        textPos = textPos + 20;
                    }

                    // AC_FD_EIG adds a row for plValue and DC_TD a row for eigValue.
                    if (distribution == Distributions.AC_FD_EIG)
                    {
                        textPos = textPos + 20;
                        painter.O(legendGraphics, brush, plValue, ref textPos);
                    }

                    if (distribution == Distributions.DC_TD)
                    {
                        textPos = textPos + 20;
                        painter.AN(legendGraphics, brush, eigValue, ref textPos);
                    }

                    limitPen.DashPattern = dashShort;

                    // Legend rows for non-zero limits in the same colours as the chart lines, with
                    // short dashes; when only maxLimit is set an extra 20 px keeps the spacing
                    // that the minLimit row would leave.
                    if (maxLimit != 0.0)
                    {
                        textPos = textPos + 20;
                        limitPen.Color = ha.NN[12];
                        legendGraphics.DrawLine(limitPen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
                        legendGraphics.DrawString(ha.O.O(SIX.O(7779)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                        if (minLimit == 0.0)
                        {
                            textPos = textPos + 20;
                        }
                    }

                    if (minLimit != 0.0)
                    {
                        textPos = textPos + 20;
                        limitPen.Color = ha.NN[15];
                        legendGraphics.DrawLine(limitPen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
                        legendGraphics.DrawString(ha.O.O(SIX.O(7802)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        textPos = textPos + 20;
                    }

                    // XSmk group table; groups holds each distinct fe in first-seen order.
                    if (module == XGSLabModule.XSmk)
                    {
                        int closedCount = 0;
                        List<string> groups = elements.Select(x => x.fe).Distinct().ToList();

                        // A numeric title selects the per-group table: a header, a unit row, then
                        // one row per group with its element count minus one and the last
                        // element's Start X. After the 21st group (index above 19) a summary row
                        // with closedCount and the total length is written and the loop stops.
                        if (int.TryParse(title, out int parsedTitle))
                        {
                            textPos = textPos + 20;
                            legendGraphics.DrawString(A.XL.AN(ha.O.O(SIX.O(6662)), 11, SIX.O(6133)) + SIX.O(7825), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                            legendGraphics.DrawString(SIX.O(7756) + A.XL.AN(ha.O.O(SIX.O(7828)), 8, SIX.O(6133)), hb, brush, (float)(ChartBase.gv + 30), (float)textPos, ChartBase.hg);
                            legendGraphics.DrawString(SIX.O(7756) + A.XL.AN(ha.O.O(SIX.O(7851)), 8, SIX.O(6133)), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);

                            textPos = textPos + 15;
                            legendGraphics.DrawString(ha.O.O(SIX.O(6685)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                            legendGraphics.DrawString(SIX.O(7874), hb, brush, (float)(ChartBase.gv + 30), (float)textPos, ChartBase.hg);
                            legendGraphics.DrawString(SIX.O(7756) + (ht == ProjectUnits.SI ? NF : XF), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);

                            foreach (string group in groups)
                            {
                                textPos = textPos + 20;
                                legendGraphics.DrawString(A.XL.AN(group, 13, SIX.O(6133)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                                // closedCount sums count − 1 over the groups listed so far, so the
                                // summary covers only those groups.
                                closedCount += elements.Where(w => w.fe == group).Count() - 1;
                                legendGraphics.DrawString(SIX.O(7756) + (elements.Where(w => w.fe == group).Count() - 1).ToString(), hb, brush, (float)(ChartBase.gv + 30), (float)textPos, ChartBase.hg);
                                legendGraphics.DrawString(SIX.O(7756) + A.XL.O(((devDept.Geometry.Point2D)elements.Where(w => w.fe == group).Last().Start).X, 4), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);

                                if (groups.IndexOf(group) > 19)
                                {
                                    textPos = textPos + 20;
                                    legendGraphics.DrawString(SIX.O(3406), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                                    string lengthUnit = "";
                                    // position here is the length summed in the average pass.
                                    // Lengths of 10000 or more are shown divided by 1000 with the
                                    // other unit text: 25000 prints as 25.
                                    if (position < 10000)
                                    {
                                        lengthUnit = SIX.O(6567) + (ht == ProjectUnits.SI ? NF : XF);
                                    }
                                    else
                                    {
                                        lengthUnit = ht == ProjectUnits.SI ? SIX.O(7896) : SIX.O(7883);
                                    }

                                    textPos = textPos + 20;
                                    legendGraphics.DrawString(ha.O.O(SIX.O(7851)) + lengthUnit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                                    legendGraphics.DrawString(SIX.O(7756) + closedCount.ToString(), hb, brush, (float)(ChartBase.gv + 30), (float)textPos, ChartBase.hg);
                                    if (position < 10000)
                                    {
                                        legendGraphics.DrawString(SIX.O(7756) + A.XL.O(position, 4), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);
                                    }
                                    else
                                    {
                                        legendGraphics.DrawString(SIX.O(7756) + A.XL.O(position / 1000, 4), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Any other title gives one summary row: the title, the number of
                            // groups and the total length.
                            textPos = textPos + 20;
                            legendGraphics.DrawString(ha.O.O(SIX.O(7285)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                            legendGraphics.DrawString(SIX.O(7753) + ha.O.O(SIX.O(7907)) + SIX.O(7930), hb, brush, (float)(ChartBase.gv + 30), (float)textPos, ChartBase.hg);
                            if (position < 10000)
                            {
                                legendGraphics.DrawString(SIX.O(7756) + (ht == ProjectUnits.SI ? NF : XF), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);
                            }
                            else
                            {
                                legendGraphics.DrawString(SIX.O(7756) + (ht == ProjectUnits.SI ? SIX.O(5709) : SIX.O(7937)), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);
                            }

                            textPos = textPos + 20;
                            legendGraphics.DrawString(title, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                            legendGraphics.DrawString(SIX.O(7756) + groups.Count().ToString(), hb, brush, (float)(ChartBase.gv + 30), (float)textPos, ChartBase.hg);

                            if (position < 10000)
                            {
                                legendGraphics.DrawString(SIX.O(7756) + A.XL.O(position, 4), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);
                            }
                            else
                            {
                                legendGraphics.DrawString(SIX.O(7756) + A.XL.O(position / 1000, 4), hb, brush, (float)(ChartBase.gw - 5), (float)textPos, ChartBase.hg);
                            }
                        }

                        // Then data.me and data.mg with the unit, and the average's magnitude and
                        // phase, the phase passed through A.XL.O and A.XL.NN before formatting to
                        // 4 places.
                        textPos = textPos + 30;
                        legendGraphics.DrawString(this.MN + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(data.me, 4), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);

                        textPos = textPos + 20;
                        legendGraphics.DrawString(this.HN + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(data.mg, 4), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);

                        textPos = textPos + 30;
                        legendGraphics.DrawString(ha.O.O(SIX.O(7948)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                        textPos = textPos + 20;
                        legendGraphics.DrawString(ha.O.O(SIX.O(7971)) + SIX.O(6567) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(average.Magnitude, 4), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);

                        textPos = textPos + 20;
                        legendGraphics.DrawString(ha.O.O(SIX.O(7400)) + SIX.O(7994), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(A.XL.NN(A.XL.O(average.Phase)), 4), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                    }
                    else
                    {
                        textPos = textPos + 20;
                        // Outside XSmk the legend explains only the source and impedance symbols
                        // drawn, using the has flags set in the marker pass.
                        painter.O(legendGraphics, module, bluePen, orangePen, blueBrush, null, null, hasInjection, hasPassive, hasZeroCapacitor, hasZeroInductor, hasCapacitor, hasInductor, hasZ0, hasSource, ref textPos);
                    }
                }

                painter.O(legendGraphics, legend);
                XEX.O(legendGraphics, legend, ha);
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8007) + exception.Message);
            }
        }

        /// <summary>
        /// Plots several (x, value) series from startX to endX, one colour each, and lists per
        /// entry of times its id, time, point, peak and peak position. Column 0 of each series is x
        /// and column 1 the value; every series must have as many rows as series[0]. For a single
        /// entry with AC_FD_RMS it also prints three integrals over the drawn range.
        /// </summary>
        public void O(List<int> times, List<int> ids, double startX, double endX, List<string> points, double maxLimit, double minLimit, double legendScale, Distributions distribution, List<double[,]> series, PlotArea area, double scaleX, double scaleY, Bitmap chart, Bitmap legend, CRX components = null)
        {
            Pen linePen = new Pen(Color.Black);
            Pen limitPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);

            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);
            BEX painter = new BEX(ha);
            painter.O(area, scaleX, scaleY);
            // The row count comes from the first series and is used for every series.
            int rows = series[0].GetLength(0);

            int index, minDiv, maxDiv, xDivs, firstDiv;
            int seriesIndex = 0;
            double[] peaks = new double[series.Count];
            double[] peakPositions = new double[series.Count];
            double value1, value2;
            double peak = double.MinValue;
            double peakPosition = 0, scaleX2 = 0, scaleY2 = 0, stepX = 0, stepY = 0, startAxis = 0, endAxis = 0;
            // The range search starts from 1e10 and 1e-8, so the axis always includes a small
            // positive value: all-negative data still reach up to 1e-8.
            double minValue = 1e+10, maxValue = 1e-08, minAxis = 1e+10, maxAxis = 1e-08;
            double[] values = new double[rows];
            double signedSum = 0, absSum = 0, squareSum = 0;
            double offset;
            string unit = "";

            float[] dashLong = new float[2] { 10, 10 };
            float[] dashShort = new float[2] { 3, 3 };

            try
            {
                limitPen.Width = 1;
                limitPen.DashPattern = dashLong;
                linePen.DashStyle = DashStyle.Solid;
                limitPen.DashStyle = DashStyle.Custom;

                brush.Color = ha.NN[3];
                chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

                foreach (double[,] data in series)
                {
                    for (int row = 0; row < rows; ++row)
                    {
                        if (data[row, 1] > maxValue)
                        {
                            maxValue = data[row, 1];
                        }

                        if (data[row, 1] < minValue)
                        {
                            minValue = data[row, 1];
                        }
                    }
                }

                BEX.O(startX, endX, ref startAxis, ref endAxis, ref stepX, false);
                BEX.O(minValue, maxValue, ref minAxis, ref maxAxis, ref stepY);

                xDivs = (int)Math.Truncate(endX / stepX);
                // firstDiv is the division where startX falls, rounded and never negative: startX
                // 260 with stepX 100 gives 3.
                firstDiv = (int)Math.Max(Math.Round(startX / stepX, 0), 0.0);
                minDiv = (int)(minAxis / stepY);
                maxDiv = (int)(maxAxis / stepY);

                if (minValue == 0.0)
                {
                    minAxis = 0.0;
                    minDiv = 0;
                }

                // firstDiv goes to both the scale calculation and the grid, so the axis labels
                // start at startX.
                BEX.O(xDivs, maxDiv, minDiv, ref scaleX2, ref scaleY2, stepX, stepY, area.O, area.NN, area.XN, area.AN, firstDiv);
                offset = minDiv * stepY * scaleY2;

                // The grid uses this.IF as the x unit text, read before this method may change it
                // below.
                XEX.O(xDivs, firstDiv, maxDiv, minDiv, scaleX2, scaleY2, stepX, stepY, this.IF, unit, scaleY, scaleX, 4, 50, 50, ChartBase.hi, ChartBase.hh, area, chartGraphics, ha.NN, false, false, true, 0.0);

                linePen.DashPattern = dashLong;
                linePen.Color = ha.NN[12];
                // Both limit lines are drawn whatever their value, so a zero limit lies on the
                // axis zero level.
                chartGraphics.DrawLine(linePen, 0, area.NN - (int)Math.Round(maxLimit * scaleY2 - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(maxLimit * scaleY2 - offset, 0));
                linePen.Color = ha.NN[15];
                chartGraphics.DrawLine(linePen, 0, area.NN - (int)Math.Round(minLimit * scaleY2 - offset, 0), Math.Abs(area.XN - area.AN), area.NN - (int)Math.Round(minLimit * scaleY2 - offset, 0));

                linePen.DashStyle = DashStyle.Solid;

                // Colours: the −1 distribution uses four fixed palette entries, others use ha.AN
                // without its first and last entries. The colour index follows the series order.
                List<Color> colors = new List<Color>();
                if ((int)distribution == -1)
                {
                    colors = new List<Color>() { ha.NN[17], ha.NN[18], ha.NN[14], ha.NN[0] };
                }
                else
                {
                    for (int i = 1; i < ha.AN.GetLength(0) - 1; i++)
                    {
                        colors.Add(ha.AN[i]);
                    }
                }

                int colorIndex = -1;

                foreach (double[,] data in series)
                {
                    peak = double.MinValue;
                    colorIndex++;
                    linePen.Color = colors[colorIndex];

                    // values comes from A.EU.O(data, 1) and is indexed by row like data.
                    values = A.EU.O(data, 1);

                    for (index = 0; index < rows - 1; ++index)
                    {
                        value1 = values[index] * scaleY2;
                        value2 = values[index + 1] * scaleY2;

                        // peak tracks the largest A.XL.XN(value) across every row, not only the
                        // drawn range, with its x from column 0; the last row is checked after the
                        // loop.
                        if (peak < A.XL.XN(values[index]))
                        {
                            peak = A.XL.XN(values[index]);
                            peakPosition = data[index, 0];
                        }

                        // A segment is drawn and integrated only when both its ends lie within
                        // [startX, endX]; x is shifted by startX so startX lands on the left edge.
                        if (data[index, 0] >= startX && data[index + 1, 0] <= endX)
                        {
                            chartGraphics.DrawLine(linePen, (int)Math.Round((data[index, 0] - startX) * scaleX2, 0), area.NN - (int)Math.Round(value1 - offset, 0), (int)Math.Round((data[index + 1, 0] - startX) * scaleX2, 0), area.NN - (int)Math.Round(value2 - offset, 0));

                            // Trapezoid integrals with x steps multiplied by 0.000001, accumulated
                            // across every series without reset: values 2 and 4 over an x step of
                            // 1,000,000 add 3 to absSum and signedSum and 9 to squareSum.
                            absSum += Math.Abs((values[index + 1] + values[index]) / 2.0 * ((data[index + 1, 0] - data[index, 0]) * 0.000001));
                            signedSum += (values[index + 1] + values[index]) / 2.0 * ((data[index + 1, 0] - data[index, 0]) * 0.000001);
                            squareSum += Math.Pow((values[index + 1] + values[index]) / 2.0, 2.0) * ((data[index + 1, 0] - data[index, 0]) * 0.000001);
                        }
                    }

                    peak = Math.Max(peak, A.XL.XN(values[rows - 1]));
                    peaks[seriesIndex] = peak;
                    peakPositions[seriesIndex] = peakPosition;
                    seriesIndex++;
                }

                // A span above 50000 switches this.IF to another text; the grid is already drawn,
                // so this affects the legend rows below and any later call that reads this.IF.
                if (stepX * xDivs > 50000.0)
                {
                    this.IF = SIX.O(8060);
                }

                // Unit text by distribution, as in the distribution chart but without the DC_TD,
                // impedance, DC_FD and eigen cases, which leave it empty.
                switch (distribution)
                {
                    case Distributions.AC_TS_RMS:
                        unit = ht == ProjectUnits.SI ? SIX.O(7544) : SIX.O(7555);
                        break;
                    case Distributions.AC_TD_RMS:
                        unit = ht == ProjectUnits.SI ? SIX.O(7568) : SIX.O(7581);
                        break;
                    case Distributions.DC_TS:
                        unit = SIX.O(7596);
                        break;
                    case Distributions.AC_FD_RMS:
                        unit = SIX.O(7603);
                        break;
                    case Distributions.AC_FD_PL:
                        unit = ht == ProjectUnits.SI ? SIX.O(7610) : SIX.O(7621);
                        break;
                    default:
                        if ((int)distribution == -1)
                        {
                            unit = ht == ProjectUnits.SI ? SIX.O(7671) : SIX.O(7682);
                        }
                        break;
                }

                linePen.Color = ha.NN[0];
                chartGraphics.DrawRectangle(linePen, area.AN, area.AN, area.XN, area.NN);

                int textPos = 0;
                limitPen.Width = 2;
                linePen.Width = 2;
                brush.Color = ha.NN[5];

                // For distribution −1 the header is the hk text written twice, at y 10 and 30, and
                // components must be given: without them the thrown exception ends the method
                // through the catch after the chart is complete.
                if ((int)distribution == -1)
                {
                    legendGraphics.DrawString(hk, hb, brush, (float)ChartBase.gu, 10f, ChartBase.hg);
                    legendGraphics.DrawString(hk, hb, brush, (float)ChartBase.gu, 30f, ChartBase.hg);

                    if (components == null)
                    {
                        throw new Exception(SIX.O(8069));
                    }

                    // Rows start at 66 + textPos; stepping back 20 first puts the first flagged
                    // component at y 66.
                    textPos -= 20;
                    colorIndex = -1;

                    for (int i = 0; i < components.ComponentsCount; i++)
                    {
                        if (components.ComponentPlotFlag[i])
                        {
                            colorIndex += 1;
                            textPos += 20;
                            linePen.Color = colors[colorIndex];
                            legendGraphics.DrawLine(linePen, ChartBase.gx, textPos + 77, ChartBase.gx + 30, textPos + 77);
                            brush.Color = ha.NN[5];
                            legendGraphics.DrawString(components.ValuesNames[i] + SIX.O(6567) + unit, hb, brush, (float)ChartBase.gu, (float)(66 + textPos), ChartBase.hg);
                        }
                    }
                }
                else
                {
                    // Other distributions take their title from the '|' list and write it through
                    // painter.O, which advances textPos from 0.
                    string subtitle = ha.O.O(SIX.O(7730)).Split('|')[(int)distribution - 1];

                    brush.Color = ha.NN[5];
                    painter.O(legendGraphics, subtitle, unit, this.IF, false, false, false, A.UF.NN, legendScale, ref textPos);
                }

                if (maxLimit != 0.0)
                {
                    limitPen.Color = ha.NN[12];
                    legendGraphics.DrawLine(limitPen, ChartBase.gx, textPos + 12, ChartBase.gx + 30, textPos + 12);
                    legendGraphics.DrawString(ha.O.O(SIX.O(7779)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    textPos += 20;
                }

                if (minLimit != 0.0)
                {
                    limitPen.Color = ha.NN[15];
                    legendGraphics.DrawLine(limitPen, ChartBase.gx, textPos + 12, ChartBase.gx + 30, textPos + 12);
                    legendGraphics.DrawString(ha.O.O(SIX.O(7802)), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    textPos += 20;
                }

                textPos += 10;
                // One block per entry of times; ids, points, colors, peaks and peakPositions are
                // read at the same index, so each must be at least as long as times.
                for (index = 0; index < times.Count; index++)
                {
                    string idText = ha.O.O(SIX.O(8176)) + SIX.O(6567) + ids[index].ToString();
                    legendGraphics.DrawString(idText, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                    linePen.Color = colors[index];
                    legendGraphics.DrawLine(linePen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
                    textPos += 20;

                    string timeText = ha.O.O(SIX.O(8199));
                    legendGraphics.DrawString(timeText, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    legendGraphics.DrawString(times[index].ToString(), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                    textPos += 20;

                    string pointText = SIX.O(8222);
                    legendGraphics.DrawString(pointText, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    // Point names of 12 characters or more are cut to 11 and given the SIX.O(8229)
                    // suffix.
                    if (points[index].Length < 12)
                    {
                        legendGraphics.DrawString(points[index], hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                    }
                    else
                    {
                        legendGraphics.DrawString(points[index].Substring(0, 11) + SIX.O(8229), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                    }
                    textPos += 20;

                    string peakText = SIX.O(7753) + ha.O.O(SIX.O(8232)) + SIX.O(7753);
                    legendGraphics.DrawString(peakText + SIX.O(6567) + unit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    legendGraphics.DrawString(A.XL.O(peaks[index], 4), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                    textPos += 20;

                    string positionText = ha.O.O(SIX.O(8255));
                    legendGraphics.DrawString(positionText + SIX.O(6567) + this.IF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                    legendGraphics.DrawString(A.XL.O(peakPositions[index], 4), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);

                    // The integrals are printed only for a single entry in times with AC_FD_RMS.
                    if (times.Count == 1 && distribution == Distributions.AC_FD_RMS)
                    {
                        textPos += 30;
                        legendGraphics.DrawString(ha.O.O(SIX.O(8278)) + SIX.O(8301), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(absSum, 3), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                        textPos += 20;
                        legendGraphics.DrawString(ha.O.O(SIX.O(8278)) + SIX.O(8322), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(signedSum, 3), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                        textPos += 20;
                        legendGraphics.DrawString(ha.O.O(SIX.O(8278)) + SIX.O(8347), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
                        legendGraphics.DrawString(A.XL.O(squareSum, 3), hb, brush, (float)ChartBase.gw, (float)textPos, ChartBase.hg);
                    }

                    textPos += 30;
                    limitPen.DashPattern = dashShort;
                }

                painter.O(legendGraphics, legend);
                XEX.O(legendGraphics, legend, ha);
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8007) + exception.Message);
            }
        }

        /// <summary>
        /// Plots post-processed series from time 0 to endTime: series 0 is the result and series 1
        /// to 5 are reference curves shown by limitsSelection. maxValue and minValue are by
        /// reference; when both are 0 they are filled from the data and the caller gets the new
        /// range back. resultType mg multiplies every value by 1,000,000, both for the range and
        /// for drawing. The legend kind follows quantity.
        /// </summary>
        public void O(ref double maxValue, ref double minValue, double endTime, XGSLabModule module, int limitsSelection, EnumPPRes resultType, LLX limits, PostProcessLC quantity, List<double[,]> series, WUX settings, PlotArea area, double legendValue, int legendOrder, double scaleX, double scaleY, Bitmap chart, Bitmap legend)
        {
            Pen linePen = new Pen(Color.Black);
            Pen limitPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);

            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);
            BEX painter = new BEX(ha);

            painter.O(area, scaleX, scaleY);
            // The row count comes from the first series and is used for every series.
            int rows = series[0].GetLength(0);

            int index, minDiv, maxDiv, xDivs;
            int seriesIndex = 0;
            bool visible = true;
            double value1, value2;
            double scaleX2 = 0, scaleY2 = 0, stepX = 0, stepY = 0, startX = 0, endX = 0;
            double minAxis = 1e+10, maxAxis = 1e-08;
            double[] values;
            double offset;
            string unit = "";

            float[] dashLong = new float[2] { 10, 10 };
            float[] dashShort = new float[2] { 3, 3 };
            float[] dashShortDot = new float[4] { 3, 2, 1, 2 };

            double factor = 1;

            if (resultType == EnumPPRes.mg)
            {
                factor = 1000000;
            }

            try
            {
                limitPen.Width = 1;
                limitPen.DashPattern = dashLong;
                linePen.DashStyle = DashStyle.Solid;
                limitPen.DashStyle = DashStyle.Custom;

                brush.Color = ha.NN[3];
                chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
                legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

                BEX.O(0.0, endTime, ref startX, ref endX, ref stepX, false);

                // The range is searched only when both bounds are exactly zero; otherwise the
                // caller's range is used as given. Starting from 0, a searched range always
                // includes zero.
                if (maxValue == 0.0 && minValue == 0.0)
                {
                    foreach (double[,] data in series)
                    {
                        for (int row = 0; row < rows; row++)
                        {
                            if (data[row, 1] * factor > maxValue)
                            {
                                maxValue = data[row, 1] * factor;
                            }
                            if (data[row, 1] * factor < minValue)
                            {
                                minValue = data[row, 1] * factor;
                            }
                        }
                    }
                }

                BEX.O(minValue, maxValue, ref minAxis, ref maxAxis, ref stepY);

                // Divisions follow the same truncation as the other time charts; there is no zero
                // pin here.
                xDivs = (int)Math.Truncate(endX / stepX);
                minDiv = (int)(minAxis / stepY);
                maxDiv = (int)(maxAxis / stepY);

                BEX.O(xDivs, maxDiv, minDiv, ref scaleX2, ref scaleY2, stepX, stepY, area.O, area.NN, area.XN, area.AN, 0);

                offset = minDiv * stepY * scaleY2;

                foreach (double[,] data in series)
                {
                    // Colour and visibility by position: series 0 is coloured by resultType and
                    // series 2 is visible in every case; 1 and 3 only for selection 2 or 3; 4 and
                    // 5 only for 1 or 2. Later series are black and keep the visibility of the one
                    // before.
                    switch (seriesIndex)
                    {
                        case 0:
                            if (resultType == EnumPPRes.mo)
                            {
                                linePen.Color = ha.NN[18];
                            }
                            else if (resultType == EnumPPRes.mg)
                            {
                                linePen.Color = ha.NN[17];
                            }
                            else if (resultType == EnumPPRes.mi)
                            {
                                linePen.Color = ha.NN[17];
                            }
                            visible = true;
                            break;
                        case 1:
                            linePen.Color = ha.NN[16];
                            visible = limitsSelection == 3 || limitsSelection == 2;
                            break;
                        case 2:
                            linePen.Color = ha.NN[11];
                            visible = true;
                            break;
                        case 3:
                            linePen.Color = ha.NN[13];
                            visible = limitsSelection == 3 || limitsSelection == 2;
                            break;
                        case 4:
                            linePen.Color = ha.NN[15];
                            visible = limitsSelection == 1 || limitsSelection == 2;
                            break;
                        case 5:
                            linePen.Color = ha.NN[12];
                            visible = limitsSelection == 1 || limitsSelection == 2;
                            break;
                        default:
                            linePen.Color = Color.Black;
                            break;
                    }

                    values = A.EU.O(data, 1);

                    if (visible)
                    {
                        for (index = 0; index < rows - 1; index++)
                        {
                            // Only segments starting at x ≥ 0 and ending at or before endTime are
                            // drawn.
                            if (data[index, 0] >= 0.0)
                            {
                                if (data[index + 1, 0] <= endTime)
                                {
                                    // Values get factor and then the pixel scale, so with mg a raw
                                    // 0.000002 plots as 2.
                                    value1 = values[index] * factor * scaleY2;
                                    value2 = values[index + 1] * factor * scaleY2;
                                    chartGraphics.DrawLine(linePen, (int)Math.Round(data[index, 0] * scaleX2, 0), area.NN - (int)Math.Round(value1 - offset, 0), (int)Math.Round(data[index + 1, 0] * scaleX2, 0), area.NN - (int)Math.Round(value2 - offset, 0));
                                }
                            }
                        }
                    }

                    seriesIndex += 1;
                }

                linePen.DashStyle = DashStyle.Solid;

                // A span above 50000 switches this.IF before the grid below is drawn, so here the
                // grid uses the new text.
                if (stepX * xDivs > 50000.0)
                {
                    this.IF = SIX.O(8060);
                }

                // Unit text by quantity; other quantities leave it empty.
                switch (quantity)
                {
                    case PostProcessLC.VZ:
                        unit = SIX.O(7596);
                        break;
                    case PostProcessLC.IZ:
                        unit = SIX.O(8372);
                        break;
                    case PostProcessLC.sV:
                        unit = SIX.O(7610);
                        break;
                }

                // Here the grid is drawn after the curves.
                XEX.O(xDivs, 0, maxDiv, minDiv, scaleX2, scaleY2, stepX, stepY, this.IF, unit, scaleY, scaleX, 4, 50, 50, ChartBase.hi, ChartBase.hh, area, chartGraphics, ha.NN, false, false, true, 0.0);

                linePen.Color = ha.NN[0];
                chartGraphics.DrawRectangle(linePen, area.AN, area.AN, area.XN, area.NN);

                // Legend kind follows quantity. Voltage passes limitsSelection as the selection,
                // legendValue in the legendScale slot, legendOrder as order and a view mode cast
                // from −1; IZ and sV get a flag grid with only [0, 0] set, so one value row.
                if (quantity == PostProcessLC.VZ)
                {
                    DrawVoltageLegend(painter, settings, module, legend, legendGraphics, brush, linePen, limitPen, limitsSelection, dashShort, dashShortDot, 0.0, limits, false, 0.0, legendValue, legendOrder, (ComplexPart)(-1), OF, stepX, xDivs);
                }
                else if (quantity == PostProcessLC.IZ)
                {
                    bool[,] shown = new bool[4, 4];
                    shown[0, 0] = true;
                    DrawMagneticFieldLegend(painter, settings, module, legend, legendGraphics, brush, linePen, limitPen, dashShort, 0.0, limits, false, 0.0, legendValue, shown, TJ, stepX, xDivs, null, 0);
                }
                else if (quantity == PostProcessLC.sV)
                {
                    bool[,] shown = new bool[4, 4];
                    shown[0, 0] = true;
                    DrawElectricFieldLegend(painter, settings, module, legend, legendGraphics, brush, linePen, limitPen, dashShort, 0.0, limits, false, 0.0, legendValue, shown, PL, stepX, xDivs, null, 0);
                }
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8007) + exception.Message);
            }
        }

        /// <summary>
        /// Finds plotting bounds for count complex values: max over the selected parts (magnitude,
        /// real, imaginary) times factor starting at 1e-9, and min likewise starting at 1e9; the
        /// reference's magnitude is always included. With no part selected, both take the reference
        /// magnitude when it lies between those starts. Example: values 3+4i and −1, only
        /// useModule, factor 1 and reference 2 give max 5 and min 1.
        /// </summary>
        public static void O(Complex[] values, int count, Complex reference, ref double max, ref double min, bool useModule, bool useReal, bool useImag, int factor = 1)
        {
            max = 0.000000001;
            min = 1000000000;
            for (int i = 0; i < count; ++i)
            {
                if (useModule && values[i].Magnitude * factor > max)
                {
                    max = values[i].Magnitude * factor;
                }

                if (useReal && values[i].Real * factor > max)
                {
                    max = values[i].Real * factor;
                }

                if (useImag && values[i].Imaginary * factor > max)
                {
                    max = values[i].Imaginary * factor;
                }
            }

            if (Complex.Abs(reference) > max)
            {
                max = Complex.Abs(reference);
            }

            for (int i = 0; i < count; ++i)
            {
                if (useModule && values[i].Magnitude * factor < min)
                {
                    min = values[i].Magnitude * factor;
                }

                if (useReal && values[i].Real * factor < min)
                {
                    min = values[i].Real * factor;
                }

                if (useImag && values[i].Imaginary * factor < min)
                {
                    min = values[i].Imaginary * factor;
                }
            }

            if (Complex.Abs(reference) < min)
            {
                min = Complex.Abs(reference);
            }
        }

        /// <summary>
        /// Same search over four arrays at once: row s of flags selects magnitude, real and
        /// imaginary (columns 0 to 2) of array s, so flags needs at least 4 rows and 3 columns and
        /// every array at least count items. max and min are out parameters and are assigned even
        /// when count is 0.
        /// </summary>
        public static void O(Complex[] first, Complex[] second, Complex[] third, Complex[] fourth, int count, Complex reference, out double max, out double min, bool[,] flags, int factor = 1)
        {
            max = 0.000000001;
            min = 1000000000;

            Complex[][] sets = new Complex[][] { first, second, third, fourth };

            for (int i = 0; i < count; ++i)
            {
                for (int s = 0; s < 4; s++)
                {
                    if (flags[s, 0] && sets[s][i].Magnitude * factor > max)
                    {
                        max = sets[s][i].Magnitude * factor;
                    }
                    if (flags[s, 1] && sets[s][i].Real * factor > max)
                    {
                        max = sets[s][i].Real * factor;
                    }
                    if (flags[s, 2] && sets[s][i].Imaginary * factor > max)
                    {
                        max = sets[s][i].Imaginary * factor;
                    }
                }
            }

            if (Complex.Abs(reference) > max)
            {
                max = Complex.Abs(reference);
            }

            for (int i = 0; i < count; ++i)
            {
                for (int s = 0; s < 4; s++)
                {
                    if (flags[s, 0] && sets[s][i].Magnitude * factor < min)
                    {
                        min = sets[s][i].Magnitude * factor;
                    }
                    if (flags[s, 1] && sets[s][i].Real * factor < min)
                    {
                        min = sets[s][i].Real * factor;
                    }
                    if (flags[s, 2] && sets[s][i].Imaginary * factor < min)
                    {
                        min = sets[s][i].Imaginary * factor;
                    }
                }
            }

            if (Complex.Abs(reference) < min)
            {
                min = Complex.Abs(reference);
            }
        }

        /// <summary>
        /// Builds the voltage legend: title block, a first row whose two texts are ordered by
        /// order, the value row, then limit rows chosen by limitsSelection, limit values and
        /// settings rows. In the mi and MI view modes only the title and value row appear. The pens
        /// passed in keep the widths, colours and dash patterns set here.
        /// </summary>
        private void DrawVoltageLegend(BEX painter, WUX settings, XGSLabModule module, Bitmap bitmap, Graphics g, SolidBrush brush, Pen valuePen, Pen limitPen, int limitsSelection, float[] dashA, float[] dashB, double legendValue, LLX limits, bool showLimits, double autoScale, double legendScale, int order, ComplexPart viewMode, string unitText, double step, int divisions)
        {
            int textPos = 10;

            painter.O(g, ha.O.O(SIX.O(8381)), unitText, FrequencyUnit(step, divisions), viewMode == A.ComplexPart.NN, viewMode == A.ComplexPart.mi, viewMode == A.ComplexPart.MI, A.UF.NN, legendScale, ref textPos);

            limitPen.Width = 2;
            valuePen.Width = 2;
            limitPen.Color = ha.NN[11];
            limitPen.DashStyle = DashStyle.Solid;
            textPos += 10;

            if (viewMode != A.ComplexPart.mi)
            {
                if (viewMode != A.ComplexPart.MI)
                {
                    g.DrawLine(limitPen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);

                    brush.Color = ha.NN[5];

                    // order below 3 puts DX above AF around the sample line, 7 px either way; 3 or
                    // more swaps them.
                    if (order < 3)
                    {
                        g.DrawString(this.DX, hb, brush, (float)ChartBase.gu, (float)(textPos - 7), ChartBase.hg);
                        g.DrawString(AF, hb, brush, (float)ChartBase.gu, (float)(textPos + 7), ChartBase.hg);
                    }
                    else
                    {
                        g.DrawString(AF, hb, brush, (float)ChartBase.gu, (float)(textPos - 7), ChartBase.hg);
                        g.DrawString(this.DX, hb, brush, (float)ChartBase.gu, (float)(textPos + 7), ChartBase.hg);
                    }

                    textPos += 25;
                }
            }

            valuePen.Color = ha.NN[18];
            g.DrawLine(valuePen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(SF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos += 20;

            if (viewMode != A.ComplexPart.mi && viewMode != A.ComplexPart.MI)
            {
                // limitsSelection 1 adds the first pair of dashed and solid rows, 3 the second
                // pair with dashB, 2 both pairs; other values add none. Dashed rows are left out
                // for module XET.
                if (limitsSelection == 1)
                {
                    if (module != XGSLabModule.XET)
                    {
                        DrawDashedLegendLine1(g, limitPen, dashA, ref textPos);
                        DrawDashedLegendLine2(g, limitPen, dashA, ref textPos);
                    }
                    DrawSolidLegendLine1(g, valuePen, ref textPos);
                    DrawSolidLegendLine2(g, valuePen, ref textPos);
                }
                if (limitsSelection == 3)
                {
                    if (module != XGSLabModule.XET)
                    {
                        DrawDashedLegendLine3(g, limitPen, dashB, ref textPos);
                        DrawDashedLegendLine4(g, limitPen, dashB, ref textPos);
                    }
                    DrawSolidLegendLine3(g, valuePen, ref textPos);
                    DrawSolidLegendLine4(g, valuePen, ref textPos);
                }
                if (limitsSelection == 2)
                {
                    if (module != XGSLabModule.XET)
                    {
                        DrawDashedLegendLine1(g, limitPen, dashA, ref textPos);
                        DrawDashedLegendLine2(g, limitPen, dashA, ref textPos);
                        DrawDashedLegendLine3(g, limitPen, dashB, ref textPos);
                        DrawDashedLegendLine4(g, limitPen, dashB, ref textPos);
                    }
                    DrawSolidLegendLine1(g, valuePen, ref textPos);
                    DrawSolidLegendLine2(g, valuePen, ref textPos);
                    DrawSolidLegendLine3(g, valuePen, ref textPos);
                    DrawSolidLegendLine4(g, valuePen, ref textPos);
                }
                textPos += 10;

                // With showLimits the limit values come from settings through painter.O with
                // EnumPPRes.mo; otherwise from limits when given.
                if (showLimits)
                {
                    painter.O(g, EnumPPRes.mo, settings, ref textPos);
                }
                else if (limits != null)
                {
                    painter.O(g, limits, ref textPos);
                }

                // Then rows from settings.ly, lz, mb, mc and settings.O, and a closing block with
                // legendValue and autoScale at the current textPos.
                painter.O(g, module, settings.ly, settings.lz, settings.mb, settings.mc, ref textPos);
                painter.O(g, settings.O, ref textPos);
                painter.O(g, module, brush, legendValue, autoScale, showLimits, textPos);
            }

            // Finishing pair on the legend, as at the end of the chart methods.
            painter.O(g, bitmap);
            XEX.O(g, bitmap, ha);
        }

        /// <summary>
        /// Electric-field legend: the title marks a column as shown when any of the four rows has
        /// it. Then up to twelve rows in fixed order, row r and column c numbered 3r + c + 1 and
        /// passed to XEX.O with its own text; two dashed limit rows; limit values; and the extremes
        /// when exactly one component is active.
        /// </summary>
        private void DrawElectricFieldLegend(BEX painter, WUX settings, XGSLabModule module, Bitmap bitmap, Graphics g, SolidBrush brush, Pen valuePen, Pen limitPen, float[] dash, double legendValue, LLX limits, bool showLimits, double autoScale, double legendScale, bool[,] shown, string unitText, double step, int divisions, double[] extremes = null, int activeCount = 0)
        {
            int textPos = 10;

            painter.O(g, ha.O.O(SIX.O(8404)), unitText, FrequencyUnit(step, divisions), shown[0, 0] || shown[1, 0] || shown[2, 0] || shown[3, 0], shown[0, 1] || shown[1, 1] || shown[2, 1] || shown[3, 1], shown[0, 2] || shown[1, 2] || shown[2, 2] || shown[3, 2], A.UF.NN, legendScale, ref textPos);
            limitPen.Width = 2;
            valuePen.Width = 2;

            if (shown[0, 0])
            {
                XEX.O(1, ref textPos, ChartBase.gx, ChartBase.gu, NL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[0, 1])
            {
                XEX.O(2, ref textPos, ChartBase.gx, ChartBase.gu, this.XL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[0, 2])
            {
                XEX.O(3, ref textPos, ChartBase.gx, ChartBase.gu, FL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[1, 0])
            {
                XEX.O(4, ref textPos, ChartBase.gx, ChartBase.gu, JL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[1, 1])
            {
                XEX.O(5, ref textPos, ChartBase.gx, ChartBase.gu, EL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[1, 2])
            {
                XEX.O(6, ref textPos, ChartBase.gx, ChartBase.gu, CL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[2, 0])
            {
                XEX.O(7, ref textPos, ChartBase.gx, ChartBase.gu, UL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[2, 1])
            {
                XEX.O(8, ref textPos, ChartBase.gx, ChartBase.gu, RL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[2, 2])
            {
                XEX.O(9, ref textPos, ChartBase.gx, ChartBase.gu, this.VL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[3, 0])
            {
                XEX.O(10, ref textPos, ChartBase.gx, ChartBase.gu, IL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[3, 1])
            {
                XEX.O(11, ref textPos, ChartBase.gx, ChartBase.gu, this.QL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[3, 2])
            {
                XEX.O(12, ref textPos, ChartBase.gx, ChartBase.gu, BL, hb, ChartBase.hg, ha, valuePen, brush, g);
            }

            // The limit pen is recoloured and dashed here and stays so for the caller.
            limitPen.Color = ha.NN[14];
            limitPen.DashPattern = dash;
            g.DrawLine(limitPen, ChartBase.gx, textPos + 12, ChartBase.gx + 30, textPos + 12);
            brush.Color = ha.NN[5];
            g.DrawString(AL, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos += 20;

            limitPen.Color = ha.NN[12];
            limitPen.DashPattern = dash;
            g.DrawLine(limitPen, ChartBase.gx, textPos + 12, ChartBase.gx + 30, textPos + 12);
            brush.Color = ha.NN[5];
            g.DrawString(DJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos += 40;

            if (showLimits)
            {
                painter.O(g, EnumPPRes.mi, settings, ref textPos);
            }
            else if (limits != null)
            {
                painter.O(g, limits, ref textPos);
            }
            // Shown only for exactly one active component and a non-null pair; the two entries are
            // passed in reverse order.
            if (activeCount == 1 && extremes != null)
            {
                textPos += 10;
                painter.O(g, this.KL, this.WL, extremes[1], extremes[0], ref textPos);
            }

            painter.O(g, module, brush, legendValue, autoScale, showLimits, textPos);
            painter.O(g, bitmap);
            XEX.O(g, bitmap, ha);
        }

        /// <summary>
        /// Same layout as the electric legend, with the magnetic texts, EnumPPRes.mg for settings
        /// limits and SL and ZL as the extreme labels.
        /// </summary>
        private void DrawMagneticFieldLegend(BEX painter, WUX settings, XGSLabModule module, Bitmap bitmap, Graphics g, SolidBrush brush, Pen valuePen, Pen limitPen, float[] dash, double legendValue, LLX limits, bool showLimits, double autoScale, double legendScale, bool[,] shown, string unitText, double step, int divisions, double[] extremes = null, int activeCount = 0)
        {
            int textPos = 10;

            painter.O(g, ha.O.O(SIX.O(8427)), unitText, FrequencyUnit(step, divisions), shown[0, 0] || shown[1, 0] || shown[2, 0] || shown[3, 0], shown[0, 1] || shown[1, 1] || shown[2, 1] || shown[3, 1], shown[0, 2] || shown[1, 2] || shown[2, 2] || shown[3, 2], A.UF.NN, legendScale, ref textPos);
            limitPen.Width = 2;
            valuePen.Width = 2;

            if (shown[0, 0])
            {
                XEX.O(1, ref textPos, ChartBase.gx, ChartBase.gu, QJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[0, 1])
            {
                XEX.O(2, ref textPos, ChartBase.gx, ChartBase.gu, BJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[0, 2])
            {
                XEX.O(3, ref textPos, ChartBase.gx, ChartBase.gu, PJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[1, 0])
            {
                XEX.O(4, ref textPos, ChartBase.gx, ChartBase.gu, this.GJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[1, 1])
            {
                XEX.O(5, ref textPos, ChartBase.gx, ChartBase.gu, OJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[1, 2])
            {
                XEX.O(6, ref textPos, ChartBase.gx, ChartBase.gu, ZJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[2, 0])
            {
                XEX.O(7, ref textPos, ChartBase.gx, ChartBase.gu, SJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[2, 1])
            {
                XEX.O(8, ref textPos, ChartBase.gx, ChartBase.gu, this.WJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[2, 2])
            {
                XEX.O(9, ref textPos, ChartBase.gx, ChartBase.gu, KJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[3, 0])
            {
                XEX.O(10, ref textPos, ChartBase.gx, ChartBase.gu, YJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[3, 1])
            {
                XEX.O(11, ref textPos, ChartBase.gx, ChartBase.gu, HJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }
            if (shown[3, 2])
            {
                XEX.O(12, ref textPos, ChartBase.gx, ChartBase.gu, MJ, hb, ChartBase.hg, ha, valuePen, brush, g);
            }

            limitPen.Color = ha.NN[14];
            limitPen.DashPattern = dash;
            g.DrawLine(limitPen, ChartBase.gx, textPos + 12, ChartBase.gx + 30, textPos + 12);
            brush.Color = ha.NN[5];
            g.DrawString(IJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos += 20;

            limitPen.Color = ha.NN[12];
            limitPen.DashPattern = dash;
            g.DrawLine(limitPen, ChartBase.gx, textPos + 12, ChartBase.gx + 30, textPos + 12);
            brush.Color = ha.NN[5];
            g.DrawString(VJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos += 40;

            if (showLimits)
            {
                painter.O(g, EnumPPRes.mg, settings, ref textPos);
            }
            else if (limits != null)
            {
                painter.O(g, limits, ref textPos);
            }
            if (activeCount == 1 && extremes != null)
            {
                textPos += 10;
                painter.O(g, this.SL, ZL, extremes[1], extremes[0], ref textPos);
            }

            painter.O(g, module, brush, legendValue, autoScale, showLimits, textPos);
            painter.O(g, bitmap);
            XEX.O(g, bitmap, ha);
        }

        /// <summary>
        /// Each legend row helper draws a 30 px sample 12 px below textPos at x gx, its text at gu
        /// in ha.NN[5], and moves textPos down 20; the caller's pen keeps the colour and dash set
        /// here. This dashed row uses ha.NN[14] and EJ.
        /// </summary>
        private void DrawDashedLegendLine1(Graphics g, Pen pen, float[] dash, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[14];
            pen.DashPattern = dash;
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(EJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Second dashed row: ha.NN[17] and CJ.
        /// </summary>
        private void DrawDashedLegendLine2(Graphics g, Pen pen, float[] dash, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[17];
            pen.DashPattern = dash;
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(CJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Solid rows keep the pen's own dash style; row 1 uses ha.NN[12] and WF.
        /// </summary>
        private void DrawSolidLegendLine1(Graphics g, Pen pen, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[12];
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(WF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Solid row 2: ha.NN[15] and HF.
        /// </summary>
        private void DrawSolidLegendLine2(Graphics g, Pen pen, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[15];
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(HF, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Dashed row 3: ha.NN[14] and UJ, drawn with the pattern passed as dashB by the voltage
        /// legend.
        /// </summary>
        private void DrawDashedLegendLine3(Graphics g, Pen pen, float[] dash, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[14];
            pen.DashPattern = dash;
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(UJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Dashed row 4: ha.NN[17] and RJ.
        /// </summary>
        private void DrawDashedLegendLine4(Graphics g, Pen pen, float[] dash, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[17];
            pen.DashPattern = dash;
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(RJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Solid row 3: ha.NN[13] and AJ.
        /// </summary>
        private void DrawSolidLegendLine3(Graphics g, Pen pen, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[13];
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(AJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Solid row 4: ha.NN[16] and FJ.
        /// </summary>
        private void DrawSolidLegendLine4(Graphics g, Pen pen, ref int textPos)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            pen.Color = ha.NN[16];
            g.DrawLine(pen, ChartBase.gx, 12 + textPos, ChartBase.gx + 30, 12 + textPos);
            brush.Color = ha.NN[5];
            g.DrawString(FJ, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            textPos = textPos + 20;
        }

        /// <summary>
        /// Draws one network line, its label and optional grips. The line's points are cloned into
        /// a new NetworkLine, so XEX.O(copy, view) and the projections never change the caller's
        /// object. Nothing is drawn when the visibility test reports the line hidden.
        /// </summary>
        public static void O(BEX painter, Pen pen, Brush brush, Font font, NetworkLine line, AreaVisualization view, double zoom, PlotArea area, Graphics g, double tolerance, bool showText, double size, bool highlightA, bool highlightB, bool showGrips = false, bool hideGrips = false)
        {
            Pen dotPen = new Pen(Color.White);
            dotPen.DashStyle = DashStyle.Dot;
            dotPen.Width = 2;

            double[] startPos = new double[2];
            double[] endPos = new double[2];
            double[] textPos = new double[2];

            FLX start = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(line.Start);
            FLX end = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(line.End);
            FLX text = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(line.Text);

            NetworkLine copy = new NetworkLine(start.X, start.Y, end.X, end.Y, text.X, text.Y, line.eb, line.ec, line.ej, line.ei, false, false, false, false);
            Pen gripPen = new Pen(Color.DeepSkyBlue);

            try
            {
                copy = XEX.O(copy, view);
                // hidden comes from XEX.O with both end points and the tolerance; when true, the
                // line, label and grips are all skipped.
                bool hidden = XEX.O(view, copy.Start.X, copy.Start.Y, tolerance, true, copy.End.X, copy.End.Y);
                startPos = XEX.ProjectToArea(copy.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(copy.End, view, zoom, area);
                textPos = XEX.ProjectToArea(copy.Text, view, zoom, area);

                if (!hidden)
                {
                    g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                    // highlightA or highlightB overlays a 2 px white dotted line on the same path.
                    if (highlightA | highlightB)
                    {
                        g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                    }
                    // Grips are 20×20 squares centred on each end and on the label anchor, drawn
                    // only with showGrips and without hideGrips.
                    if (showGrips && !hideGrips)
                    {
                        g.DrawRectangle(gripPen, new Rectangle((int)(startPos[0] - 10), (int)(startPos[1] - 10), 20, 20));
                    }
                    if (showGrips && !hideGrips)
                    {
                        g.DrawRectangle(gripPen, new Rectangle((int)(endPos[0] - 10), (int)(endPos[1] - 10), 20, 20));
                    }
                    if (showText)
                    {
                        // An empty or null ec falls back to SIX.O(8450) followed by ej; label
                        // coordinates are truncated to whole pixels.
                        if (line.ec == "" || line.ec == null)
                        {
                            g.DrawString(SIX.O(8450) + line.ej.ToString(), font, brush, (float)(int)textPos[0], (float)(int)textPos[1]);
                        }
                        else
                        {
                            g.DrawString(line.ec, font, brush, (float)(int)textPos[0], (float)(int)textPos[1]);
                        }
                        if (showGrips && !hideGrips)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(textPos[0] - 10), (int)(textPos[1] - 10), 20, 20));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8459) + exception.Message);
            }
        }

        /// <summary>
        /// Draws a three-branch cell around its centre: branch one from Start to a point on a
        /// circle of radius eq, branches two and three from points 120 degrees either side out to
        /// End and End2, then the symbol at the centre. Each branch is drawn in two halves, the
        /// half from its start with pen and the rest with halfPen, a copy with a flat end cap. side
        /// limits drawing to one branch; only None also draws the symbol.
        /// </summary>
        public static void O(BEX painter, Pen pen, Brush brush, Font font, XLX cell, AreaVisualization view, double zoom, PlotArea area, Graphics g, double tolerance, bool showText, double size, double symbolSize, CellSide side, bool highlightFirst, bool highlightSecond, bool highlightThird, bool showGrips = false, bool hideGrips = false)
        {
            Pen dotPen = new Pen(Color.White);
            dotPen.DashStyle = DashStyle.Dot;
            dotPen.Width = 2;

            string label;
            double[] startPos = new double[2];
            double[] endPos = new double[2];
            double[] centrePos = new double[2];
            double[] textPos = new double[2];

            FLX start = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Start);
            FLX centre = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Centre);
            FLX end = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.End);
            FLX end2 = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.End2);
            FLX text = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Text);

            Pen gripPen = new Pen(Color.DeepSkyBlue);
            Pen halfPen = new Pen(pen.Color);
            halfPen.Width = pen.Width;
            halfPen.EndCap = LineCap.Flat;
            int symbolX, symbolY;

            // Marker size grows with zoom but not below 0.7: zoom 10 gives 0.7 and zoom 50 gives
            // 1.0.
            double markerSize = zoom * 0.02;

            try
            {
                textPos = XEX.ProjectToArea(text, view, zoom, area);

                // Circle points for angle ek: the first at centre + eq·(−sin ek, cos ek), the
                // others at ek ∓ π/3 on the opposite side. With ek 0 and eq 1 they are (cx, cy +
                // 1), (cx − 0.866, cy − 0.5) and (cx + 0.866, cy − 0.5), 120 degrees apart.
                FLX firstEnd = new FLX(centre.X - cell.eq * Math.Sin(cell.ek), centre.Y + cell.eq * Math.Cos(cell.ek));
                FLX secondStart = new FLX(centre.X + cell.eq * Math.Sin(cell.ek - Math.PI / 3), centre.Y - cell.eq * Math.Cos(cell.ek - Math.PI / 3));
                FLX thirdStart = new FLX(centre.X + cell.eq * Math.Sin(cell.ek + Math.PI / 3), centre.Y - cell.eq * Math.Cos(cell.ek + Math.PI / 3));

                NetworkLine first = new NetworkLine(start, firstEnd, cell.el, cell.em, cell.et, cell.eu, false, false, false, false);
                NetworkLine second = new NetworkLine(secondStart, end, cell.el, cell.em, cell.et, cell.eu, false, false, false, false);
                NetworkLine third = new NetworkLine(thirdStart, end2, cell.el, cell.em, cell.et, cell.eu, false, false, false, false);

                // Each branch is passed through XEX.O with the view and tested for visibility
                // before projection; a hidden branch is skipped without affecting the others.
                first = XEX.O(first, view);
                bool firstHidden = XEX.O(view, first.Start.X, first.Start.Y, tolerance, true, first.End.X, first.End.Y);
                startPos = XEX.ProjectToArea(first.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(first.End, view, zoom, area);

                if (!firstHidden)
                {
                    if (side == CellSide.None || side == CellSide.left)
                    {
                        g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0));
                        g.DrawLine(halfPen, (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        if (highlightFirst)
                        {
                            g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        }
                        if (showGrips && !hideGrips && !first.ee)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(startPos[0] - 10), (int)(startPos[1] - 10), 20, 20));
                        }
                        // A start dot needs a non-zero er and a clear ee flag, while the end dot
                        // is always drawn; branches two and three use es and ef for their outer
                        // end instead.
                        if (cell.er != 0 && !first.ee)
                        {
                            XEX.O(startPos[0], startPos[1], brush, g, Math.Max(markerSize, 0.7));
                        }
                        XEX.O(endPos[0], endPos[1], brush, g, Math.Max(markerSize, 0.7));
                    }
                    // The label is drawn only when branch one is visible, whatever side is chosen;
                    // an empty or null em falls back to et.
                    if (showText)
                    {
                        if (cell.em == "" || cell.em == null)
                        {
                            label = cell.et.ToString();
                        }
                        else
                        {
                            label = cell.em;
                        }
                        g.DrawString(label, font, brush, (float)(int)Math.Round(textPos[0], 0), (float)(int)Math.Round(textPos[1]));
                        if (showGrips && !hideGrips)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(textPos[0] - 10), (int)(textPos[1] - 10), 20, 20));
                        }
                    }
                }

                second = XEX.O(second, view);
                bool secondHidden = XEX.O(view, second.Start.X, second.Start.Y, tolerance, true, second.End.X, second.End.Y);
                startPos = XEX.ProjectToArea(second.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(second.End, view, zoom, area);

                if (!secondHidden)
                {
                    if (side == CellSide.None || side == CellSide.top)
                    {
                        g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0));
                        g.DrawLine(halfPen, (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        if (highlightSecond)
                        {
                            g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        }
                        if (showGrips && !hideGrips && !second.ef)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(endPos[0] - 10), (int)(endPos[1] - 10), 20, 20));
                        }
                        if (cell.es != 0 && !second.ef)
                        {
                            XEX.O(endPos[0], endPos[1], brush, g, Math.Max(markerSize, 0.7));
                        }
                        XEX.O(startPos[0], startPos[1], brush, g, Math.Max(markerSize, 0.7));
                    }
                }

                third = XEX.O(third, view);
                bool thirdHidden = XEX.O(view, third.Start.X, third.Start.Y, tolerance, true, third.End.X, third.End.Y);
                startPos = XEX.ProjectToArea(third.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(third.End, view, zoom, area);

                if (!thirdHidden)
                {
                    if (side == CellSide.None || side == CellSide.center)
                    {
                        g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0));
                        g.DrawLine(halfPen, (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        if (highlightThird)
                        {
                            g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        }
                        if (showGrips && !hideGrips && !third.ef)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(endPos[0] - 10), (int)(endPos[1] - 10), 20, 20));
                        }
                        if (cell.es != 0 && !third.ef)
                        {
                            XEX.O(endPos[0], endPos[1], brush, g, Math.Max(markerSize, 0.7));
                        }
                        XEX.O(startPos[0], startPos[1], brush, g, Math.Max(markerSize, 0.7));
                    }
                }

                centrePos = XEX.ProjectToArea(centre, view, zoom, area);
                // Symbol origin = rounded centre minus zoom·size on both axes: centre (100, 80),
                // zoom 2 and size 5 give (90, 70).
                symbolX = (int)Math.Round(Math.Round(centrePos[0], 0) - 5 * zoom * (size / 5.0), 0);
                symbolY = (int)Math.Round(Math.Round(centrePos[1], 0) - 5 * zoom * (size / 5.0), 0);

                // The symbol appears only with side None and when XEX.O reports the centre
                // visible; ex is passed as false here.
                if (!XEX.O(view, centre.X, centre.Y, tolerance, false, 0, 0) && side == CellSide.None)
                {
                    XEX.O(painter, centrePos, halfPen, g, symbolX, symbolY, cell.ew, cell.JN, size, cell.ek, zoom, false, 1);
                }
                // The dotted symbol overlay needs both highlightFirst and highlightThird.
                if (highlightFirst & highlightThird)
                {
                    XEX.O(painter, centrePos, dotPen, g, symbolX, symbolY, cell.ew, cell.JN, size, cell.ek, zoom, false, 1);
                }

                if (showGrips && !hideGrips)
                {
                    g.DrawRectangle(gripPen, new Rectangle((int)(centrePos[0] - 10), (int)(centrePos[1] - 10), 20, 20));
                }
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8484) + exception.Message);
            }
        }

        /// <summary>
        /// Two-branch version: branch one from Start to the circle point centre + eq·(−sin ek, cos
        /// ek), branch two from the opposite point out to End; with ek 0 and eq 1 these are (cx, cy
        /// + 1) and (cx, cy − 1). side left or right picks one branch, and the symbol receives
        /// cell.ex.
        /// </summary>
        public static void O(BEX painter, Pen pen, Brush brush, Font font, XLX cell, AreaVisualization view, double zoom, PlotArea area, Graphics g, double tolerance, bool showText, double size, double symbolSize, CellSide side, bool highlightFirst, bool highlightSecond, bool showGrips = false, bool hideGrips = false)
        {
            Pen dotPen = new Pen(Color.White);
            dotPen.DashStyle = DashStyle.Dot;
            dotPen.Width = 2;

            string label;
            double[] startPos = new double[2];
            double[] endPos = new double[2];
            double[] centrePos = new double[2];
            double[] textPos = new double[2];

            FLX start = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Start);
            FLX centre = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Centre);
            FLX end = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.End);
            FLX text = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Text);

            Pen gripPen = new Pen(Color.DeepSkyBlue);
            Pen halfPen = new Pen(pen.Color);
            halfPen.Width = pen.Width;
            halfPen.EndCap = LineCap.Flat;
            int symbolX, symbolY;
            double markerSize = zoom * 0.02;

            try
            {
                textPos = XEX.ProjectToArea(text, view, zoom, area);
                FLX firstEnd = new FLX(centre.X - cell.eq * Math.Sin(cell.ek), centre.Y + cell.eq * Math.Cos(cell.ek));
                FLX secondStart = new FLX(centre.X + cell.eq * Math.Sin(cell.ek), centre.Y - cell.eq * Math.Cos(cell.ek));

                NetworkLine first = new NetworkLine(start, firstEnd, cell.el, cell.em, cell.et, cell.eu, false, false, false, false);
                NetworkLine second = new NetworkLine(secondStart, end, cell.el, cell.em, cell.et, cell.eu, false, false, false, false);

                first = XEX.O(first, view);
                bool firstHidden = XEX.O(view, first.Start.X, first.Start.Y, tolerance, true, first.End.X, first.End.Y);
                startPos = XEX.ProjectToArea(first.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(first.End, view, zoom, area);

                if (!firstHidden)
                {
                    if (side == CellSide.None || side == CellSide.left)
                    {
                        g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0));
                        g.DrawLine(halfPen, (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        if (highlightFirst)
                        {
                            g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        }
                        if (showGrips && !hideGrips && !first.ee)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(startPos[0] - 10), (int)(startPos[1] - 10), 20, 20));
                        }
                        if (cell.er != 0 && !first.ee)
                        {
                            XEX.O(startPos[0], startPos[1], brush, g, Math.Max(markerSize, 0.7));
                        }
                        XEX.O(endPos[0], endPos[1], brush, g, Math.Max(markerSize, 0.7));
                    }
                    if (showText)
                    {
                        if (cell.em == "" || cell.em == null)
                        {
                            label = cell.et.ToString();
                        }
                        else
                        {
                            label = cell.em;
                        }
                        g.DrawString(label, font, brush, (float)(int)Math.Round(textPos[0], 0), (float)(int)Math.Round(textPos[1]));
                        if (showGrips && !hideGrips)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(textPos[0] - 10), (int)(textPos[1] - 10), 20, 20));
                        }
                    }
                }

                second = XEX.O(second, view);
                bool secondHidden = XEX.O(view, second.Start.X, second.Start.Y, tolerance, true, second.End.X, second.End.Y);
                startPos = XEX.ProjectToArea(second.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(second.End, view, zoom, area);

                if (!secondHidden)
                {
                    if (side == CellSide.None || side == CellSide.right)
                    {
                        g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0));
                        g.DrawLine(halfPen, (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        if (highlightSecond)
                        {
                            g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        }
                        if (showGrips && !hideGrips && !second.ef)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(endPos[0] - 10), (int)(endPos[1] - 10), 20, 20));
                        }
                        if (cell.es != 0 && !second.ef)
                        {
                            XEX.O(endPos[0], endPos[1], brush, g, Math.Max(markerSize, 0.7));
                        }
                        XEX.O(startPos[0], startPos[1], brush, g, Math.Max(markerSize, 0.7));
                    }
                }

                centrePos = XEX.ProjectToArea(centre, view, zoom, area);
                symbolX = (int)Math.Round(Math.Round(centrePos[0], 0) - 5 * zoom * (size / 5.0), 0);
                symbolY = (int)Math.Round(Math.Round(centrePos[1], 0) - 5 * zoom * (size / 5.0), 0);

                if (!XEX.O(view, centre.X, centre.Y, tolerance, false, 0, 0) && side == CellSide.None)
                {
                    XEX.O(painter, centrePos, halfPen, g, symbolX, symbolY, cell.ew, cell.JN, size, cell.ek, zoom, cell.ex, 1);
                }
                // The dotted symbol overlay needs both highlight flags.
                if (highlightFirst & highlightSecond)
                {
                    XEX.O(painter, centrePos, dotPen, g, symbolX, symbolY, cell.ew, cell.JN, size, cell.ek, zoom, false, 1);
                }

                if (showGrips && !hideGrips)
                {
                    g.DrawRectangle(gripPen, new Rectangle((int)(centrePos[0] - 10), (int)(centrePos[1] - 10), 20, 20));
                }
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8521) + exception.Message);
            }
        }

        /// <summary>
        /// Single-line cell: the line runs from Start to a point eq away from End along (−sin ek,
        /// cos ek), and the symbol sits at End. The label is written only together with the symbol,
        /// that is with side None and End visible.
        /// </summary>
        public static void AN(BEX painter, Pen pen, Brush brush, Font font, XLX cell, AreaVisualization view, double zoom, PlotArea area, Graphics g, double tolerance, bool showText, double size, double symbolSize, CellSide side, bool highlightLine, bool highlightSymbol, bool showGrips = false, bool hideGrips = false)
        {
            Pen dotPen = new Pen(Color.White);
            dotPen.DashStyle = DashStyle.Dot;
            dotPen.Width = 2;

            double[] startPos = new double[2];
            double[] endPos = new double[2];
            double[] symbolPos = new double[2];
            double[] textPos = new double[2];

            FLX start = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Start);
            FLX end = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.End);
            FLX text = PRIROBEXLibrary.Classes.EntityHelper.Clone<FLX>(cell.Text);

            Pen gripPen = new Pen(Color.DeepSkyBlue);
            Pen halfPen = new Pen(pen.Color);
            halfPen.Width = pen.Width;
            halfPen.EndCap = LineCap.Flat;
            double markerSize = zoom * 0.02;

            try
            {
                textPos = XEX.ProjectToArea(text, view, zoom, area);
                // lineEnd is End moved by eq: End (10, 0), eq 2 and ek 0 give (10, 2).
                FLX lineEnd = new FLX(end.X - cell.eq * Math.Sin(cell.ek), end.Y + cell.eq * Math.Cos(cell.ek));
                int symbolX, symbolY;
                string label;

                NetworkLine line = new NetworkLine(start, lineEnd, cell.el, cell.em, cell.et, cell.eu, false, false, false, false);

                line = XEX.O(line, view);
                bool hidden = XEX.O(view, line.Start.X, line.Start.Y, tolerance, true, line.End.X, line.End.Y);
                startPos = XEX.ProjectToArea(line.Start, view, zoom, area);
                endPos = XEX.ProjectToArea(line.End, view, zoom, area);

                if (!hidden)
                {
                    if (side == CellSide.None || side == CellSide.left)
                    {
                        g.DrawLine(pen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0));
                        g.DrawLine(halfPen, (int)Math.Round((startPos[0] + endPos[0]) / 2, 0), (int)Math.Round((startPos[1] + endPos[1]) / 2, 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        if (highlightLine)
                        {
                            g.DrawLine(dotPen, (int)Math.Round(startPos[0], 0), (int)Math.Round(startPos[1], 0), (int)Math.Round(endPos[0], 0), (int)Math.Round(endPos[1], 0));
                        }
                        if (showGrips && !hideGrips && !line.ee)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(startPos[0] - 10), (int)(startPos[1] - 10), 20, 20));
                        }
                        if (cell.er != 0 && !line.ee)
                        {
                            XEX.O(startPos[0], startPos[1], brush, g, Math.Max(markerSize, 0.7));
                        }
                        XEX.O(endPos[0], endPos[1], brush, g, Math.Max(markerSize, 0.7));
                    }
                }

                symbolPos = XEX.ProjectToArea(end, view, zoom, area);
                symbolX = (int)Math.Round(Math.Round(symbolPos[0], 0) - 5 * zoom * (size / 5.0), 0);
                symbolY = (int)Math.Round(Math.Round(symbolPos[1], 0) - 5 * zoom * (size / 5.0), 0);

                if (!XEX.O(view, end.X, end.Y, tolerance, false, 0, 0) && side == CellSide.None)
                {
                    XEX.O(painter, symbolPos, halfPen, g, symbolX, symbolY, cell.ew, cell.JN, size, cell.ek, zoom, cell.ex, 1);
                    if (showText)
                    {
                        if (cell.em == "" || cell.em == null)
                        {
                            label = cell.et.ToString();
                        }
                        else
                        {
                            label = cell.em;
                        }
                        g.DrawString(label, font, brush, (float)(int)Math.Round(textPos[0], 0), (float)(int)Math.Round(textPos[1]));
                        if (showGrips && !hideGrips)
                        {
                            g.DrawRectangle(gripPen, new Rectangle((int)(textPos[0] - 10), (int)(textPos[1] - 10), 20, 20));
                        }
                    }
                }
                // The dotted overlay needs both highlightLine and highlightSymbol; symbolX and
                // symbolY are set before this point whether or not End is visible.
                if (highlightLine & highlightSymbol)
                {
                    XEX.O(painter, symbolPos, dotPen, g, symbolX, symbolY, cell.ew, cell.JN, size, cell.ek, zoom, false, 1);
                }

                if (showGrips && !hideGrips)
                {
                    g.DrawRectangle(gripPen, new Rectangle((int)(symbolPos[0] - 10), (int)(symbolPos[1] - 10), 20, 20));
                }
            }
            catch (Exception exception)
            {
                A.VL.NN(SIX.O(8558) + exception.Message);
            }
        }

        /// <summary>
        /// x-axis unit text: a span step·count above 50,000 picks the first pair, otherwise the
        /// second, each chosen by whether ht is imperial. Example: step 10000 and 6 divisions give
        /// 60,000, so the first pair.
        /// </summary>
        private string FrequencyUnit(double step, int count)
        {
            if (step * count > 50e3)
            {
                if (ht == ProjectUnits.Imperial)
                {
                    return SIX.O(5718);
                }
                return SIX.O(5709);
            }
            if (ht == ProjectUnits.Imperial)
            {
                return SIX.O(6459);
            }
            return SIX.O(6452);
        }

        /// <summary>
        /// Draws frequency-response data on log axes: column 0 of data holds frequency and column 3
        /// the value. With showModule, real, imaginary and magnitude are plotted on a log scale;
        /// with showPhase, the phase on a −180 to 180 axis. There is no try block here, so
        /// exceptions reach the caller; empty data throws at the first row lookup.
        /// </summary>
        public void O(Complex[,] data, Bitmap chart, Bitmap legend, PlotArea area, double scaleX, double scaleY, bool showModule, bool showPhase, double minValue)
        {
            double maxFrequency = 0;
            int lowerDiv = 0;
            int upperDiv = 0;
            int x1 = 0;
            int x2 = 0;
            double xAxis = 0, logFrequencyMin = 0, logValueMin = 0;
            string unitX = TU;
            string unitY = this.HU;
            double phaseMin = 0, phaseMax = 0, phaseStep = 0, xFactor = 0, yFactor = 0;
            double firstValue;
            double maxV = -1000000000, minV = 1000000000;
            double log1 = 0, log2 = 0;
            double phase1, phase2;

            Pen modulePen = new Pen(Color.Blue);
            Pen realPen = new Pen(Color.Green);
            Pen imagPen = new Pen(Color.Red);

            modulePen.DashStyle = DashStyle.Solid;

            SolidBrush brush = new SolidBrush(ha.NN[3]);

            Graphics chartGraphics = Graphics.FromImage(chart);
            Graphics legendGraphics = Graphics.FromImage(legend);

            BEX painter = new BEX(ha);

            brush.Color = ha.NN[3];

            chartGraphics.FillRectangle(brush, area.AN, area.AN, area.XN, area.NN);
            legendGraphics.FillRectangle(brush, 0, 0, legend.Width, legend.Height);

            // maxFrequency is the last row's frequency and firstValue the first row's magnitude,
            // but at least 1.
            maxFrequency = Math.Max(data[data.GetLength(0) - 1, 0].Magnitude, maxFrequency);
            firstValue = Math.Max(data[0, 3].Magnitude, 1.0);

            if (showModule)
            {
                for (int row = 0; row < data.GetLength(0); row++)
                {
                    // maxV is the largest magnitude, real or imaginary part over all rows; minV
                    // the smallest of those but never below minValue. If the range is empty or
                    // inverted, minV becomes a tenth of maxV: 50 and 50 give 5.
                    maxV = Math.Max(maxV, Math.Max(data[row, 3].Magnitude, Math.Max(data[row, 3].Real, data[row, 3].Imaginary)));
                    minV = Math.Max(Math.Min(minV, Math.Min(data[row, 3].Magnitude, Math.Min(data[row, 3].Real, data[row, 3].Imaginary))), minValue);
                }
                if (maxV - minV <= 0.0)
                {
                    minV = maxV / 10.0;
                }

                // XEX.AN lays out the log axes and returns the axis data, the log minima and the x
                // and y factors through refs.
                XEX.AN(maxFrequency, firstValue, maxV, minV, ref xAxis, ref logFrequencyMin, ref logValueMin, unitX, unitY, scaleX, scaleY, 3, 40, 40, ref xFactor, ref yFactor, ChartBase.hi, ChartBase.hd, null, area, chartGraphics, ha.NN, true, false, true);
            }

            // Phase uses a fixed −180 to 180 range with its own y factor over the chart height.
            if (showPhase)
            {
                unitY = SIX.O(8595);
                maxV = 180.0;
                minV = -180.0;

                BEX.O(maxV, minV, ref phaseMin, ref phaseMax, ref phaseStep);
                upperDiv = (int)Math.Round(maxV / phaseStep, 0);
                lowerDiv = (int)Math.Round(minV / phaseStep, 0);
                // yFactor = (height − 1)/360: a 361 px chart gives 1 px per degree.
                yFactor = (chart.Height - 1) / Math.Abs(maxV - minV);
                XEX.NN(maxFrequency, firstValue, upperDiv, lowerDiv, ref xAxis, ref logFrequencyMin, unitX, unitY, scaleX, scaleY, 3, 40, 40, ref xFactor, phaseStep, yFactor, ChartBase.hi, ChartBase.hi, null, area, chartGraphics, ha.NN, true, false, true);
            }

            for (int row = 0; row < data.GetLength(0) - 1; row++)
            {
                // The first row is pinned to x 0; later rows map (log10 frequency −
                // logFrequencyMin)·xFactor, so frequency 1000 with a log minimum of 1 and xFactor
                // 100 gives 200.
                if (row != 0)
                {
                    x1 = (int)Math.Round((Math.Log10(data[row, 0].Magnitude) - logFrequencyMin) * xFactor, 0);
                }
                else
                {
                    x1 = 0;
                }
                x2 = (int)Math.Round((Math.Log10(data[row + 1, 0].Magnitude) - logFrequencyMin) * xFactor, 0);

                if (showModule)
                {
                    // A log segment is drawn only when both its ends are at least 1e-8, so zero
                    // and negative parts leave gaps.
                    if (data[row, 3].Real >= 0.00000001)
                    {
                        if (data[row + 1, 3].Real >= 0.00000001)
                        {
                            log1 = Math.Log10(data[row, 3].Real);
                            log2 = Math.Log10(data[row + 1, 3].Real);
                            // y = height − (log10 value − logValueMin)·yFactor.
                            chartGraphics.DrawLine(realPen, x1, chart.Height - (int)Math.Round((log1 - logValueMin) * yFactor, 0), x2, chart.Height - (int)Math.Round((log2 - logValueMin) * yFactor, 0));
                        }
                    }

                    if (data[row, 3].Imaginary >= 0.00000001)
                    {
                        if (data[row + 1, 3].Imaginary >= 0.00000001)
                        {
                            log1 = Math.Log10(data[row, 3].Imaginary);
                            log2 = Math.Log10(data[row + 1, 3].Imaginary);
                            chartGraphics.DrawLine(imagPen, x1, chart.Height - (int)Math.Round((log1 - logValueMin) * yFactor, 0), x2, chart.Height - (int)Math.Round((log2 - logValueMin) * yFactor, 0));
                        }
                    }

                    if (data[row, 3].Magnitude >= 0.00000001)
                    {
                        if (data[row + 1, 3].Magnitude >= 0.00000001)
                        {
                            log1 = Math.Log10(data[row, 3].Magnitude);
                            log2 = Math.Log10(data[row + 1, 3].Magnitude);
                            chartGraphics.DrawLine(modulePen, x1, chart.Height - (int)Math.Round((log1 - logValueMin) * yFactor, 0), x2, chart.Height - (int)Math.Round((log2 - logValueMin) * yFactor, 0));
                        }
                    }
                }

                if (showPhase)
                {
                    phase1 = A.XL.O(data[row, 3].Phase);
                    // Phases are folded into −180 to 180: 270 becomes −90 and −200 becomes 160.
                    if (phase1 <= 360 && phase1 > 180)
                    {
                        phase1 -= 360;
                    }
                    if (phase1 >= -360 && phase1 < -180)
                    {
                        phase1 += 360;
                    }
                    phase2 = A.XL.O(data[row + 1, 3].Phase);
                    if (phase2 <= 360 && phase2 > 180)
                    {
                        phase2 -= 360;
                    }
                    if (phase2 >= -360 && phase2 < -180)
                    {
                        phase2 += 360;
                    }
                    // Phase uses modulePen and (phase − minV)·yFactor, with minV −180 putting −180
                    // at the bottom.
                    chartGraphics.DrawLine(modulePen, x1, chart.Height - (int)Math.Round((phase1 - minV) * yFactor, 0), x2, chart.Height - (int)Math.Round((phase2 - minV) * yFactor, 0));
                }
            }

            Pen pen = new Pen(Color.Black);

            // The border follows the bitmap edges, not the plot area.
            chartGraphics.DrawRectangle(pen, 0, 0, chart.Width - 1, chart.Height - 1);

            int textPos = 10;
            string valueUnit = this.HU;
            brush.Color = ha.NN[5];

            // Legend title with unitY, which holds the phase text when showPhase is set.
            painter.O(legendGraphics, ha.O.O(SIX.O(8606)), unitY, unitX, false, false, false, A.UF.MI, 1, ref textPos);
            textPos += 6;

            modulePen.Width = 2;
            pen.Width = 2;
            realPen.Width = 2;
            imagPen.Width = 2;

            pen.Color = ha.NN[17];
            legendGraphics.DrawLine(pen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);

            // First row: the modulus text with the value unit when showModule is set, otherwise
            // the phase text.
            if (showModule)
            {
                legendGraphics.DrawString(SIX.O(7753) + ha.O.O(SIX.O(8629)) + SIX.O(7756) + valueUnit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            }
            else
            {
                legendGraphics.DrawString(ha.O.O(SIX.O(7400)) + SIX.O(7994), hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            }

            // Real and imaginary rows appear only with showModule, using the same pens as their
            // curves.
            if (showModule)
            {
                textPos += 20;
                pen.Color = ha.NN[11];
                legendGraphics.DrawLine(realPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                legendGraphics.DrawString(ha.O.O(SIX.O(8629)) + SIX.O(7761) + valueUnit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);

                textPos += 20;
                pen.Color = ha.NN[14];
                legendGraphics.DrawLine(imagPen, ChartBase.gx, textPos + 10, ChartBase.gx + 30, textPos + 10);
                legendGraphics.DrawString(ha.O.O(SIX.O(8629)) + SIX.O(7770) + valueUnit, hb, brush, (float)ChartBase.gu, (float)textPos, ChartBase.hg);
            }

            textPos += 30;

            painter.O(legendGraphics, legend);
            XEX.O(legendGraphics, legend, ha);
        }
    }
}
