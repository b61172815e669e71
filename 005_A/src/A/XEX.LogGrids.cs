/*
 * Draws chart grids onto a Graphics surface and tests whether points or segments lie outside a
 * visible region. The public drawing methods cover four layouts: linear on both axes, logarithmic
 * on both axes (padded or snapped to whole decades), and the two semilog mixes. Each one first
 * computes the axis logarithms and scales. It then makes four passes over decades or steps: grid
 * lines, then tick labels, with the X axis before the Y axis in each pass. Last it draws the axis
 * titles and, when a note font is given, an origin line and a note. Vertical positions are
 * measured up from area.NN, and horizontal positions from zero toward area.XN. Every method
 * catches its own exceptions and logs them through VL, so a failure stops only the rest of that
 * method's drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoZa.Classes.Graphic;

namespace A
{
    /// <summary>
    /// Utilidades para dibujo y métricas gráficas (reglas, visibilidad, etc.).
    /// </summary>
    public static partial class XEX
    {
        #region Private helpers (log y texto)

        /// <summary>
        /// Dibuja los valores de las reglas logarítmicas del eje horizontal, centrados
        /// horizontalmente sobre la posición de cada regla.
        /// </summary>
        private static void O(  int cycle, double logMin, int decimals, double scale, int margin, bool atTop, double offset, double referenceSize, bool showIntermediate,
                                bool narrowRange, Font font, PlotArea area, Graphics graphics, System.Drawing.Color[] palette)
        {
            // Labels one decade of the horizontal log axis. Callers loop over cycle and pass
            // narrowRange as true when the axis spans under 1.3 decades. palette needs at least
            // six entries; a shorter array throws here and the exception is logged.
            try
            {
                StringFormat format = new StringFormat();

                // With Center alignment, the x passed to DrawString becomes the middle of the
                // text, so each label sits centered on its grid line.
                format.Alignment = StringAlignment.Center;

                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                // The decade's pixel x from the left edge. For example, cycle 2, logMin 0.5 and
                // scale 100 give round(1.5*100) = 150.
                int position = (int)System.Math.Round((cycle - logMin) * scale, 0);
                int subPosition;
                string label;

                if (showIntermediate)
                {
                    // cycleOffset -1 and 0 label the factors 2 to 9 of the previous decade and of
                    // this decade, which covers both sides of the decade line.
                    for (int cycleOffset = -1; cycleOffset < 1; cycleOffset++)
                    {
                        for (int factor = 2; factor < 10; factor++)
                        {
                            // For example, cycle 2, offset -1, factor 2, logMin 0.5 and scale 100
                            // give (1 + 0.301 - 0.5)*100 = 80.1, which rounds to 80.
                            subPosition = (int)System.Math.Round((cycle + cycleOffset + System.Math.Log10(factor) - logMin) * scale, 0);

                            // A subdivision label is drawn only inside a keep-out band of
                            // margin+30 pixels from each side, and only when narrowRange is set.
                            // On wide axes only the decade labels appear.
                            if (subPosition > (margin + 30) && subPosition < area.XN - (margin + 30) && narrowRange)
                            {
                                // The label value is factor*10^(cycle+offset). In the example
                                // above that is 2*10 = 20, formatted with the given decimals by
                                // XL.AN.
                                label = XL.AN<double>(factor * System.Math.Pow(10, cycle + cycleOffset), decimals);

                                if (atTop)
                                {
                                    // offset is font.Size/referenceHeight from the callers, so the
                                    // top row sits at font.Size*NN/referenceHeight pixels down.
                                    graphics.DrawString(label, font, brush, subPosition, (float)System.Math.Round(offset * area.NN, 0), format);
                                }
                                else
                                {
                                    // This simplifies to NN - 2.5*referenceSize*offset. With
                                    // offset = font.Size/referenceSize, that is NN -
                                    // 2.5*font.Size; for example, 400 - 25 = 375 for a 10-point
                                    // font.
                                    graphics.DrawString(label, font, brush, subPosition, (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceSize / area.NN) * offset), 0), format);
                                }
                            }
                        }
                    }
                }

                // The decade value itself only has to clear the margin band; narrowRange plays no
                // part here.
                if (position > (margin + 30) && position < area.XN - (margin + 30))
                {
                    label = XL.AN<double>(System.Math.Pow(10, cycle), decimals);

                    if (atTop)
                    {
                        graphics.DrawString(label, font, brush, position, (float)System.Math.Round(offset * area.NN, 0), format);
                    }
                    else
                    {
                        graphics.DrawString(label, font, brush, position, (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceSize / area.NN) * offset), 0), format);
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5588), ex);
            }
        }
        /// <summary>
        /// Draws the value label of one step of a linear vertical axis. Only every tenth step gets
        /// text, and positions use the same formula as the line drawer below so labels align with
        /// their lines.
        /// </summary>
        private static void AN(  int step, int minStep, int decimals, double stepValue, double scale, int margin, bool atStart, double offset, double referenceSize,
                                 Font font, PlotArea area, Graphics graphics, System.Drawing.Color[] palette, int shift = 0)
        { 
            try
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                // shift moves the label up. For example, NN 400, step 20, minStep 0, stepValue
                // 0.5, scale 20 and shift 0 give 400 - 200 = 200.
                int position = area.NN - (int)System.Math.Round((step - minStep) * stepValue * scale, 0) - shift;

                // IEEERemainder(step,10) is zero only for multiples of 10, including negative ones
                // such as -20, so labels appear every tenth step.
                if (System.Math.IEEERemainder(step, 10) == 0)
                {
                    // Adding shift back tests the unshifted position. The band is margin+35 from
                    // the top and margin+10 from the bottom.
                    if (position + shift > margin + 35 && position + shift < area.NN - (margin + 10))
                    {
                        string label = XL.AN<double>(step * stepValue, decimals);

                        if (atStart)
                        {
                            // The label goes to the overload that takes graphics, -90, the text, a
                            // point and an alignment. Its x is offset*XN from the left edge.
                            A.XEX.O(graphics, -90, label, (int)System.Math.Round(offset * area.XN, 0), position, font, brush, StringAlignment.Center);
                        }
                        else
                        {
                            // Mirrors the left case: XN - 2.5*referenceSize*offset, measured back
                            // from the right edge.
                            A.XEX.O(graphics, -90, label, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceSize / area.XN) * offset), 0), position, font, brush, StringAlignment.Center);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5609), ex);
            }
        }
        #endregion

        #region Private helpers (líneas y rejillas)

        /// <summary>
        /// Draws one step of a linear vertical axis as a horizontal line. Every tenth step gets a
        /// line of lineLength pixels from x 0 plus long edge ticks; the rest get only short ticks
        /// at both edges.
        /// </summary>
        private static void O(  int step, int minStep, double stepValue, double scale, PlotArea area, Graphics graphics, System.Drawing.Color[] palette,
                                int lineLength = 0, int shift = 0)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                int position;
                // Tick lengths are 1% and 0.5% of the mean of NN and XN. For NN 400 and XN 600,
                // (1000/2)/100.0 = 5 and 500/200.0 = 2.5, which Math.Round's default to-even rule
                // turns into 2.
                int longTick = (int)System.Math.Round((area.NN + area.XN) / 2 / 100.0, 0);
                int shortTick = (int)System.Math.Round((area.NN + area.XN) / 2 / 200.0, 0);

                position = area.NN - (int)System.Math.Round((step - minStep) * stepValue * scale, 0) - shift;

                if (System.Math.IEEERemainder(step, 10) == 0)
                {
                    // palette[1] colors the long line and palette[0] the ticks drawn over it, so
                    // the edge marks stay visible against the line.
                    pen.Color = palette[1];
                    // lineLength defaults to 0, which gives a zero-length line; callers pass the
                    // pixel width of the data range.
                    graphics.DrawLine(pen, 0, position, lineLength, position);

                    pen.Color = palette[0];
                    graphics.DrawLine(pen, 0, position, longTick, position);
                    graphics.DrawLine(pen, area.XN - longTick, position, area.XN, position);
                }
                else
                {
                    graphics.DrawLine(pen, 0, position, shortTick, position);
                    graphics.DrawLine(pen, area.XN - shortTick, position, area.XN, position);
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5630), ex);
            }
        }
        /// <summary>
        /// Draws one decade of the vertical log axis: a full-width line at 10^cycle and, when
        /// asked, lines at factors 2 to 9 of that same decade. Callers loop from floor(logMin) up
        /// to the last cycle.
        /// </summary>
        private static void AN(int cycle, double logMin, double scale, bool showIntermediate, A.PlotArea area, Graphics graphics, System.Drawing.Color[] palette)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                int position, subPosition;
                int longTick = (int)System.Math.Round((area.NN + area.XN) / 2 / 100.0, 0);
                int shortTick = (int)System.Math.Round((area.NN + area.XN) / 2 / 200.0, 0);

                // For example, NN 400, cycle 1, logMin -0.3 and scale 100 give 400 - 130 = 270.
                position = area.NN - (int)System.Math.Round((cycle - logMin) * scale, 0);

                pen.Color = palette[1];
                graphics.DrawLine(pen, 0, position, area.XN, position);

                pen.Color = palette[0];
                graphics.DrawLine(pen, 0, position, longTick, position);
                graphics.DrawLine(pen, area.XN - longTick, position, area.XN, position);

                if (showIntermediate)
                {
                    // Unlike the label helpers, only the decade above 10^cycle is subdivided, so
                    // each subdivision line is drawn by exactly one cycle.
                    for (int factor = 2; factor < 10; factor++)
                    {
                        subPosition = area.NN - (int)System.Math.Round((cycle + System.Math.Log10(factor) - logMin) * scale, 0);

                        pen.Color = palette[1];
                        graphics.DrawLine(pen, 0, subPosition, area.XN, subPosition);

                        pen.Color = palette[0];
                        graphics.DrawLine(pen, 0, subPosition, shortTick, subPosition);
                        graphics.DrawLine(pen, area.XN - shortTick, subPosition, area.XN, subPosition);
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5659), ex);
            }
        }
        #endregion

        #region Private helpers (ejes numéricos)

        /// <summary>
        /// Labels one decade of the vertical log axis, mirroring O above but with rotated text.
        /// Subdivision values below 10 get one decimal fewer than the decade labels.
        /// </summary>
        private static void NN(int cycle, double logMin, int decimals, double scale, int margin, bool atStart, double offset, double referenceSize, bool showIntermediate,
                               bool narrowRange, Font font, PlotArea area, Graphics graphics, System.Drawing.Color[] palette)
        {
            try
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                int position, subPosition;
                int decimalReduction = 0;
                position = area.NN - (int)System.Math.Round((cycle - logMin) * scale, 0);
                string label;

                if (showIntermediate)
                {
                    for (int cycleOffset = -1; cycleOffset < 1; cycleOffset++)
                    {
                        // The reset puts each decade back to full decimals before its factors are
                        // checked.
                        decimalReduction = 0;
                        for (int factor = 2; factor < 10; factor++)
                        {
                            subPosition = area.NN - (int)System.Math.Round((cycle + cycleOffset + System.Math.Log10(factor) - logMin) * scale, 0);

                            if (subPosition > (margin + 30) && subPosition < area.NN - (margin + 10) && narrowRange)
                            {
                                double value = factor * System.Math.Pow(10, cycle + cycleOffset);
                                // Values grow with factor within a decade, so once any value is
                                // below 10 the whole decade is below 10. For example, cycle 1 with
                                // offset -1 labels 2 to 9 with decimals-1, while offset 0 labels
                                // 20 to 90 at full decimals.
                                if (value < 10) decimalReduction = 1;

                                label = XL.AN<double>(value, decimals - decimalReduction);

                                if (atStart)
                                {
                                    XEX.O(graphics, -90, label, (int)System.Math.Round(offset * area.XN, 0), subPosition, font, brush, StringAlignment.Center);
                                }
                                else
                                {
                                    XEX.O(graphics, -90, label, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceSize / area.XN) * offset), 0), subPosition, font, brush, StringAlignment.Center);
                                }
                            }
                        }
                    }
                }

                // The decade label uses the full decimals and only the margin band, not
                // narrowRange.
                if (position > margin + 30 && position < area.NN - (margin + 10))
                {
                    label = XL.AN<double>(System.Math.Pow(10, cycle), decimals);

                    if (atStart)
                    {
                        XEX.O(graphics, -90, label, (int)System.Math.Round(offset * area.XN, 0), position, font, brush, StringAlignment.Center);
                    }
                    else
                    {
                        XEX.O(graphics, -90, label, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceSize / area.XN) * offset), 0), position, font, brush, StringAlignment.Center);
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5688), ex);
            }
        }
        #endregion

        #region Public rendering helpers (log-log y semilog)

        // Esta función dibuja la grilla lineal en ambos ejes: reglas, valores de las reglas y títulos de los ejes.
        // Si se indica la fuente de notas se dibujan además la línea del origen y un texto de referencia.
        public static void O(int maxStepX, int minStepX, int maxStepY, int minStepY, double scaleX, double scaleY, double stepValueX, double stepValueY,
                             string labelX, string labelY, double referenceWidth, double referenceHeight, int decimals, int marginX, int marginY,
                             Font font, Font noteFont, PlotArea area, Graphics graphics, System.Drawing.Color[] palette,
                             bool showSubdivisions = false, bool xLabelsAtTop = false, bool yLabelsAtLeft = true, double offsetSteps = 0)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                StringFormat format = new StringFormat();
                // Both offsets are font size over a reference size. The label helpers multiply
                // them back by XN or NN to place text near an edge.
                double yLabelOffset = font.Size / referenceWidth;
                double xLabelOffset = font.Size / referenceHeight;
                int originPosition;

                // Reglas verticales y horizontales de la rejilla.
                for (int stepX = minStepX + 1; stepX <= maxStepX; stepX++)
                {
                    // Every step after minStepX is drawn. The pixel shift is
                    // offsetSteps*stepValueY*scaleY and is passed to both line passes. For
                    // example, offsetSteps 2, stepValueY 0.5 and scaleY 20 give 20.
                    A.XEX.O(stepX, minStepX, stepValueX, scaleX, area, graphics, palette, showSubdivisions, (int)(scaleY * System.Math.Abs(maxStepY - minStepY) * stepValueY), (int)System.Math.Round(offsetSteps * stepValueY * scaleY, 0));
                }
                for (int stepY = minStepY + 1; stepY <= maxStepY; stepY++)
                {
                    // lineLength is the pixel width of the X range. For example, steps 0 to 10
                    // with stepValueX 0.5 and scaleX 20 give 100.
                    A.XEX.O(stepY, minStepY, stepValueY, scaleY, area, graphics, palette, (int)(scaleX * System.Math.Abs(maxStepX - minStepX) * stepValueX), (int)System.Math.Round(offsetSteps * stepValueY * scaleY, 0));
                }

                // Valores de las reglas.
                for (int stepX = minStepX + 1; stepX <= maxStepX; stepX++)
                {
                    // The last argument is true when labelX equals either of two strings returned
                    // by SIX.O.
                    A.XEX.O(stepX, maxStepX, minStepX, decimals, stepValueX, scaleX, marginX, xLabelsAtTop, xLabelOffset, referenceHeight, font, area, graphics, palette, (int)System.Math.Round(offsetSteps * stepValueY * scaleY, 0), labelX == SIX.O(5709) || labelX == SIX.O(5718));
                }
                // Labels start at minStepY inclusive, one step earlier than the line loop, so the
                // bottom step can also be labelled.
                for (int stepY = minStepY; stepY <= maxStepY; stepY++)
                {
                    A.XEX.AN(stepY, minStepY, decimals, stepValueY, scaleY, marginY, yLabelsAtLeft, yLabelOffset, referenceWidth, font, area, graphics, palette, (int)System.Math.Round(offsetSteps * stepValueY * scaleY, 0));
                }

                if (noteFont != null)
                {
                    // This is the pixel height of value zero above the bottom. For example,
                    // minStepY -4, stepValueY 5 and scaleY 2 give 40, so the line is drawn at NN -
                    // 40.
                    originPosition = (int)System.Math.Round(0 - minStepY * stepValueY * scaleY, 0);
                    graphics.DrawLine(pen, 0, area.NN - originPosition, area.XN, area.NN - originPosition);
                }

                // Títulos de los ejes.
                if (xLabelsAtTop)
                {
                    // The default StringFormat puts the title's left edge at XN - marginX.
                    graphics.DrawString(labelX, font, brush, area.XN - marginX, (float)System.Math.Round(xLabelOffset * area.NN, 0), format);
                }
                else
                {
                    graphics.DrawString(labelX, font, brush, area.XN - marginX, (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceHeight / area.NN) * xLabelOffset), 0), format);
                }

                if (yLabelsAtLeft)
                {
                    // The Y title uses the same rotated-text call as the labels, centered at
                    // marginY pixels from the top.
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(yLabelOffset * area.XN, 0), marginY, font, brush, StringAlignment.Center);
                }
                else
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceWidth / area.XN) * yLabelOffset), 0), marginY, font, brush, StringAlignment.Center);
                }

                if (noteFont != null)
                {
                    // The note text is fixed at x 10, 23 pixels above the bottom.
                    graphics.DrawString(SIX.O(5735), noteFont, brush, 10, area.NN - 23, format);
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5738), ex);
            }
        }
        // Esta función dibuja la grilla logarítmica en ambos ejes. Devuelve por referencia los
        // logaritmos de los extremos y las escalas calculadas.
        public static void O(double maxX, double minX, double maxY, double minY, ref double logMaxX, ref double logMinX, ref double logStartY, string labelX, string labelY, double referenceWidth, double referenceHeight, int decimals, int marginX, int marginY, ref double scaleX, ref double scaleY, Font font, Font secondaryFont, Font noteFont, PlotArea area, Graphics graphics, System.Drawing.Color[] palette, bool showSubdivisions, bool xLabelsAtTop = false, bool yLabelsAtLeft = true)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                StringFormat format = new StringFormat();
                double yLabelOffset = font.Size / referenceWidth;
                double xLabelOffset = font.Size / referenceHeight;

                // Escalas logaritmicas: En el eje X se toman exactamente, mientras que en el eje Y se hace
                // incluyendo referencias de un 10%, por encima de la escala máxima y por debajo de la mínima.
                logMaxX = System.Math.Log10(maxX);
                // Un mínimo 0 o negativo se cambia por 0.1, ya que log10(0) es -infinito y el
                // logaritmo de un negativo no existe.
                if (minX <= 0) minX =0.1;
                // minX may have been replaced by 0.1, and logMinX is returned through ref so
                // callers map data with the same value.
                logMinX = System.Math.Log10(minX);
                double logMaxY = System.Math.Log10(maxY);
                double logMinY;

                // Only exactly zero is replaced, by 0.1, which gives log -1.
                if (minY ==0)
                {
                    logMinY = System.Math.Log10(0.1);
                }
                else
                {
                    logMinY = System.Math.Log10(minY);
                }

                int originPosition, lastCycleY;
                int lastCycleX = (int)logMaxX;
                // The Y range is padded by 10% of its span on each side. For example, minY 1 and
                // maxY 1000 give logStartY -0.3 and lastCycleY ceil(3.3) = 4.
                lastCycleY = (int)System.Math.Ceiling(logMaxY + 0.1 * (logMaxY - logMinY));
                logStartY = logMinY - 0.1 * (logMaxY - logMinY);

                // X is unpadded: for minX 0.1 and maxX 100 the span is 3, so scaleX is XN/3.
                scaleX = area.XN / System.Math.Abs(System.Math.Log10(maxX) - System.Math.Log10(minX));
                // Dividing by 1.2 times the span makes the padded range fill NN. In the example
                // above, -0.3 to 3.3 is 3.6 decades, so scaleY is NN/3.6.
                scaleY = area.NN / System.Math.Abs(1.2 * (logMaxY - logMinY));

                // Aquí se dibujan las reglas de la rejilla logaritmica. Hay reglas x y 
                // y se plotean todos los diez valores dentro del rango respectivo de ellas.
                for (int cycle = (int)System.Math.Floor(logMinX); cycle <= lastCycleX; cycle++)
                {
                    A.XEX.O(cycle, logMinX, scaleX, showSubdivisions, area, graphics, palette);
                }
                // Y decades are mapped relative to logStartY, the padded bottom, not relative to
                // logMinY.
                for (int cycle = (int)System.Math.Floor(logStartY); cycle <= lastCycleY; cycle++)
                {
                    A.XEX.AN(cycle, logStartY, scaleY, showSubdivisions, area, graphics, palette);
                }
                for (int cycle = (int)System.Math.Floor(logMinX); cycle <= lastCycleX; cycle++)
                {
                    // Subdivision labels appear on X only when the axis spans under 1.3 decades.
                    // For example, 1 to 15 spans 1.176 and qualifies, while 1 to 100 does not.
                    A.XEX.O(cycle, logMinX, decimals, scaleX, marginX, xLabelsAtTop, xLabelOffset, referenceHeight, showSubdivisions, (System.Math.Log10(maxX) - logMinX) < 1.3, font, area, graphics, palette);
                }
                for (int cycle = (int)System.Math.Floor(logStartY); cycle <= lastCycleY; cycle++)
                {
                    A.XEX.NN(cycle, logStartY, decimals, scaleY, marginY, yLabelsAtLeft, yLabelOffset, referenceWidth, showSubdivisions, (logMaxY - logStartY) < 1.3, font, area, graphics, palette);
                }

                // Aquí se dibuja la línea del origen, los títulos de los ejes y un texto de referencia.
                if (noteFont != null)
                {
                    // On a log axis the origin line marks log 0, the value 1. For example,
                    // logStartY -0.3 and scaleY 100 put it 30 pixels above the bottom.
                    originPosition = (int)System.Math.Round((0 - logStartY) * scaleY, 0); 
                    graphics.DrawLine(pen, 0, area.NN - originPosition, area.XN, area.NN - originPosition);
                }

                if (xLabelsAtTop)
                {
                    graphics.DrawString(labelX, font, brush, area.XN - marginX, (float)System.Math.Round(xLabelOffset * area.NN, 0), format);
                }
                else
                {
                    graphics.DrawString(labelX, font, brush, area.XN - marginX, (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceHeight / area.NN) * xLabelOffset), 0), format);
                }

                if (yLabelsAtLeft)
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(yLabelOffset * area.XN, 0), marginY, font, brush, StringAlignment.Center);
                }
                else
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceWidth / area.XN) * yLabelOffset), 0), marginY, font, brush, StringAlignment.Center);
                }

                if (noteFont != null)
                {
                    graphics.DrawString(SIX.O(5735), noteFont, brush, 10, area.NN - 23, format); 
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5767), ex);
            }
        }
        // Esta función dibuja la grilla logarítmica-logarítmica ajustada a ciclos completos:
        // el mínimo en X se lleva a 0.1 si es 0, y el mínimo en Y a 0.001 si es negativo o a 0.1 si es 0.
        public static void AN(  double maxX, double minX, double maxY, double minY, ref double logMaxX, ref double logMinX, ref double logStartY,
                                string labelX, string labelY, double referenceWidth, double referenceHeight, int decimals, int marginX, int marginY, ref double scaleX, ref double scaleY,
                                Font font, Font secondaryFont, Font noteFont, PlotArea area, Graphics graphics, System.Drawing.Color[] palette, bool showSubdivisions, bool xLabelsAtTop = false, bool yLabelsAtLeft = true)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                StringFormat format = new StringFormat();
                double yLabelOffset = font.Size / referenceWidth;
                double xLabelOffset = font.Size / referenceHeight;

                // Log-log: ejes logarítmicos siempre.
                logMaxX = System.Math.Log10(maxX);
                // As in the padded version, a non-positive minX becomes 0.1 before its log is
                // taken.
                if (minX <= 0) minX = 0.1;
                // Flooring snaps the X start to a whole decade. For example, minX 3 gives
                // floor(0.477) = 0.
                logMinX = (int)System.Math.Floor(System.Math.Log10(minX));
                double logMaxY = System.Math.Log10(maxY);
                double logMinY;

                // Here a negative minY gives log -3 and zero gives -1, so both are kept off the
                // undefined logarithm.
                if (minY < 0)
                {
                    logMinY = System.Math.Log10(0.001);
                }
                else if (minY == 0)
                {
                    logMinY = System.Math.Log10(0.1);
                }
                else
                {
                    logMinY = System.Math.Log10(minY);
                }

                int originPosition, lastCycleY;
                // Ceiling snaps the X end up. For example, maxX 500 gives ceil(2.699) = 3.
                int lastCycleX = (int)System.Math.Ceiling(logMaxX);
                int firstCycleX = (int)logMinX;
                lastCycleY = (int)System.Math.Ceiling(logMaxY);
                logStartY = logMinY;

                // The scale spans whole decades. For example, 0 to 3 decades across an XN of 600
                // gives 200 pixels per decade.
                scaleX = area.XN / System.Math.Abs(lastCycleX - firstCycleX);
                // Y is snapped to floor(logStartY) for the scale, but positions are still measured
                // from the unrounded logStartY.
                scaleY = area.NN / System.Math.Abs(lastCycleY - (int)System.Math.Floor(logStartY));

                // Reglas en X (10^n).
                for (int cycle = firstCycleX; cycle <= lastCycleX; cycle++)
                {
                    A.XEX.O(cycle, logMinX, scaleX, showSubdivisions, area, graphics, palette);
                }
                // Reglas en Y (10^n).
                for (int cycle = (int)System.Math.Floor(logStartY); cycle <= lastCycleY; cycle++)
                {
                    A.XEX.AN(cycle, logStartY, scaleY, showSubdivisions, area, graphics, palette);
                }
                // Labels de reglas en X.
                for (int cycle = firstCycleX; cycle <= lastCycleX; cycle++)
                {
                    // narrowRange is measured from the floored logMinX. For example, minX 3 and
                    // maxX 15 give 1.176 - 0 = 1.176, which is under 1.3.
                    A.XEX.O(cycle, logMinX, decimals, scaleX, marginX, xLabelsAtTop, xLabelOffset, referenceHeight, showSubdivisions, (System.Math.Log10(maxX) - logMinX) < 1.3, font, area, graphics, palette);
                }
                // Labels de reglas en Y.
                for (int cycle = (int)System.Math.Floor(logStartY); cycle <= lastCycleY; cycle++)
                {
                    A.XEX.NN(cycle, logStartY, decimals, scaleY, marginY, yLabelsAtLeft, yLabelOffset, referenceWidth, showSubdivisions, (logMaxY - logStartY) < 1.3, font, area, graphics, palette);
                }

                // Pintar línea (si aplica) y etiquetas de ejes principales.
                if (noteFont != null)
                {
                    // The origin line is again drawn at value 1, positioned from logStartY.
                    originPosition = (int)System.Math.Round((0 - logStartY) * scaleY, 0);
                    graphics.DrawLine(pen, 0, area.NN - originPosition, area.XN, area.NN - originPosition);
                }
                if (xLabelsAtTop)
                {
                    graphics.DrawString(labelX, font, brush, (float)(area.XN - marginX), (float)System.Math.Round(xLabelOffset * area.NN, 0), format);
                }
                else
                {
                    graphics.DrawString(labelX, font, brush, (float)(area.XN - marginX), (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceHeight / area.NN) * xLabelOffset), 0), format);
                }

                // Etiqueta eje Y vertical.
                if (yLabelsAtLeft)
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(yLabelOffset * area.XN, 0), marginY, font, brush, StringAlignment.Center);
                }
                else
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceWidth / area.XN) * yLabelOffset), 0), marginY, font, brush, StringAlignment.Center);
                }
                if (noteFont != null)
                {
                    graphics.DrawString(SIX.O(5735), noteFont, brush, 10, area.NN - 23, format);
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5767), ex);
            }
        }
        // Esta función dibuja la grilla semilog: eje X lineal, eje Y logarítmico con un 10% de margen.
        public static void XN(int maxStepX, int minStepX, double maxY, double minY, ref double logStartY, string labelX, string labelY, double referenceWidth, double referenceHeight,
                              int decimals, int marginX, int marginY, double scaleX, double stepValueX, ref double scaleY, Font font, Font secondaryFont, Font noteFont,
                              PlotArea area, Graphics graphics, System.Drawing.Color[] palette, bool showSubdivisions, bool xLabelsAtTop = false, bool yLabelsAtLeft = true)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                StringFormat format = new StringFormat();
                double yLabelOffset = font.Size / referenceWidth;
                double xLabelOffset = font.Size / referenceHeight;

                // Escalas en X lineales y en Y logarítmicas.
                double logMaxY = System.Math.Log10(maxY);
                double logMinY;

                // Only zero is replaced on this axis; the Y range then gets the same 10% padding
                // as the padded log-log grid.
                if (minY == 0)
                {
                    logMinY = System.Math.Log10(0.1);
                }
                else
                {
                    logMinY = System.Math.Log10(minY);
                }

                int originPosition;
                int lastCycleY = (int)System.Math.Ceiling(logMaxY + 0.1 * (logMaxY - logMinY));
                logStartY = logMinY - 0.1 * (logMaxY - logMinY);

                // scaleY is returned through ref so callers can plot with the padded scale; scaleX
                // is taken as given.
                scaleY = area.NN / System.Math.Abs(1.2 * (logMaxY - logMinY));

                for (int stepX = minStepX + 1; stepX <= maxStepX; stepX++)
                {
                    // Lines go through the ten-argument overload with lineLength and shift both 0.
                    A.XEX.O(stepX, minStepX, stepValueX, scaleX, area, graphics, palette, showSubdivisions, 0, 0);
                }

                for (int cycle = (int)System.Math.Floor(logStartY); cycle <= lastCycleY; cycle++)
                {
                    A.XEX.AN(cycle, logStartY, scaleY, showSubdivisions, area, graphics, palette);
                }

                for (int stepX = minStepX + 1; stepX <= maxStepX; stepX++)
                {
                    // The label flag is the same SIX.O string comparison as in the linear grid,
                    // with shift 0.
                    A.XEX.O(stepX, maxStepX, minStepX, decimals, stepValueX, scaleX, marginX, xLabelsAtTop, xLabelOffset, referenceHeight, font, area, graphics, palette, 0, labelX == SIX.O(5709) || labelX == SIX.O(5718));
                }

                for (int cycle = (int)System.Math.Floor(logStartY); cycle <= lastCycleY; cycle++)
                {
                    A.XEX.NN(cycle, logStartY, decimals, scaleY, marginY, yLabelsAtLeft, yLabelOffset, referenceWidth, showSubdivisions, (logMaxY - logStartY) < 1.3, font, area, graphics, palette);
                }

                if (noteFont != null)
                {
                    originPosition = (int)System.Math.Round((0 - logStartY) * scaleY, 0); 
                    graphics.DrawLine(pen, 0, area.NN - originPosition, area.XN, area.NN - originPosition);
                }

                if (xLabelsAtTop)
                {
                    graphics.DrawString(labelX, font, brush, (float)(area.XN - marginX), (float)System.Math.Round(xLabelOffset * area.NN, 0), format);
                }
                else
                {
                    graphics.DrawString(labelX, font, brush, area.XN - marginX, (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceHeight / area.NN) * xLabelOffset), 0), format);
                }

                if (yLabelsAtLeft)
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(yLabelOffset * area.XN, 0), marginY, font, brush, StringAlignment.Center);
                }
                else
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceWidth / area.XN) * yLabelOffset), 0), marginY, font, brush, StringAlignment.Center);
                }

                // Texto de referencia.
                if (noteFont != null)
                {
                    graphics.DrawString(SIX.O(5735), noteFont, brush, 10, area.NN - 23, format);
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5796), ex);
            }
        }

        // Esta función dibuja la grilla semilog: eje X logarítmico, eje Y lineal.
        public static void NN(double maxX, double minX, int maxStepY, int minStepY, ref double logMaxX, ref double logMinX, string labelX, string labelY,
                                double referenceWidth, double referenceHeight, int decimals, int marginX, int marginY, ref double scaleX, double stepValueY, double scaleY,
                                Font font, Font secondaryFont, Font noteFont, PlotArea area, Graphics graphics, System.Drawing.Color[] palette, bool showSubdivisions, bool xLabelsAtTop = false, bool yLabelsAtLeft = true)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(palette[0]);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(palette[5]);
                StringFormat format = new StringFormat();
                double yLabelOffset = font.Size / referenceWidth;
                double xLabelOffset = font.Size / referenceHeight;

                // logMaxX is rounded up to a whole decade. For example, maxX 50 gives ceil(1.699)
                // = 2.
                logMaxX = System.Math.Ceiling(System.Math.Log10(maxX));
                if (minX <= 0) minX = 0.1;
                // Floor redondea hacia abajo: log10(0.3) = -0.52 da -1.
                logMinX = System.Math.Floor(System.Math.Log10(minX));

                int originPosition, lastCycleX = (int)logMaxX;
                // scaleX uses the unrounded logs of maxX and minX, while the loops and lineLength
                // use the rounded decade bounds.
                scaleX = area.XN / System.Math.Abs(System.Math.Log10(maxX) - System.Math.Log10(minX));

                for (int cycle = (int)System.Math.Floor(logMinX); cycle <= lastCycleX; cycle++)
                {
                    A.XEX.O(cycle, logMinX, scaleX, showSubdivisions, area, graphics, palette);
                }

                for (int stepY = minStepY; stepY <= maxStepY; stepY++)
                {
                    // The Y lines start at minStepY inclusive, and lineLength is the whole-decade
                    // span (logMaxX - logMinX) times scaleX.
                    A.XEX.O(stepY, minStepY, stepValueY, scaleY, area, graphics, palette, (int)((logMaxX - logMinX) * scaleX), 0);
                }

                for (int cycle = (int)System.Math.Floor(logMinX); cycle <= lastCycleX; cycle++)
                {
                    A.XEX.O(cycle, logMinX, decimals, scaleX, marginX, xLabelsAtTop, xLabelOffset, referenceHeight, showSubdivisions, (System.Math.Log10(maxX) - logMinX) < 1.3, font, area, graphics, palette);
                }

                for (int stepY = minStepY; stepY <= maxStepY; stepY++)
                {
                    // Labels use shift 0, matching the lines above, which also pass shift 0.
                    A.XEX.AN(stepY, minStepY, decimals, stepValueY, scaleY, marginY, yLabelsAtLeft, yLabelOffset, referenceWidth, font, area, graphics, palette, 0);
                }

                if (noteFont != null)
                {
                    // Aquí el origen se calcula con -minStepY*stepValueY*scaleY, como en la
                    // rejilla lineal.
                    originPosition = (int)System.Math.Round((0 - minStepY) * stepValueY * scaleY, 0);
                    graphics.DrawLine(pen, 0, area.NN - originPosition, area.XN, area.NN - originPosition);
                }

                if (xLabelsAtTop)
                {
                    graphics.DrawString(labelX, font, brush, area.XN - marginX, (float)System.Math.Round(xLabelOffset * area.NN, 0), format); 
                }
                else
                {
                    graphics.DrawString(labelX, font, brush, (float)(area.XN - marginX), (float)System.Math.Round(area.NN * (1 - 2.5 * (referenceHeight / area.NN) * xLabelOffset), 0), format);
                }

                if (yLabelsAtLeft)
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(yLabelOffset * area.XN, 0), marginY, font, brush, StringAlignment.Center);
                }
                else
                {
                    A.XEX.O(graphics, -90, labelY, (int)System.Math.Round(area.XN * (1 - 2.5 * (referenceWidth / area.XN) * yLabelOffset), 0), marginY, font, brush, StringAlignment.Center);
                }
                if (noteFont != null)
                {
                    graphics.DrawString(SIX.O(5735), noteFont, brush, 10, area.NN - 23, format);
                }
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(5825), ex);
            }
        }

        #endregion

        #region Public visibility helpers

        /// <summary>
        /// Returns true when a 3-D point, or with checkSegment a segment to (x2,y2,z2), lies beyond
        /// the box xd1..xd2, yd1..yd2, zd1..zd2 widened by tolerance on every side.
        /// </summary>
        public static bool O(ValvoZa.Classes.Graphic.VolumeVisualization visualization, double x, double y, double z, double tolerance, bool checkSegment = false, double x2 = 0, double y2 = 0, double z2 = 0)
        {
            try
            {
                bool outside = false;

                if (checkSegment)
                {
                    // && binds tighter than ||, so a segment counts as outside only when both ends
                    // are past the same face. For example, with xd1 0 and tolerance 1, x -5 and x2
                    // 5 do not trigger the low-x test.
                    outside = x < visualization.xd1 - tolerance && x2 < visualization.xd1 - tolerance || x > visualization.xd2 + tolerance && x2 > visualization.xd2 + tolerance || y < visualization.yd1 - tolerance
                      && y2 < visualization.yd1 - tolerance || y > visualization.yd2 + tolerance && y2 > visualization.yd2 + tolerance || z < visualization.zd1 - tolerance && z2 < visualization.zd1 - tolerance
                      || z > visualization.zd2 + tolerance && z2 > visualization.zd2 + tolerance;
                }
                else
                {
                    // A single point is outside as soon as any one coordinate is past its widened
                    // bound.
                    outside = x < visualization.xd1 - tolerance || x > visualization.xd2 + tolerance || y < visualization.yd1 - tolerance || y > visualization.yd2 + tolerance || z < visualization.zd1 - tolerance || z > visualization.zd2 + tolerance;
                }

                return outside;
            }
            catch (Exception ex)
            {
                // On an exception the message is logged through VL.NN and false is returned, so
                // the point is treated as inside.
                VL.NN(SIX.O(5854) + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// The 2-D version of the test above, with the same widened bounds and the same both-ends
        /// rule for segments.
        /// </summary>
        public static bool O(ValvoZa.Classes.Graphic.AreaVisualization visualization, double x, double y, double tolerance, bool checkSegment = false, double x2 = 0, double y2 = 0)
        {
            try
            {
                bool outside = false;

                if (checkSegment)
                {
                    // As in the 3-D case, each pair compares both endpoints against one face, and
                    // the four pairs are joined with ||.
                    outside = x < visualization.xd1 - tolerance && x2 < visualization.xd1 - tolerance || x > visualization.xd2 + tolerance && x2 > visualization.xd2 + tolerance || y < visualization.yd1 - tolerance
                      && y2 < visualization.yd1 - tolerance || y > visualization.yd2 + tolerance && y2 > visualization.yd2 + tolerance;
                }
                else
                {
                    outside = x < visualization.xd1 - tolerance || x > visualization.xd2 + tolerance || y < visualization.yd1 - tolerance || y > visualization.yd2 + tolerance;
                }

                return outside;
            }
            catch (Exception ex)
            {
                // Errors are logged with the same SIX.O prefix as the 3-D version and yield false.
                VL.NN(SIX.O(5854) + ex.Message);
                return false;
            }
        }
        #endregion

    }
}
