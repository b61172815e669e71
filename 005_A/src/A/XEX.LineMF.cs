using System;
using System.Drawing;
using System.Numerics;
using ValvoZa.Classes.Support;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Draws one segment, sample i to sample i + 1, of each magnetic field curve switched on in
        /// shown (rows: total, x, y, z field; columns: magnitude, real, imaginary part), as
        /// ZALVINOR/XEX.cs's readable AbsorbFDMF does it (left out: its Plot2DArea, Geomod1D and
        /// Options types are in no file). Here the line's step is line.EN, the chart's bottom is
        /// screen.NN and the pens are palette.AN[1..12] in row-major order, the colours CEX's
        /// magnetic legend gives the same rows (XEX.O(1..12, ..., ha, ...) sets its pen from
        /// ChartSettings.AN). The screen x is i * line.EN * norm, the screen y is screen.NN minus (value *
        /// scale * factor - yMin); the z component is taken with its sign flipped. With logScale 1,
        /// minMax grows to the last drawn curve's values (divided by scale) and is returned.
        /// </summary>
        public static double[] O(int factor, int i, double norm, double scale, double yMin, WUX line, FD_LC_MF results, PlotArea screen, Graphics graphics, ChartSettings palette, bool[,] shown, int logScale = 0, double[] minMax = null)
        {
            double value = 0.0;
            double next = 0.0;
            Complex[][] fields = { results.FieldArray, results.FieldXArray, results.FieldYArray, results.FieldZArray };
            for (int row = 0; row < 4; row++)
            {
                double sign = row == 3 ? -1.0 : 1.0;
                for (int part = 0; part < 3; part++)
                {
                    if (!shown[row, part])
                    {
                        continue;
                    }
                    Complex a = sign * fields[row][i];
                    Complex b = sign * fields[row][i + 1];
                    value = (part == 0 ? a.Magnitude : part == 1 ? a.Real : a.Imaginary) * scale * factor;
                    next = (part == 0 ? b.Magnitude : part == 1 ? b.Real : b.Imaginary) * scale * factor;
                    Pen pen = new Pen(palette.AN[row * 3 + part + 1]);
                    graphics.DrawLine(pen, (int)Math.Round(i * line.EN * norm, 0), screen.NN - (int)Math.Round(value - yMin, 0),
                        (int)Math.Round((i + 1) * line.EN * norm, 0), screen.NN - (int)Math.Round(next - yMin, 0));
                }
            }
            if (logScale == 1 && minMax != null)
            {
                minMax[0] = Math.Min(value / scale, Math.Min(next / scale, minMax[0]));
                minMax[1] = Math.Max(value / scale, Math.Max(next / scale, minMax[1]));
            }
            return minMax;
        }

        /// <summary>
        /// The electric field twin of the above, as ZALVINOR's AbsorbFDEF draws it: values are
        /// scaled by scale only; a sample's depth along the line is line.NN - line.EN * i *
        /// sin(line.FN) (the line's start z and tilt, as XEX.O(WUX) runs down the line). The total
        /// (row 0) and z (row 3) curves meet the air-ground interface: where a sample's depth is
        /// within 1e-6 of zero and the interface value exists, the curve switches between the grid
        /// value and the interface value (E2d_zInterfaceAirMod for the total field, minus
        /// E2d_zInterfaceAir for z), with a vertical stroke at an interface top sample. With
        /// logScale 1, minMax grows to the last drawn curve's values divided by scale.
        /// </summary>
        public static double[] O(int i, double norm, double scale, double yMin, WUX line, FD_LC_EF results, PlotArea screen, Graphics graphics, ChartSettings palette, bool[,] shown, int logScale = 0, double[] minMax = null)
        {
            double value = 0.0;
            double next = 0.0;
            Complex[][] fields = { results.FieldArray, results.FieldXArray, results.FieldYArray, results.FieldZArray };
            int x0 = (int)Math.Round(i * line.EN * norm, 0);
            int x1 = (int)Math.Round((i + 1) * line.EN * norm, 0);
            double depthTop = line.NN - line.EN * i * Math.Sin(line.FN);
            double depthBottom = line.NN - line.EN * (i + 1) * Math.Sin(line.FN);
            for (int row = 0; row < 4; row++)
            {
                double sign = row == 3 ? -1.0 : 1.0;
                bool atInterface = row == 0 || row == 3;
                Complex face = row == 0 ? results.E2d_zInterfaceAirMod : (-1) * results.E2d_zInterfaceAir;
                bool faceExists = (row == 0 ? results.E2d_zInterfaceAir.Real : (-1 * results.E2d_zInterfaceAir).Real) != double.PositiveInfinity;
                for (int part = 0; part < 3; part++)
                {
                    if (!shown[row, part])
                    {
                        continue;
                    }
                    Func<Complex, double> take = c => (part == 0 ? c.Magnitude : part == 1 ? c.Real : c.Imaginary) * scale;
                    Pen pen = new Pen(palette.AN[row * 3 + part + 1]);
                    double top = take(sign * fields[row][i]);
                    double bottom = take(sign * fields[row][i + 1]);
                    value = top;
                    next = bottom;
                    if (atInterface && faceExists && Math.Abs(depthTop) <= Math.Pow(10, -6))
                    {
                        // The stroke joins the two values at the top sample; the segment leaves from
                        // the interface value when the next sample is above ground.
                        double from = depthBottom < 0 ? top : take(face);
                        value = depthBottom < 0 ? take(face) : top;
                        graphics.DrawLine(pen, x0, screen.NN - (int)Math.Round(from - yMin, 0), x0, screen.NN - (int)Math.Round(value - yMin, 0));
                    }
                    else if (atInterface && faceExists && Math.Abs(depthBottom) <= Math.Pow(10, -6) && depthTop < 0)
                    {
                        next = take(face);
                    }
                    graphics.DrawLine(pen, x0, screen.NN - (int)Math.Round(value - yMin, 0), x1, screen.NN - (int)Math.Round(next - yMin, 0));
                }
            }
            if (logScale == 1 && minMax != null)
            {
                minMax[0] = Math.Min(value / scale, Math.Min(next / scale, minMax[0]));
                minMax[1] = Math.Max(value / scale, Math.Max(next / scale, minMax[1]));
            }
            return minMax;
        }
    }
}
