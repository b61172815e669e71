/*
 * Renders a soil chart into one bitmap and its legend into another. O first derives axis and
 * resistivity limits from the layer list, the measurements and an optional user model. It passes
 * those limits and three data series to XEX.O to draw the chart, then builds the legend from top
 * to bottom. The legend helpers share one y offset passed by ref; each draws at that offset and
 * moves it down by a fixed height, so the order of the calls is the legend's layout. Palette,
 * fonts, unit strings and labels all come from ChartBase members, and base.ha must be set before O
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public class SoilChart : ChartBase
    {
        public SoilChart(ChartSettings settings)
            : base(settings)
        {
        }

        /// <summary>
        /// Fills chart and legend in place. layers must be non-empty, because layers[0] is read
        /// before the try and an empty list throws to the caller. Failures inside the try, such as
        /// a null measures list in horizontal mode, are only logged.
        /// </summary>
        public void O(Bitmap chart, Bitmap legend, List<SoilLayer> layers, List<ResistivityMeasurement> measures, FRX userModel, XGSLabModule module, EnumSoilLayers soilLayers, PlotArea layout, double maxResistivity, double maxSpacing, bool horizontal, double axisValue1, double axisValue2, double axisValue3, double rmsError, double[] series1, double[] series2, double[] series3)
        {
            // Fails before any drawing when ha is unset, since the colours (the chart palette,
            // ha.NN) and layer mode are all read from it; this exception is thrown outside the try
            // and reaches the caller.
            if (base.ha == null)
            {
                throw new Exception(SIX.O(12897));
            }
            Color[] nNoOfLayers = base.ha.NN;
            double surfaceRho = layers[0].rhos;
            double surfaceThickness = layers[0].hs_m;
            // The surface thickness is kept in two scalings, ×1000 and ×12, and DrawSurfaceLayer
            // prints whichever matches the project units. For example, 0.5 becomes 500 or 6.
            double thicknessMetric = surfaceThickness * 1000.0;
            double thicknessImperial = surfaceThickness * 12.0;
            double userError = 0.0;
            if (userModel != null)
            {
                userError = userModel.NN;
            }
            // Flooring at 1 keeps the resistivity scale positive even when maxResistivity is 0 or
            // negative. minRho is later clamped against this value.
            double maxRho = Math.Max(1.0, maxResistivity);
            double maxAxis = maxSpacing;
            double minRho = 0.0;
            double layoutValue = this.O(layout, axisValue2, axisValue3);
            double minAxis;
            // Selects between the NF and XF unit strings. Every unit-dependent choice below
            // repeats this same test on base.ht.
            bool isMetric = base.ht == PRIROBEXLibrary.Enums.ProjectUnits.Metric;
            try
            {
                // A horizontal layout derives spacing bounds and a resistivity range. The vertical
                // branch sets only minAxis.
                if (horizontal)
                {
                    if (layers.Count == 1)
                    {
                        if (measures.Count > 0)
                        {
                            // Math.Pow(10, Math.Log10(x)) returns x up to rounding, so the axis
                            // runs from half the smallest spacing to twice the largest. Spacings
                            // of 2 to 50 give an axis of 1 to 100.
                            minAxis = 0.5 * Math.Pow(10, Math.Log10(measures.Min(m => m.C)));
                            maxAxis = 2.0 * Math.Pow(10, Math.Log10(measures.Max(m => m.C)));
                        }
                        else
                        {
                            minAxis = 0.1;
                            maxAxis = 10.0;
                        }
                    }
                    else if (measures.Count > 0)
                    {
                        // With two or more layers, the bounds also cover the first layer's z and
                        // the z of the layer before the last. The single-layer case is split off
                        // above so that this index, Count - 2, is never negative.
                        minAxis = 0.5 * Math.Pow(10, Math.Log10(Math.Min(layers.First().z, measures.Min(m => m.C))));
                        maxAxis = 2.0 * Math.Pow(10, Math.Log10(Math.Max(layers[layers.IndexOf(layers.Last()) - 1].z, measures.Max(m => m.C))));
                    }
                    else
                    {
                        minAxis = 0.5 * Math.Pow(10, Math.Log10(layers.First().z));
                        maxAxis = 2.0 * Math.Pow(10, Math.Log10(layers[layers.IndexOf(layers.Last()) - 1].z));
                    }
                    // Adds 20% headroom above the largest resistivity. Vertical charts skip this
                    // and keep maxRho as floored above.
                    maxRho = 1.2 * maxRho;
                    if (userModel != null)
                    {
                        if (measures.Count > 0 && userModel.ni.Count > 0)
                        {
                            // The lower bound is 0.6 times the smallest of measured RhoM, layer
                            // rho and user-model layer rho, floored at 1. A smallest value of 50
                            // gives 30, and a smallest value of 1.2 gives 1.
                            minRho = Math.Max(Math.Min(Math.Min(measures.Min(m => m.RhoM), layers.Min(l => l.rho)), userModel.ni.Min(l => l.rho)) * 0.6, 1.0);
                        }
                        else
                        {
                            if (measures.Count > 0)
                            {
                                minRho = Math.Max(Math.Min(measures.Min(m => m.RhoM), layers.Min(l => l.rho)) * 0.6, 1.0);
                            }
                            else
                            {
                                minRho = Math.Max(layers.Min(l => l.rho) * 0.6, 1.0);
                            }
                            // If minRho reaches or passes maxRho, it drops to a tenth of maxRho.
                            // Example: maxResistivity 20 gives maxRho 24, and a smallest rho of 50
                            // gives 30, so minRho becomes 2.4. The branch with both measurements
                            // and user-model layers has no such clamp.
                            if (minRho >= maxRho)
                            {
                                minRho = maxRho / 10.0;
                            }
                        }
                    }
                    else
                    {
                        if (measures.Count > 0)
                        {
                            minRho = Math.Max(Math.Min(measures.Min(m => m.RhoM), layers.Min(l => l.rho)) * 0.6, 1.0);
                        }
                        else
                        {
                            minRho = Math.Max(layers.Min(l => l.rho) * 0.6, 1.0);
                        }
                        if (minRho >= maxRho)
                        {
                            minRho = maxRho / 10.0;
                        }
                    }
                }
                else
                {
                    // Vertical charts start the axis at minus the surface thickness, keep maxAxis
                    // at maxSpacing and leave minRho at 0.
                    minAxis = (0.0 - surfaceThickness);
                }
                // Draws the chart itself into the chart bitmap, passing on the computed limits,
                // the three series and the layer palette unchanged.
                XEX.O(surfaceRho, surfaceThickness, maxRho, maxAxis, minAxis, minRho, axisValue2, axisValue3, axisValue1, series1, series2, series3, isMetric ? base.NF : base.XF, base.MU, horizontal, 50, 50, true, base.ha.SoilLayerType, ChartBase.hi, ChartBase.hd, nNoOfLayers, chart, layout, userModel, layers, measures);
                BEX bEX = new BEX(base.ha);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(legend);
                SolidBrush solidBrush = new SolidBrush(System.Drawing.Color.White);
                // The legend bitmap is cleared to white first, so repeated calls on the same
                // bitmap do not overlay earlier legends.
                graphics.FillRectangle(solidBrush, 0, 0, legend.Width, legend.Height);
                solidBrush.Color = base.ha.NN[5];
                // top is the running y position in pixels, shared by every legend helper below.
                // Each helper draws at the current value and advances it by its own height.
                int top = 10;
                bEX.O(graphics, base.ha.O.O(SIX.O(12948)), base.MU, isMetric ? base.NF : base.XF, false, false, false, horizontal ? A.UF.Horizontal : A.UF.Vertical, 1.0, ref top);
                bEX.XN(graphics, ref top);
                // The measured-data entry is omitted in the one-layer soil mode.
                if (base.ha.SoilLayerType != EnumSoilLayers.OneLayer)
                {
                    this.DrawMeasuredLegend(graphics, ref top);
                }
                this.DrawCurveLegend(graphics, ref top);
                // The user model's own layer table and its error are drawn only when it has
                // layers. The error is userModel.NN scaled by 100, so 0.0352 prints as 3.52.
                if (userModel != null && userModel.ni.Count > 0)
                {
                    this.DrawLayerTable(graphics, userModel.ni, base.SU, ref top);
                    top += 10;
                    this.DrawError(graphics, userError * 100.0, ref top);
                }
                top += 20;
                // The computed layer table is skipped when a user model with 9 or more layers is
                // present. With no user model it is always drawn.
                if (userModel != null)
                {
                    if (userModel.ni.Count < 9)
                    {
                        this.DrawLayerTable(graphics, layers, base.ZU, ref top);
                    }
                }
                else
                {
                    this.DrawLayerTable(graphics, layers, base.ZU, ref top);
                }
                // A NaN rmsError suppresses the error line. Otherwise the value is scaled by 100,
                // like the user error.
                if (!double.IsNaN(rmsError))
                {
                    top += 10;
                    this.DrawError(graphics, rmsError * 100.0, ref top);
                }
                top += 10;
                // The surface block needs both a positive resistivity and a positive thickness; a
                // zero in either hides it.
                if (surfaceRho > 0.0 && surfaceThickness > 0.0)
                {
                    this.DrawSurfaceLayer(graphics, surfaceRho, thicknessMetric, thicknessImperial, ref top);
                }
                bEX.O(graphics, legend);
                XEX.O(graphics, legend, base.ha);
            }
            catch (Exception ex)
            {
                // Any exception inside the try is logged with a prefix and swallowed. The caller
                // then gets a partly drawn chart or legend instead of an exception.
                A.VL.NN(SIX.O(12971) + ex.Message);
            }
        }

        /// <summary>
        /// Draws two red sample lines: a dashed one for GU and a solid 2 px one for OU. Each is 30
        /// px wide and sits 11 px below its label's top, and the whole block advances top by 60.
        /// </summary>
        private void DrawCurveLegend(Graphics graphics, ref int top)
        {
            SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            graphics.DrawString(base.GU, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            pen.Color = Color.Red;
            pen.DashStyle = DashStyle.Dash;
            graphics.DrawLine(pen, ChartBase.gx, top + 11, ChartBase.gx + 30, top + 11);
            top += 20;
            graphics.DrawString(base.OU, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            pen.Color = Color.Red;
            pen.DashStyle = DashStyle.Solid;
            pen.Width = 2f;
            graphics.DrawLine(pen, ChartBase.gx, top + 11, ChartBase.gx + 30, top + 11);
            top += 40;
        }

        /// <summary>
        /// Prints a heading, a resistivity row and a thickness row, choosing the ×1000 or ×12
        /// thickness to match the units. It advances top by 70.
        /// </summary>
        private void DrawSurfaceLayer(Graphics graphics, double rho, double thicknessMetric, double thicknessImperial, ref int top)
        {
            SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            bool isMetric = base.ht == PRIROBEXLibrary.Enums.ProjectUnits.Metric;
            graphics.DrawString(base.ha.O.O(SIX.O(12684)), base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            top += 20;
            graphics.DrawString(base.RR, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            graphics.DrawString(A.XL.O(rho, 4), base.hb, solidBrush, ChartBase.gw, top, ChartBase.hg);
            top += 20;
            string s;
            if (!isMetric)
            {
                // In imperial units, one token in the thickness label is replaced so the label
                // fits the ×12 value printed beside it.
                s = base.VR.Replace(SIX.O(12770), SIX.O(12779));
            }
            else
            {
                s = base.VR;
            }
            graphics.DrawString(s, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            if (isMetric)
            {
                graphics.DrawString(A.XL.O(thicknessMetric, 4), base.hb, solidBrush, ChartBase.gw, top, ChartBase.hg);
            }
            else
            {
                graphics.DrawString(A.XL.O(thicknessImperial, 4), base.hb, solidBrush, ChartBase.gw, top, ChartBase.hg);
            }
            top += 30;
        }

        /// <summary>
        /// Draws one label with a thin blue sample line and advances top by 20.
        /// </summary>
        private void DrawMeasuredLegend(Graphics graphics, ref int top)
        {
            SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            graphics.DrawString(base.PU, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            pen.Color = Color.Blue;
            graphics.DrawLine(pen, ChartBase.gx, top + 11, ChartBase.gx + 30, top + 11);
            top += 20;
        }

        /// <summary>
        /// Draws a title, two header rows and one row per layer, with rho at column gv and h at
        /// column gw. The total advance is 60 plus 20 per layer, so three layers move top by 120.
        /// </summary>
        private void DrawLayerTable(Graphics graphics, List<SoilLayer> layers, string title, ref int top)
        {
            SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            int offset = 20;
            int index = 1;
            bool isMetric = base.ht == PRIROBEXLibrary.Enums.ProjectUnits.Metric;
            string text = base.UR + SIX.O(6567) + base.NF;
            graphics.DrawString(title, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            top += 20;
            graphics.DrawString(base.ha.O.O(SIX.O(13018)), base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            graphics.DrawString(SIX.O(7753), base.hb, solidBrush, ChartBase.gv - offset, top, ChartBase.hg);
            graphics.DrawString(base.XR + SIX.O(6567) + base.NR + base.MU, base.hb, solidBrush, ChartBase.gv, top, ChartBase.hg);
            graphics.DrawString(SIX.O(7753), base.hb, solidBrush, ChartBase.gw - offset, top, ChartBase.hg);
            string s;
            if (!isMetric)
            {
                // In imperial units, one token is swapped in the unit text built from UR and NF.
                s = text.Replace(SIX.O(6452), SIX.O(6459));
            }
            else
            {
                s = text;
            }
            graphics.DrawString(s, base.hb, solidBrush, ChartBase.gw, top, ChartBase.hg);
            top += 20;
            graphics.DrawString(SIX.O(1578), base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            graphics.DrawString(base.DU, base.hc, solidBrush, ChartBase.gv, top - 3, ChartBase.hg);
            graphics.DrawString(SIX.O(7753), base.hb, solidBrush, ChartBase.gv - offset, top, ChartBase.hg);
            graphics.DrawString(base.DU, base.hc, solidBrush, ChartBase.gw, top - 3, ChartBase.hg);
            graphics.DrawString(SIX.O(7753), base.hb, solidBrush, ChartBase.gw - offset, top, ChartBase.hg);
            top += 20;
            // index counts from 1 for the printed row number. layers[index - 1] is the same entry
            // as item, because foreach visits the list in order.
            foreach (SoilLayer item in layers)
            {
                graphics.DrawString(index.ToString(), base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
                graphics.DrawString(SIX.O(7753), base.hb, solidBrush, ChartBase.gv - offset, top, ChartBase.hg);
                graphics.DrawString(A.XL.O(layers[index - 1].rho, 4), base.hb, solidBrush, ChartBase.gv, top, ChartBase.hg);
                graphics.DrawString(SIX.O(7753), base.hb, solidBrush, ChartBase.gw - offset, top, ChartBase.hg);
                // A layer with infinite h shows DU instead of a number, in font hc and raised 3
                // px, the same marker used in the header row.
                if (item.h == double.PositiveInfinity)
                {
                    graphics.DrawString(base.DU, base.hc, solidBrush, ChartBase.gw, top - 3, ChartBase.hg);
                }
                else
                {
                    graphics.DrawString(A.XL.O(layers[index - 1].h, 4), base.hb, solidBrush, ChartBase.gw, top, ChartBase.hg);
                }
                index++;
                top += 20;
            }
        }

        /// <summary>
        /// Prints label IR with the already scaled value at column gw and advances top by 20.
        /// </summary>
        private void DrawError(Graphics graphics, double error, ref int top)
        {
            SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            graphics.DrawString(base.IR, base.hb, solidBrush, ChartBase.gu, top, ChartBase.hg);
            graphics.DrawString(A.XL.O(error, 4), base.hb, solidBrush, ChartBase.gw, top, ChartBase.hg);
            top += 20;
        }
    }
}
