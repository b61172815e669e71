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
        /// FEX.AN). The screen x is i * line.EN * norm, the screen y is screen.NN minus (value *
        /// scale * factor - yMin); the z component is taken with its sign flipped. With logScale 1,
        /// minMax grows to the last drawn curve's values (divided by scale) and is returned.
        /// </summary>
        public static double[] O(int factor, int i, double norm, double scale, double yMin, WUX line, FD_LC_MF results, GEX screen, Graphics graphics, FEX palette, bool[,] shown, int logScale = 0, double[] minMax = null)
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
    }
}
