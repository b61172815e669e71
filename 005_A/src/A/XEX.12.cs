using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// The touch-voltage map, as ZALVINOR's readable ProfileValues writes it: each point's value
        /// is the one-cell rating XEX.O(zones, curve, field, covered, ...) of the reference less the
        /// point's potential; every point is stored in map, the extremes and the position of the
        /// maximum are taken over the inner points only. Returns [max, min]; a null field returns null.
        /// </summary>
        public static double[] O(ref double[,] map, ref double[] maxPosition, int[,] zones, SortedList<double, double> curve, Complex[,] field, double[,] xCoords, double[,] yCoords, TCX settings, Complex reference, Standard standard, List<Limits> limits, List<URX> phases)
        {
            double maxValue = 0.000000001;
            double minValue = 1000000000;
            if (field == null)
            {
                return null;
            }

            int rows = field.GetLength(0);
            int columns = field.GetLength(1);
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    double value = O(zones, curve, reference - field[row, column], settings.jy, standard, limits, phases, row, column);
                    if (row > 0 && column > 0 && row < rows - 1 && column < columns - 1)
                    {
                        if (maxValue <= value)
                        {
                            maxValue = value;
                            maxPosition[0] = xCoords[row, column];
                            maxPosition[1] = yCoords[row, column];
                        }
                        if (minValue >= value)
                        {
                            minValue = value;
                        }
                    }
                    map[row, column] = value;
                }
            }

            return new double[] { maxValue, minValue };
        }

        /// <summary>
        /// The point (x, y) turned about (centreX, centreY) by angle (radians), as BEX's symbols
        /// are turned: BEX.UN sets its side shapes off the bar at (sin(a ± 90°), cos(a ± 90°)), so
        /// an offset (1, 0) goes to (cos a, -sin a) and the bar's (0, 1) to (sin a, cos a).
        /// </summary>
        public static FLX agh(double centreX, double centreY, double x, double y, double angle)
        {
            double dx = x - centreX;
            double dy = y - centreY;
            return new FLX(centreX + dx * System.Math.Cos(angle) + dy * System.Math.Sin(angle), centreY - dx * System.Math.Sin(angle) + dy * System.Math.Cos(angle));
        }

        public static double[] ProjectToSection(LLX point, VolumeVisualization visualization, double scale, GEX origin)
        {
            double[] NNN = new double[4];
            // NNN[0] and NNN[2] form the section view of X against Y. NNN[1] and NNN[3] both use
            // zd2 minus the point height. All four are clamped at zero, so points beyond the left
            // or top edge stick to the border.
            double YZd1Zd2OyZ = visualization.zd2 - visualization.zd1 + point.X - visualization.xd1;
            double XZd2mThisZ = visualization.zd2 - point.Z;
            double YZd1Zd2OyXY = visualization.zd2 - visualization.zd1 + point.Y - visualization.yd1;
            NNN[0] = Math.Max(origin.AN + scale * YZd1Zd2OyZ, 0);
            NNN[1] = Math.Max(origin.AN + scale * XZd2mThisZ, 0);
            NNN[2] = Math.Max(origin.NN - scale * YZd1Zd2OyXY, 0);
            NNN[3] = Math.Max(origin.NN - scale * XZd2mThisZ, 0);
            return NNN;
        }
    }
}
