/*
 * Draws soil-resistivity charts and small marker shapes onto GDI+ surfaces, and builds 3D line
 * segments from angle and length fields. The main chart routine clears a plot area on a bitmap and
 * lays out axes either on log10 scales or on linear tick ranges. It then draws, in order, the
 * dashed layer profile of an optional model, the solid profile of the given curve, cross markers
 * for enabled measurements and, optionally, a sampled apparent-resistivity curve, and it frames
 * the area last. The circle and rectangle helpers fill shapes centred on a point, and the
 * dot-pattern methods place rings of dots by calling the single-ellipse AN overload. The two
 * geometry methods return JLX segments between LLX points built with cos/sin of angle fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using devDept.Geometry;
using PRIROBEXLibrary;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Paints text c at (a,b) over a translucent white box whose width is estimated from the
        /// string length as (c.Length+4)·font height·0.28, rounded. A 10-character string in a
        /// 20-pixel font gives 14·20·0.28 = 78.4, so the box is 78 pixels wide and 22 pixels tall
        /// (font height plus 2). The text is inset 2 pixels from the corner, and D and Value are
        /// not read.
        /// </summary>
        public static void O(int a, int b, string c, Graphics Canvas, PlotArea D, Font TextFont,double Value=0)
        {
            SolidBrush sb1 = new SolidBrush(Color.Black);
            // Alpha 100 of 255 keeps the white box partly transparent, so chart lines under a
            // label stay visible.
            SolidBrush sb2 = new SolidBrush(Color.FromArgb(100,255,255,255));
            Rectangle Rectangle = new Rectangle();

            Rectangle=new Rectangle(a,b, (int)Math.Round((c.Length+4)*TextFont.Height*0.28),TextFont.Height+2);
            Canvas.FillRectangle(sb2, Rectangle);
            Canvas.DrawString(c, TextFont, sb1, a+2, b+2);
        }

        /// <summary>
        /// Renders a chart with depth (or electrode spacing) on X and resistivity on Y into area on
        /// bitmap. Every y is computed as height minus a scaled value because screen y grows
        /// downward. In log mode, points map as (log10 v − offset)·logScale. In linear mode, they
        /// map as v·scale − offsetX, where offsetX is already in pixels.
        /// </summary>
        public static void O(double baseRho, double baseOffset, double maxRho, double maxDepth, double minDepth, double minRho, double referenceHeight, double referenceWidth, double modelStartDepth, double[] coefficientsA, double[] coefficientsB, double[] coefficientsC, string titleX, string titleY, bool logScale, int divisionsX, int divisionsY, bool drawModel, EnumSoilLayers soilLayers, Font titleFont, Font labelFont, Color[] colors, Bitmap bitmap, PlotArea area, FRX model, List<SoilLayer> ResistivityCurve, List<ResistivityMeasurement> measurements)
        {
            int top = area.O;
            int height = area.NN;
            int width = area.XN;
            int left = area.AN;
            int step = 0;

            double scaleX = 0, scaleY = 0, stepX = 0, stepY = 0;
            double rho = 0, nextRho = 0;
            double depth, depthStep;
            double modelRho = 0, nextModelRho = 0;

            if (model != null)
            {
                _ = model.NN;
            }

            double offsetY = 0, offsetX = 0, endX = 0;
            double logScaleX = 0, logScaleY = 0;

            // Both maxima are clamped to at least 1, so a zero or negative maximum still yields a
            // non-empty range and a finite log10.
            double upperRho = Math.Max(1, maxRho);
            double upperDepth = Math.Max(1, maxDepth);

            double markerScale = 1;
            double previousDepth = 0;

            double logRho, logNextRho, spacing, logDepth, logNextDepth;
            double rangeStartX = 0, rangeEndX = 0, rangeStartY = 0, rangeEndY = 0;

            List<double> rhoValues = new List<double>();
            List<double> thicknesses = new List<double>();
            List<SoilLayer> Resistivities = new List<SoilLayer>();

            Pen pen = new Pen(Color.Black);
            SolidBrush DefaultBrush = new SolidBrush(Color.Black);
            Graphics G1 = Graphics.FromImage(bitmap);

            // The 5-pixel cross arms scale with the smaller of the two size ratios. A 400×300 area
            // against an 800×600 reference gives min(300/600, 400/800) = 0.5, so the arms are 2.5
            // pixels.
            markerScale = Math.Min(area.NN / referenceHeight, area.XN / referenceWidth);

            DefaultBrush.Color = Color.White;

            // The plot rectangle is cleared to white first, so nothing already on the bitmap shows
            // through the curves.
            G1.FillRectangle(DefaultBrush, left, top, width, height);

            if (logScale)
            {
                // In log mode, the axis overload fills endX, offsetX, offsetY, logScaleX and
                // logScaleY through ref. Every log-mode point below is positioned from these
                // values.
                XEX.O(upperDepth, minDepth, upperRho, minRho, ref endX, ref offsetX, ref offsetY, titleX, titleY, referenceWidth, referenceHeight, 3, divisionsX, divisionsY, ref logScaleX, ref logScaleY, titleFont, labelFont, null, area, G1, colors, true, false, true);
            }
            else
            {
                // The depth range is passed with a false final flag and the resistivity range with
                // the default. Each call returns a rounded start, end and step through ref.
                BEX.O(minDepth, upperDepth, ref rangeStartX, ref rangeEndX, ref stepX, false);
                BEX.O(minRho, upperRho, ref rangeStartY, ref rangeEndY, ref stepY);

                int firstTickX;
                // With minDepth 0 the first X tick is 0. Otherwise it is rangeStartX/stepX
                // truncated, so rangeStartX 20 with stepX 5 gives tick 4.
                if (minDepth == 0)
                {
                    firstTickX = 0;
                }
                else
                {
                    firstTickX = (int)(rangeStartX / stepX);
                }

                int lastTickX = (int)(rangeEndX / stepX);
                int firstTickY = 0;
                // Y ticks always start at 0, and lastTickY is at least 1. For example, rangeEndY
                // 0.4 with stepY 1 still gives one tick.
                int lastTickY = Math.Max(1, (int)(rangeEndY / stepY));

                // scaleX and scaleY come back through ref and convert data units to pixels in
                // every linear-mode draw below.
                BEX.AN(lastTickX, firstTickX, lastTickY, firstTickY, ref scaleX, ref scaleY, stepX, stepY, top, height, width, left);

                // offsetY is always 0 here because firstTickY is 0. offsetX is the pixel position
                // of the first depth tick and is subtracted from every x. endX is the pixel x of
                // the last tick and serves as the right end of the final layer.
                offsetY = firstTickY * stepY * scaleY;
                offsetX = firstTickX * stepX * scaleX;
                endX = lastTickX * stepX * scaleX;

                XEX.O(lastTickX, firstTickX, lastTickY, firstTickY, scaleX, scaleY, stepX, stepY, titleX, titleY, referenceWidth, referenceHeight, 3, divisionsX, divisionsY, titleFont, null, area, G1, colors, false, false, true, 0);
            }

            // The model's layer profile is drawn thin, red and dashed, so the solid curve drawn
            // later can be told apart from it.
            pen.Color = Color.Red;
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1;

            // A log axis starts at minDepth because log10(0) is negative infinity. A linear axis
            // starts at 0.
            if (logScale)
            {
                previousDepth = minDepth;
            }
            else
            {
                previousDepth = 0;
            }

            // Model layers feed the computed curve only when the model has exactly as many layers
            // as ResistivityCurve. Otherwise, and whenever model is null, the curve's own layers
            // are used.
            if (model != null)
            {
                if (model.ni.Count != ResistivityCurve.Count)
                {
                    Resistivities = ResistivityCurve;
                }
                else
                {
                    Resistivities = model.ni;
                }
            }
            else { Resistivities = ResistivityCurve; }

            if (model != null)
            {
                // Each layer draws a step: a horizontal run at its rho from previousDepth to its
                // bottom depth z, then a vertical line to the next layer's rho. A layer whose z is
                // positive infinity is drawn flat to the right edge (width in log mode, endX in
                // linear mode). Every earlier layer needs a finite z, because index i+1 is read
                // for it.
                foreach (SoilLayer layer in model.ni)
                {
                    // IndexOf returns the first matching position. The index is right only if no
                    // earlier element of the list equals this layer.
                    int i = model.ni.IndexOf(layer);

                    if (logScale)
                    {
                        rho = layer.rho;
                        logRho = Math.Log10(rho);
                        // previousDepth must be positive here. A zero minDepth would give negative
                        // infinity and an invalid pixel coordinate.
                        logDepth = Math.Log10(previousDepth);
                        if (layer.z != double.PositiveInfinity)
                        {
                            logNextDepth = Math.Log10(layer.z);
                            logNextRho = Math.Log10(model.ni[i + 1].rho);

                            // For example, with offsetX −1 and logScaleX 100, a depth of 10 maps
                            // to (1 − (−1))·100 = 200 pixels.
                            G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0));
                            G1.DrawLine(pen, (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logNextRho - offsetY) * logScaleY, 0));

                            previousDepth = layer.z;
                        }
                        else
                        {
                            G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                width, height - (int)Math.Round((logRho - offsetY) * logScaleY, 0));
                        }
                    }
                    else if (layer.z != double.PositiveInfinity)
                    {
                        // For example, with scaleX 4 and offsetX 80, z = 50 maps to 4·50 − 80 =
                        // 120 pixels.
                        G1.DrawLine(pen, (int)Math.Round(previousDepth * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0),
                            (int)Math.Round(layer.z * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0));
                        G1.DrawLine(pen, (int)Math.Round(layer.z * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0),
                            (int)Math.Round(layer.z * scaleX - offsetX, 0), height - (int)Math.Round(model.ni[i + 1].rho * scaleY, 0));

                        previousDepth = layer.z;
                    }
                    else
                    {
                        G1.DrawLine(pen, (int)Math.Round(previousDepth * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0),
                            (int)Math.Round(endX, 0), height - (int)Math.Round(layer.rho * scaleY, 0));
                    }
                }
            }

            if (!logScale)
            {
                // These three lines draw a solid red bracket. One vertical line runs at x =
                // −baseOffset·scaleX − offsetX from baseRho down to the bottom. A horizontal line
                // runs at baseRho from the axis start to that line. Another vertical line runs at
                // the axis start from baseRho to the first curve layer's rho, which is why the
                // list must not be empty.
                if (ResistivityCurve.Count > 0)
                {
                    pen.DashStyle = DashStyle.Solid;
                    G1.DrawLine(pen, (int)Math.Round(-baseOffset * scaleX - offsetX, 0), height - (int)Math.Round(baseRho * scaleY, 0),
                        (int)Math.Round(-baseOffset * scaleX - offsetX, 0), height);
                    G1.DrawLine(pen, 0 - (int)Math.Round(offsetX, 0), height - (int)Math.Round(baseRho * scaleY, 0),
                        (int)Math.Round(-baseOffset * scaleX - offsetX, 0), height - (int)Math.Round(baseRho * scaleY, 0));
                    G1.DrawLine(pen, 0 - (int)Math.Round(offsetX, 0), height - (int)Math.Round(baseRho * scaleY, 0),
                        0 - (int)Math.Round(offsetX, 0), height - (int)Math.Round(ResistivityCurve[0].rho * scaleY, 0));
                }
            }

            // The curve reuses the red pen at width 2 and solid style, so it stands out over the
            // dashed model profile.
            pen.DashStyle = DashStyle.Solid;
            pen.Width = 2;

            if (logScale)
            {
                previousDepth = minDepth;
            }
            else
            {
                previousDepth = 0;
            }

            // Uses the same step drawing and finite-z rule as the model profile, applied to
            // ResistivityCurve.
            foreach (SoilLayer layer in ResistivityCurve)
            {
                int i = ResistivityCurve.IndexOf(layer);

                if (logScale)
                {
                    rho = layer.rho;
                    logRho = Math.Log10(rho);
                    logDepth = Math.Log10(previousDepth);

                    if (layer.z != double.PositiveInfinity)
                    {
                        logNextDepth = Math.Log10(layer.z);
                        logNextRho = Math.Log10(ResistivityCurve[i + 1].rho);

                        G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                            (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0));
                        G1.DrawLine(pen, (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                            (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logNextRho - offsetY) * logScaleY, 0));

                        previousDepth = layer.z;
                    }
                    else
                    {
                        G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                            width, height - (int)Math.Round((logRho - offsetY) * logScaleY, 0));
                    }
                }
                else if (layer.z != double.PositiveInfinity)
                {
                    G1.DrawLine(pen, (int)Math.Round(previousDepth * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0),
                        (int)Math.Round(layer.z * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0));
                    G1.DrawLine(pen, (int)Math.Round(layer.z * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0),
                        (int)Math.Round(layer.z * scaleX - offsetX, 0), height - (int)Math.Round(ResistivityCurve[i + 1].rho * scaleY, 0));

                    previousDepth = layer.z;
                }
                else
                {
                    G1.DrawLine(pen, (int)Math.Round(previousDepth * scaleX - offsetX, 0), height - (int)Math.Round(layer.rho * scaleY, 0),
                        (int)Math.Round(endX, 0), height - (int)Math.Round(layer.rho * scaleY, 0));
                }
            }

            if (measurements != null)
            {
                // A null or empty measurement list draws no markers.
                if (measurements.Count > 0)
                {
                    foreach (ResistivityMeasurement measurement in measurements)
                    {
                        if (!logScale)
                        {
                            if (measurement.Enabled)
                            {
                                // A cross of four arms, each 5·markerScale long, is centred at
                                // (C·scaleX − offsetX, height − RhoM·scaleY). Disabled
                                // measurements are skipped.
                                spacing = measurement.C;
                                rho = measurement.RhoM * scaleY;
                                // The pen stays black after this, and the model curve resets the
                                // colour to blue before drawing.
                                pen.Color = Color.Black;

                                G1.DrawLine(pen, (int)Math.Round(spacing * scaleX - offsetX, 0), height - (int)Math.Round(rho, 0),
                                    (int)Math.Round(spacing * scaleX - offsetX + 5 * markerScale, 0), height - (int)Math.Round(rho, 0));
                                G1.DrawLine(pen, (int)Math.Round(spacing * scaleX - offsetX, 0), height - (int)Math.Round(rho, 0),
                                    (int)Math.Round(spacing * scaleX - offsetX, 0), height - (int)Math.Round(rho + 5 * markerScale, 0));
                                G1.DrawLine(pen, (int)Math.Round(spacing * scaleX - offsetX, 0), height - (int)Math.Round(rho, 0),
                                    (int)Math.Round(spacing * scaleX - offsetX - 5 * markerScale, 0), height - (int)Math.Round(rho, 0));
                                G1.DrawLine(pen, (int)Math.Round(spacing * scaleX - offsetX, 0), height - (int)Math.Round(rho, 0),
                                    (int)Math.Round(spacing * scaleX - offsetX, 0), height - (int)Math.Round(rho - 5 * markerScale, 0));
                            }
                        }
                        else if (measurement.Enabled)
                        {
                            logDepth = Math.Log10(measurement.C);
                            rho = measurement.RhoM;
                            // The negated comparison also catches NaN. Any reading below 1e-8, or
                            // NaN, ends the whole loop, so measurements after it are not drawn.
                            if (!(rho >= 0.00000001))
                            {
                                break;
                            }
                            logRho = Math.Log10(rho);
                            pen.Color = Color.Black;

                            G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                (int)Math.Round((logDepth - offsetX) * logScaleX + 5 * markerScale, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0));
                            G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY + 5 * markerScale, 0));
                            G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                (int)Math.Round((logDepth - offsetX) * logScaleX - 5 * markerScale, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0));
                            G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY, 0),
                                (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((logRho - offsetY) * logScaleY - 5 * markerScale, 0));

                            if (Math.Log10(logDepth) > endX)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            if (drawModel)
            {
                pen.Color = Color.Blue;
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                step = 0;
                if (!logScale)
                {
                    // A linear curve starts at the axis start, or at 0 if minDepth is negative.
                    depth = Math.Max(minDepth, 0);
                }
                else
                {
                    // The log range is rebuilt from the axis values, so offsetX −1 and endX 3 give
                    // a sampled span of 0.1 to 1000.
                    upperDepth = Math.Pow(10, endX);
                    minDepth = Math.Pow(10, offsetX);
                    depth = minDepth;
                }

                depthStep = 0;
                // The computed model curve is skipped for eDadosGeolbicos and when there are no layers.
                if (soilLayers != EnumSoilLayers.eDadosGeolbicos && Resistivities.Count > 0)
                {
                    // Every layer adds its rho, and every layer but the last adds its thickness h.
                    // Three layers therefore give 3 rho values and 2 thicknesses.
                    for (int i = 0; i < Resistivities.Count; i++)
                    {
                        rhoValues.Add(Resistivities[i].rho);

                        if (i < Resistivities.Count - 1)
                        {
                            thicknesses.Add(Resistivities[i].h);
                        }
                    }

                    // Log sampling starts at minDepth with a zero step, then grows depth by 10%
                    // per pass: 0.1, 0.11, 0.121, and so on. Linear sampling with minDepth 0 and
                    // upperDepth 100 visits 0, 0.5, 1, … up to 100, drawing 201 segments. At 100
                    // the loop stops because depth is no longer below upperDepth.
                    do
                    {
                        if (logScale)
                        {
                            depth = depth + depthStep;
                            depthStep = 0.1 * depth;
                        }
                        else
                        {
                            depth = step * upperDepth / 200 + Math.Max(minDepth, 0);
                            depthStep = (upperDepth - Math.Max(minDepth, 0)) / 200;
                        }

                        // Depths at or above modelStartDepth are not computed. They take the first
                        // layer's resistivity, so the curve is flat there.
                        if (depth > modelStartDepth)
                        {
                            // LayeredSoilModel.ApparentResistivity is only called when every resistivity is positive. Otherwise
                            // the previous modelRho and nextModelRho values are drawn again.
                            if (rhoValues.Min() > 0)
                            {
                                modelRho = LayeredSoilModel.ApparentResistivity(depth, depth, rhoValues, thicknesses, coefficientsA, coefficientsB, coefficientsC);
                            }
                        }
                        else
                        {
                            modelRho = Resistivities[0].rho;
                        }

                        rho = modelRho;

                        // Each segment joins the value at depth to the value one step further
                        // down. The next pass recomputes both ends.
                        if (rhoValues.Min() > 0)
                        {
                            nextModelRho = LayeredSoilModel.ApparentResistivity(depth + depthStep, depth + depthStep, rhoValues, thicknesses, coefficientsA, coefficientsB, coefficientsC);
                        }

                        nextRho = nextModelRho;

                        if (logScale)
                        {
                            // In log mode, a segment whose start value is below 1e-8 is skipped,
                            // since its logarithm cannot be placed on the axis.
                            if (rho >= 0.00000001)
                            {
                                rho = Math.Log10(rho);
                                nextRho = Math.Log10(nextRho);
                                logDepth = Math.Log10(depth);
                                logNextDepth = Math.Log10(depth + depthStep);
                                G1.DrawLine(pen, (int)Math.Round((logDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((rho - offsetY) * logScaleY, 0),
                                    (int)Math.Round((logNextDepth - offsetX) * logScaleX, 0), height - (int)Math.Round((nextRho - offsetY) * logScaleY, 0));
                            }
                        }
                        else
                        {
                            // offsetY is 0 in linear mode, so subtracting it leaves rho unchanged.
                            G1.DrawLine(pen, (int)Math.Round(depth * scaleX - offsetX, 0), height - (int)Math.Round((rho - offsetY) * scaleY, 0),
                                (int)Math.Round((depth + depthStep) * scaleX - offsetX, 0), height - (int)Math.Round((nextRho - offsetY) * scaleY, 0));
                        }

                        step++;

                    } while (depth < upperDepth);
                }
            }

            pen.Width = 1;
            pen.Color = Color.Black;
            // The frame is drawn last so it lies over any curve that reaches the plot border.
            G1.DrawRectangle(pen, left, top, width, height);
        }

        /// <summary>
        /// Fills a circle of diameter 10·HRVRD centred at the rounded point. With HRVRD 1.5 and WC
        /// 100, the left edge is Math.Round(92.5), which is 92 under .NET's default
        /// round-half-to-even.
        /// </summary>
        public static void O(double WC, double HR, Brush Lapis, Graphics g, double HRVRD)
        {
            g.FillEllipse(Lapis, (int)Math.Round((Math.Round(WC, 0) - 5 * HRVRD), 0),
                (int)Math.Round((Math.Round(HR, 0) - 5 * HRVRD), 0), (int)Math.Round(10 * HRVRD, 0), (int)Math.Round(10 * HRVRD, 0));
        }

        /// <summary>
        /// Draws a dot of radius H = HRVRD/9 at the centre, plus rings at radius 2H, 4H, 6H and 8H
        /// holding 6, 12, 18 and 24 dots of radius H. The first ring uses Lapis and the outer three
        /// use Biii. The outermost dots reach 8H + H = HRVRD, so HRVRD 18 gives H = 2 and a pattern
        /// 18 pixels in radius.
        /// </summary>
        public static void O(double WC, double HR,Brush Lapis, Brush Biii, Graphics g, double HRVRD)
        {
            double H = HRVRD/9;
            g.FillEllipse(Lapis, (int)Math.Round((WC - H), 0), (int)Math.Round((HR - H), 0), (int)Math.Round(2 * H, 0), (int)Math.Round(2 * H, 0));
            double CircleAreas = 60;
            int i = 0;
            for (i = 0; i < 6; i++)
            {
                // Offsets are rounded to whole pixels before being added to the centre. Sine is
                // subtracted because screen y grows downward.
                double X = WC + (int)Math.Round((2 * H) * Math.Cos(XL.AN(CircleAreas * i)), 0);
                double Y = HR - (int)Math.Round((2 * H) * Math.Sin(XL.AN(CircleAreas * i)), 0);
                AN(X, Y, Lapis, g, H);
            }

            CircleAreas = 30;
            for (i = 0; i < 12; i++)
            {
                double X = WC + (int)Math.Round((4 * H) * Math.Cos(XL.AN(CircleAreas * i)), 0);
                double Y = HR - (int)Math.Round((4 * H) * Math.Sin(XL.AN(CircleAreas * i)), 0);
                AN(X, Y, Biii, g, H);
            }

            CircleAreas = 20;
            for (i = 0; i < 18; i++)
            {
                double X = WC + (int)Math.Round((6 * H) * Math.Cos(XL.AN(CircleAreas * i)), 0);
                double Y = HR - (int)Math.Round((6 * H) * Math.Sin(XL.AN(CircleAreas * i)), 0);
                AN(X, Y, Biii, g, H);
            }

            CircleAreas = 15;
            for (i = 0; i < 24; i++)
            {
                double X = WC + (int)Math.Round((8 * H) * Math.Cos(XL.AN(CircleAreas * i)), 0);
                double Y = HR - (int)Math.Round((8 * H) * Math.Sin(XL.AN(CircleAreas * i)), 0);
                AN(X, Y, Biii, g, H);
            }
        }

        /// <summary>
        /// Picks a ring spacing i, starting at 7, as the first value where j % i is at least 2,
        /// capped at 99. For j = 40, 40 % 7 = 5, so i = 7 and Rings = round(40/7) = 6. For j = 14,
        /// 14 % 7 = 0 and 14 % 8 = 6, so i = 8 and Rings = 2. For j = 0, no i qualifies, giving i =
        /// 99 and one ring.
        /// </summary>
        public static void O(double WC, double HR, Brush NewBrush, Graphics g, int Num, int From)
        {
            int j = Num - From;
            int i = 7;
            int ix=0;
            do
            {
                int a2 = j % i;
                i++;
                if (a2 >= 2)
                {
                    break;
                }
            }
            while (i < 100) ;

            // The loop increments i once past the value it tested, so i is stepped back here.
            i--;
            int Rings = (int)(Math.Max(1, Math.Round((double)j / i, 0)));

            for (int ii = 0;ii<Rings;ii++)
            {
                // Ring ii sits at radius i·(ii + 0.5) + From. Its dot count is the circumference
                // divided by i, truncated, so neighbouring dots are about i pixels apart. With i =
                // 7 and From 0, ring 0 has radius 3.5 and trunc(3.14) = 3 dots.
                double a1 = i * (ii + 0.5) + From;
                ix = (int)Math.Truncate(2* Math.PI * a1 / i);

                double r = 360.0 / ix;
                for (int ia = 0;ia<ix;ia++)
                {
                    double X = WC + (int)Math.Round((a1) * Math.Cos(XL.AN(r * ia)), 0);
                    double Y = HR - (int)Math.Round((a1) * Math.Sin(XL.AN(r * ia)), 0);

                    // The radius uses integer division, so j = 40 with 6 rings gives 20/6 = 3.
                    // Radii below 3 are raised to 3.
                    AN(X, Y, NewBrush, g, Math.Max(3, (Num-From)/2 / Rings));
                }
            }
        }

        /// <summary>
        /// Fills a circle of radius Hz centred on (WC, HR), with both the corner and the diameter
        /// rounded to whole pixels.
        /// </summary>
        public static void AN(double WC, double HR, Brush blue, Graphics g, double Hz)
        {
            g.FillEllipse(blue, (int)Math.Round((WC - Hz), 0), (int)Math.Round((HR - Hz), 0),
                (int)Math.Round(2 * Hz, 0), (int)Math.Round(2 * Hz, 0));
        }

        /// <summary>
        /// Fills a Blue circle of radius Hz, then a white circle of radius Hz1 over it. When Hz1 is
        /// smaller than Hz, a ring Hz − Hz1 thick remains.
        /// </summary>
        public static void AN(double WC, double HR, Brush Blue, Graphics g, double Hz, double Hz1)
        {
            SolidBrush Wh = new SolidBrush(Color.White);
            g.FillEllipse(Blue, (int)Math.Round((WC - Hz), 0), (int)Math.Round((HR - Hz), 0), (int)Math.Round(2 * Hz, 0),
                (int)Math.Round(2 * Hz, 0));
            g.FillEllipse(Wh, (int)Math.Round((WC - Hz1), 0), (int)Math.Round((HR - Hz1), 0), (int)Math.Round(2 * Hz1, 0),
                (int)Math.Round(2 * Hz1, 0));
        }

        /// <summary>
        /// Fills an HRVD × HRVRD Blue rectangle centred on the point, then a white rectangle inset
        /// by HRVRD1 on every side. A 20 × 10 rectangle with inset 2 leaves a 16 × 6 white interior
        /// inside a 2-pixel border.
        /// </summary>
        public static void NN(double WC, double HR, Brush Blue, Graphics g, double HRVD, double HRVRD, double HRVRD1)
        {
            SolidBrush Wh = new SolidBrush(Color.White);
            double Wid;
            double Hi;
            Wid = HRVD - 2 * HRVRD1;
            Hi = HRVRD - 2 * HRVRD1;

            float WidF;
            float HiF;

            WidF = (float)(WC - 0.5 * HRVD);
            HiF = (float)(HR - 0.5 * HRVRD);
            g.FillRectangle(Blue, WidF, HiF, (float)(HRVD), (float)(HRVRD));
            WidF = (float)(WC - 0.5 * Wid);
            HiF = (float)(HR - 0.5 * Hi);
            g.FillRectangle(Wh, WidF, HiF, (float)(Wid), (float)(Hi));
        }

        /// <summary>
        /// Fills an HRVD × HRVRD rectangle centred on (WC, HR), using float coordinates with no
        /// rounding.
        /// </summary>
        public static void NN(double WC, double HR, Brush Blue, Graphics g, double HRVD, double HRVRD)
        {
            float WidF;
            float HiF;

            WidF = (float)(WC - 0.5 * HRVD);
            HiF = (float)(HR - 0.5 * HRVRD);
            g.FillRectangle(Blue, WidF, HiF, (float)(HRVD), (float)(HRVRD));
        }

        /// <summary>
        /// Builds four edges of a rectangle in 3D. Corner 1 is (O, AN, NN). Corner 2 adds UN along
        /// (cos EN·cos CN, sin EN·cos CN, −sin CN). Corner 3 adds RN horizontally at angle EN +
        /// π/2. Corner 4 combines both offsets. The two offset directions have a zero dot product,
        /// so the sides are perpendicular. With EN = CN = 0, UN 3 and RN 2 from the origin, the
        /// corners are (3,0,0), (0,2,0) and (3,2,0).
        /// </summary>
        public static List<JLX> O(TCX D1)
        {
            List<JLX> MyPoints12 = new List<JLX>();

            double X1, Y1, Z1, X2, Y2, Z2, X3, Y3, Z3, X4, Y4, Z4;

            X1= D1.O;
            Y1= D1.AN;
            Z1= D1.NN;

            X2 =D1.O + D1.UN * Math.Cos(D1.EN) * Math.Cos(D1.CN);
            Y2= D1.AN +D1.UN * Math.Sin(D1.EN) * Math.Cos(D1.CN);
            Z2= D1.NN -D1.UN * Math.Sin(D1.CN);

            X3= D1.O + D1.RN * Math.Cos(D1.EN + Math.PI / 2) ;
            Y3= D1.AN + D1.RN * Math.Sin(D1.EN + Math.PI / 2);
            Z3= D1.NN;

            X4 = D1.O + D1.RN * Math.Cos(D1.EN + Math.PI / 2) + D1.UN * Math.Cos(D1.EN) * Math.Cos(D1.CN);
            Y4 = D1.AN + D1.RN * Math.Sin(D1.EN + Math.PI / 2) + D1.UN * Math.Sin(D1.EN) * Math.Cos(D1.CN);
            Z4 = D1.NN - D1.UN * Math.Sin(D1.CN);

            LLX Mnb = new LLX(X1, Y1, Z1), Bourni = new LLX(X2, Y2, Z2), Jut = new LLX(X3, Y3, Z3), Xny = new LLX(X4, Y4, Z4);

            // Edges are added in the order 1–2, 1–3, 3–4, 2–4, each passing its side length, so
            // opposite sides carry equal lengths.
            MyPoints12.Add(new JLX(Mnb, Bourni, D1.UN, 0, "", "", 0, 0, 0, 0, 0, false, false, false, false));
            MyPoints12.Add(new JLX(Mnb, Jut, D1.RN, 0, "", "", 0, 0, 0, 0, 0, false, false, false, false));
            MyPoints12.Add(new JLX(Jut, Xny, D1.UN, 0, "", "", 0, 0, 0, 0, 0, false, false, false, false));
            MyPoints12.Add(new JLX(Bourni, Xny, D1.RN, 0, "", "", 0, 0, 0, 0, 0, false, false, false, false));

            return MyPoints12;
        }

        /// <summary>
        /// Segment from (X,AN,NN) of length JN along heading XN with downward tilt FN. Z decreases
        /// for a positive tilt.
        /// </summary>
        public static JLX O(WUX D)
        {
            double X1, Y1, Z1, X2, Y2, Z2;
            X1 = D.X;
            Y1 = D.AN;
            Z1 = D.NN;

            // For example, JN 10, XN 0 and FN π/6 give X2 = X + 8.66, an unchanged Y and Z2 = NN −
            // 5.
            X2 = D.X + D.JN * Math.Cos(D.XN) * Math.Cos(D.FN);
            Y2 = D.AN + D.JN * Math.Sin(D.XN) * Math.Cos(D.FN);
            Z2 = D.NN - D.JN * Math.Sin(D.FN);

            LLX D1 = new LLX(X1, Y1, Z1),  L = new LLX(X2, Y2, Z2);

            // The third JLX argument is 0 here, whereas the rectangle edges pass their side
            // lengths.
            return new JLX(D1, L, 0, 0, "", "", 0, 0, 0, 0, 0, false, false, false, false);
        }
    }
}
