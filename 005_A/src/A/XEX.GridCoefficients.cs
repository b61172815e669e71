/*
 * Sizes a PictureBox to its panel, folds angles, counts and builds arc segments, turns a
 * percentage into a 0–255 level, computes isometric origin and scale, and fits bilinear cell
 * coefficients from a height grid in double and float precision. The float coefficient method
 * feeds the last method, which finds the grid cell under one shield point, evaluates the terrain
 * height there and raises the recorded height difference at that cell's four corners. The methods
 * share no state except the shield passed by reference, whose DiffH keeps the running maxima
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PRIROBEXLibrary.Classes.Matrix;
using XGSLabGlobals;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

namespace A
{
    // Moved out of XEX.MatrixCoefficients.cs unchanged: XEX.MatrixCoefficients also holds the bilinear cell coefficients over a three-key
    // CompactMatrix (I, IJ, J with the XX.*_SEISM_* quantity keys) that no class of the files has, so that
    // file stays out of the build; these methods need none of it.
    public static partial class XEX
    {
        /// <summary>Função que ajusta o tamanho de um PictureBox para preencher o painel em que está inserido.</summary>
        public static void O(PictureBox pictureBox, Panel panel, Bitmap image)
        {
            try
            {
                pictureBox.SizeMode = PictureBoxSizeMode.Normal;
                // Height is one pixel short of the panel and width follows the panel's aspect
                // ratio, less one more pixel; a 400 by 300 panel gives height 299 and width
                // round(299·400/300) − 1 = 399 − 1 = 398.
                pictureBox.Height = panel.Height - 1;
                pictureBox.Width = (int)Math.Round((double)pictureBox.Height * panel.Width / panel.Height, 0) - 1;
                pictureBox.Left = 0;
                pictureBox.Top = 0;
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox.Image = image;
            }
            catch (Exception ex)
            {
                // Any exception from resizing or from assigning the image is logged through VL.O
                // rather than rethrown, so the box may be left partly resized.
                VL.O("Problema ao gerar a imagem no PictureBox", ex);
            }
        }

        /// <summary>
        /// Função que reduz um ângulo para o intervalo entre -2π e 2π
        /// </summary>
        public static double FN(double angle)
        {
            // Whole turns are removed only while the angle lies outside ±2π, so the result is in
            // [−2π, 2π]; 7π becomes 5π, then 3π, then π, while exactly 2π is returned as it is.
            if (angle > 2 * Math.PI)
            {
                for (; angle > 2 * Math.PI; angle -= 2 * Math.PI)
                {
                }
            }
            else if (angle < -2 * Math.PI)
            {
                for (; angle < -2 * Math.PI; angle += 2 * Math.PI)
                {
                }
            }

            return angle;
        }



        /// <summary>
        /// Gives the cell's corner value, forward slopes along both axes and the mixed twist term,
        /// so value + slopeX·dx + slopeY·dy + twist·dx·dy matches all four corners; corners 1, 3
        /// (next x), 2 (next y) and 6 with unit steps give slopes 2 and 1, twist 1 + 6 − 3 − 2 = 2,
        /// and 1 + 2 + 1 + 2 = 6 at the far corner.
        /// </summary>
        public static void O(double[,] grid, double stepX, double stepY, int indexX, int indexY,
            ref double value, ref double slopeX, ref double slopeY, ref double twist, bool transposed = false)
        {
            if (!transposed)
            {
                value = grid[indexX, indexY];
                if (indexX < grid.GetLength(0) - 1)
                {
                    slopeX = (grid[indexX + 1, indexY] - grid[indexX, indexY]) / stepX;
                }
                else
                {
                    slopeX = 0;
                    // On the last row or column the slope and twist are zero, so the cell is flat
                    // in that direction; twist is set on every path, by this zeroing or by the
                    // full computation below.
                    twist = 0;
                }
                if (indexY < grid.GetLength(1) - 1)
                {
                    slopeY = (grid[indexX, indexY + 1] - grid[indexX, indexY]) / stepY;
                }
                else
                {
                    slopeY = 0;
                    twist = 0;
                }

                if (indexX < grid.GetLength(0) - 1 && indexY < grid.GetLength(1) - 1)
                {
                    twist = (grid[indexX, indexY] + grid[indexX + 1, indexY + 1] - grid[indexX + 1, indexY] - grid[indexX, indexY + 1]) / (stepX * stepY);
                }
            }
            else
            {
                // The transposed case swaps the indices when reading the grid, so indexY walks the
                // first dimension while stepX still divides the difference along that dimension.
                value = grid[indexY, indexX];
                if (indexY < grid.GetLength(0) - 1)
                {
                    slopeX = (grid[indexY + 1, indexX] - grid[indexY, indexX]) / stepX;
                }
                else
                {
                    slopeX = 0;
                    twist = 0;
                }
                if (indexX < grid.GetLength(1) - 1)
                {
                    slopeY = (grid[indexY, indexX + 1] - grid[indexY, indexX]) / stepY;
                }
                else
                {
                    slopeY = 0;
                    twist = 0;
                }

                if (indexY < grid.GetLength(0) - 1 && indexX < grid.GetLength(1) - 1)
                {
                    twist = (grid[indexY, indexX] + grid[indexY + 1, indexX + 1] - grid[indexY + 1, indexX] - grid[indexY, indexX + 1]) / (stepX * stepY);
                }
            }
        }


        /// <summary>Calcula os coeficientes de interpolação da superfície na célula indicada da malha</summary>
        public static void O(float[,] grid, float stepX, float stepY, int indexX, int indexY,
            ref float value, ref float slopeX, ref float slopeY, ref float twist, bool transposed = false)
        {
            // Same rule as the double version, in single precision; the shield height method below
            // calls this overload with non-transposed indices.
            if (!transposed)
            {
                value = grid[indexX, indexY];
                if (indexX < grid.GetLength(0) - 1)
                {
                    slopeX = (grid[indexX + 1, indexY] - grid[indexX, indexY]) / stepX;
                }
                else
                {
                    slopeX = 0;
                    twist = 0;
                }
                if (indexY < grid.GetLength(1) - 1)
                {
                    slopeY = (grid[indexX, indexY + 1] - grid[indexX, indexY]) / stepY;
                }
                else
                {
                    slopeY = 0;
                    twist = 0;
                }

                if (indexX < grid.GetLength(0) - 1 && indexY < grid.GetLength(1) - 1)
                {
                    twist = (grid[indexX, indexY] + grid[indexX + 1, indexY + 1] - grid[indexX + 1, indexY] - grid[indexX, indexY + 1]) / (stepX * stepY);
                }
            }
            else
            {
                value = grid[indexY, indexX];
                if (indexY < grid.GetLength(0) - 1)
                {
                    slopeX = (grid[indexY + 1, indexX] - grid[indexY, indexX]) / stepX;
                }
                else
                {
                    slopeX = 0;
                    twist = 0;
                }
                if (indexX < grid.GetLength(1) - 1)
                {
                    slopeY = (grid[indexY, indexX + 1] - grid[indexY, indexX]) / stepY;
                }
                else
                {
                    slopeY = 0;
                    twist = 0;
                }

                if (indexY < grid.GetLength(0) - 1 && indexX < grid.GetLength(1) - 1)
                {
                    twist = (grid[indexY, indexX] + grid[indexY + 1, indexX + 1] - grid[indexY + 1, indexX] - grid[indexY, indexX + 1]) / (stepX * stepY);
                }
            }
        }

        /// <summary>
        /// Calcula o número de pontos a ser gerado no Eyeshot, com base no tamanho da estrutura
        /// </summary>
        public static int AN(double size, double spacing, double angle)
        {

            int segments = 6;
            int divisor = 1;

            // Below 30 in magnitude the whole arc is one segment, whatever its size.
            if (Math.Abs(angle) < 30)
            {
                segments = 1;
            }
            else
            {
                // The tests run from the widest to the narrowest angle, so the last true one sets
                // the divisor: under 90 gives 4, under 180 gives 3, under 270 gives 2, otherwise
                // it stays 1.
                if (Math.Abs(angle) < 270)
                {
                    divisor = 2;
                }
                if (Math.Abs(angle) < 180)
                {
                    divisor = 3;
                }
                if (Math.Abs(angle) < 90)
                {
                    divisor = 4;
                }

                // Bands of size/spacing are tried from the largest down and the first match wins;
                // with angle 120 and a ratio of 10 the count is 36 / 3 = 12, and a ratio under 0.5
                // keeps the default 6.
                if (size / spacing >= 58)
                {
                    segments = (int)Math.Truncate((double)94 / divisor);
                }
                else if (size / spacing >= 47)
                {
                    segments = (int)Math.Truncate((double)80 / divisor);
                }
                else if (size / spacing >= 36)
                {
                    segments = (int)Math.Truncate((double)66 / divisor);
                }
                else if (size / spacing >= 25)
                {
                    segments = (int)Math.Truncate((double)59 / divisor);
                }
                else if (size / spacing >= 16)
                {
                    segments = (int)Math.Truncate((double)52 / divisor);
                }
                else if (size / spacing >= 8)
                {
                    segments = (int)Math.Truncate((double)36 / divisor);
                }
                else if (size / spacing >= 4)
                {
                    segments = (int)Math.Truncate((double)22 / divisor);
                }
                else if (size / spacing >= 2)
                {
                    segments = (int)Math.Truncate((double)14 / divisor);
                }
                else if (size / spacing >= 1)
                {
                    segments = (int)Math.Truncate((double)12 / divisor);
                }
                else if (size / spacing >= 0.5)
                {
                    segments = (int)Math.Truncate((double)8 / divisor);
                }
            }

            return segments;
        }

        public static JLX O(double centerX, double centerY, double elevation,
            double radius, double angleStep, double startAngle, int index)
        {
            // Segment index of a polygon on a circle: it starts at angle angleStep·index +
            // startAngle and ends one step further, so consecutive indices share endpoints, and
            // both ends sit at the given elevation.
            JLX segment = new JLX
            {
                Start =
                {
                    X = centerX + radius * Math.Cos(XL.AN(angleStep * index + startAngle)),
                    Y = centerY + radius * Math.Sin(XL.AN(angleStep * index + startAngle)),
                    Z = elevation
                },
                End =
                {
                    X = centerX + radius * Math.Cos(XL.AN((index + 1) * angleStep + startAngle)),
                    Y = centerY + radius * Math.Sin(XL.AN((index + 1) * angleStep + startAngle)),
                    Z = elevation
                }
            };
            return segment;
        }

        public static int O(float percentage)
        {
            // 0 maps to 255 and 100 to 0; 50 gives 255 − (int)127.5 = 128, and percentages outside
            // 0..100 fall outside 0..255.
            return 255 - (int)(255 * percentage / 100);
        }

        public static AxonometricParams O(PlotArea bounds, VolumeVisualization volume)
        {
            // The scale fits the sum of the volume's x and y extents, projected by the angle
            // constant, into 11/12 of the plot's vertical span.
            double scale = (11 * System.Math.Abs(bounds.AN - bounds.NN - 1) / 12) / ((volume.xd2 - volume.xd1 + (volume.yd2 - volume.yd1)) * System.Math.Sin(0.5235987755982988)); //// escala para cada figura isometrica
            // The x origin centres the projected width in the horizontal span, then moves right by
            // the projected x extent.
            double originX = ((System.Math.Abs(bounds.XN - bounds.AN) - ((volume.xd2 - volume.xd1) + (volume.yd2 - volume.yd1)) * System.Math.Cos(0.5235987755982988) * scale) / (double)2) + (volume.xd2 - volume.xd1) * System.Math.Cos(0.5235987755982988) * scale; //// origem em X para isometrica
            double originY = 11 * System.Math.Abs(bounds.AN - bounds.NN) / 12;//// origem em Y para isometrica

            return new AxonometricParams(originX, originY, scale);
        }


        public static float O(TCX settings, ref AC_SHIELD shield, float[,] heights, int pointIndex)
        {
            float surface, difference;
            int i, j;
            float zt1 = 0, zt2 = 0, zt3 = 0, zt4 = 0, dx = 0, dy = 0;

            i = 0;
            j = 0;

            // Walks i to the first grid line at or beyond the point's x, then steps back one, so i
            // is the cell start below the point; a point at or before X[1,0] gives i = 0. The
            // point needs to lie inside the grid so that i + 1 and j + 1 exist for DiffH.
            do
            {
                i++;
                if (i == shield.X.GetLength(0)) break;
            } while (shield.PtStructureTot[pointIndex, 0] > shield.X[i, 0]);
            i--;

            do
            {
                j++;
                if (j == shield.Y.GetLength(1)) break;
            } while (shield.PtStructureTot[pointIndex, 1] > shield.Y[0, j]);
            j--;

            // zt1 to zt4 receive the cell's value, x slope, y slope and twist from the height
            // grid, with the settings' VN and IN as the cell steps.
            XEX.O(heights, (float)settings.VN, (float)settings.IN, i, j, ref zt1, ref zt2, ref zt3, ref zt4, false);

            // Offsets are measured from the cell's starting corner and taken as absolute values.
            dx = (float)Math.Abs(shield.PtStructureTot[pointIndex, 0] - shield.X[i, 0]);
            dy = (float)Math.Abs(shield.PtStructureTot[pointIndex, 1] - shield.Y[0, j]);

            surface = zt1 + zt2 * dx + zt3 * dy + zt4 * dx * dy;
            // The point's height is taken as an absolute value before the terrain height is
            // subtracted.
            difference = (float)Math.Abs(shield.PtStructureTot[pointIndex, 2]) - surface;

            // Every corner of the cell keeps the largest difference seen so far, so repeated calls
            // over all points accumulate maxima; DiffH's starting values act as the floor.
            shield.DiffH[i, j] = Math.Max(difference, shield.DiffH[i, j]);
            shield.DiffH[i + 1, j] = Math.Max(difference, shield.DiffH[i + 1, j]);
            shield.DiffH[i, j + 1] = Math.Max(difference, shield.DiffH[i, j + 1]);
            shield.DiffH[i + 1, j + 1] = Math.Max(difference, shield.DiffH[i + 1, j + 1]);

            return surface;
        }
    }
}
