/*
 * Grid and 3D geometry helpers: a touch-voltage map filled into caller-owned arrays, a rotation of
 * a point about a centre, projections of section and area points onto screen coordinates, and
 * vector tools for segments and lines. CN (dot product) and O(LLX, LLX) (difference) are the
 * building blocks of UN's segment-to-segment distance. The line-pair method builds a joining
 * segment from cross products. The methods share no state; only the map method writes into its ref
 * arguments.
 */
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
            // The extremes start at 1e-9 and 1e9, so a grid with no inner point (fewer than three
            // rows or columns) returns these values and leaves maxPosition unchanged.
            double maxValue = 0.000000001;
            double minValue = 1000000000;
            // The null check comes before any write, so map and maxPosition are untouched on null;
            // otherwise they must already hold at least rows x columns and two entries.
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
                    // Border cells are written to map but kept out of the extremes.
                    if (row > 0 && column > 0 && row < rows - 1 && column < columns - 1)
                    {
                        // With <= a later cell of equal value takes over, so a tied maximum
                        // reports the last such cell in row-major order.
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
            // The offset from the centre is turned with the centre fixed. Example: angle pi/2,
            // centre (0, 0), point (1, 0) gives dx 1, dy 0, so the result is (0, -1).
            double dx = x - centreX;
            double dy = y - centreY;
            return new FLX(centreX + dx * System.Math.Cos(angle) + dy * System.Math.Sin(angle), centreY - dx * System.Math.Sin(angle) + dy * System.Math.Cos(angle));
        }

        public static double[] ProjectToSection(LLX point, VolumeVisualization visualization, double scale, PlotArea origin)
        {
            double[] NNN = new double[4];
            // The x and y terms are shifted by the depth span zd2 - zd1. Example: zd1 0, zd2 10,
            // xd1 0, x 5, scale 2, origin.AN 50 gives NNN[0] = 50 + 2 * 15 = 80.
            double YZd1Zd2OyZ = visualization.zd2 - visualization.zd1 + point.X - visualization.xd1;
            double XZd2mThisZ = visualization.zd2 - point.Z;
            double YZd1Zd2OyXY = visualization.zd2 - visualization.zd1 + point.Y - visualization.yd1;
            // Each of the four screen values is clamped at 0; the two z values both measure depth
            // below zd2.
            NNN[0] = Math.Max(origin.AN + scale * YZd1Zd2OyZ, 0);
            NNN[1] = Math.Max(origin.AN + scale * XZd2mThisZ, 0);
            NNN[2] = Math.Max(origin.NN - scale * YZd1Zd2OyXY, 0);
            NNN[3] = Math.Max(origin.NN - scale * XZd2mThisZ, 0);
            return NNN;
        }

        public static double[] ProjectToArea(FLX point, AreaVisualization area, double scale, PlotArea origin)
        {
            double[] NNN = new double[2];
            NNN[0] = origin.AN + (double)scale * (point.X - area.xd1);
            // Screen y grows downward, so world y above yd1 is subtracted from origin.NN; unlike
            // the section projection these values are not clamped.
            NNN[1] = origin.NN - scale * (point.Y - area.yd1);
            return NNN;
        }

        public static double CN(LLX D, LLX AA)
        {
            return D.X * AA.X + D.Y * AA.Y + D.Z * AA.Z;
        }

        public static LLX O(LLX N1, LLX AA)
        {
            return new LLX(N1.X - AA.X, N1.Y - AA.Y, N1.Z - AA.Z);
        }

        /// <summary>
        /// The segments are taken as P(s) = firstEnd + s * (firstStart - firstEnd) and Q(t)
        /// likewise, s and t in [0, 1], with w = P(0) - Q(0).
        /// </summary>
        public static double UN(LLX firstStart, LLX firstEnd, LLX secondStart, LLX secondEnd)
        {
            LLX u = XEX.O(firstStart, firstEnd);
            LLX v = XEX.O(secondStart, secondEnd);
            LLX w = XEX.O(firstEnd, secondEnd);

            double a = XEX.CN(u, u);
            double b = XEX.CN(u, v);
            double c = XEX.CN(v, v);
            double d = XEX.CN(u, w);
            double e = XEX.CN(v, w);
            // D = |u|^2 |v|^2 - (u.v)^2 is never above zero only for parallel or degenerate
            // segments.
            double D = a * c - b * b;
            double sD = D;
            double tD = D;
            double sN, tN;

            // double.Epsilon is the smallest positive double, so only a D of zero or below takes
            // this branch, which fixes s at 0 and solves t alone.
            if (D < double.Epsilon)
            {
                sN = 0;
                sD = 1;
                tN = e;
                tD = c;
            }
            else
            {
                sN = b * e - c * d;
                tN = a * e - b * d;
                // The unclamped s is held to [0, 1] by moving sN to 0 or sD, and t is recomputed
                // for that fixed end.
                if (sN < 0)
                {
                    sN = 0;
                    tN = e;
                    tD = c;
                }
                else if (sN > sD)
                {
                    sN = sD;
                    tN = e + b;
                    tD = c;
                }
            }

            // A t clamped to an end forces s to be solved again for that end point of the second
            // segment and held to [0, 1].
            if (tN < 0)
            {
                tN = 0;
                if (-d < 0)
                {
                    sN = 0;
                }
                else if (-d > a)
                {
                    sN = sD;
                }
                else
                {
                    sN = -d;
                    sD = a;
                }
            }
            else if (tN > tD)
            {
                tN = tD;
                if (-d + b < 0)
                {
                    sN = 0;
                }
                else if (-d + b > a)
                {
                    sN = sD;
                }
                else
                {
                    sN = -d + b;
                    sD = a;
                }
            }

            double sc;
            // A numerator within double.Epsilon of zero gives 0 directly, which also covers a zero
            // denominator from a zero-length segment.
            if (Math.Abs(sN) < double.Epsilon)
            {
                sc = 0;
            }
            else
            {
                sc = sN / sD;
            }

            double tc;
            if (Math.Abs(tN) < double.Epsilon)
            {
                tc = 0;
            }
            else
            {
                tc = tN / tD;
            }

            // Example: (0,0,0)-(1,0,0) and (0,1,0)-(1,1,0) give a = b = c = 1, d = e = 0, D = 0,
            // so s = t = 0 and the distance is |w| = 1.
            LLX tu = new LLX(w.X + sc * u.X - tc * v.X, w.Y + sc * u.Y - tc * v.Y, w.Z + sc * u.Z - tc * v.Z);

            return Math.Sqrt(XEX.CN(tu, tu));
        }

        public static JLX O(DirectionVector O, DirectionVector AN, LLX HRVD, LLX HRVRD)
        {
            double Orb=0, Gra=0, Hor=0, Ver=0, Id=0,  W=0, Mh=0;
            DirectionVector MT = new DirectionVector();
            DirectionVector Az = new DirectionVector();

            // MT = O x AN is normal to both lines; for parallel directions it is zero, every
            // denominator below is 0, and the coordinates come out NaN.
            MT.X =(O.Y * AN.Z) - (O.Z * AN.Y);
            MT.Y =(O.Z * AN.X) - (O.X * AN.Z);
            MT.Z =(O.X * AN.Y) - (O.Y * AN.X);

            // Az = O x MT is normal to the plane through the first line and MT, and intersecting
            // the second line with that plane gives its closest point.
            Az.X = (O.Y * MT.Z) - (O.Z * MT.Y);
            Az.Y = (O.Z * MT.X) - (O.X * MT.Z);
            Az.Z = (O.X * MT.Y) - (O.Y * MT.X);

            // Orb is the parameter along AN from HRVRD: Az.(HRVD - HRVRD) / Az.AN.
            Orb = -((-((Az.X) * HRVD.X) - (Az.Y) * HRVD.Y - (Az.Z) * HRVD.Z) +
            (Az.X * HRVRD.X) + (Az.Y * HRVRD.Y) + (Az.Z * HRVRD.Z)) / ((Az.X * AN.X) + (Az.Y *AN.Y) + (Az.Z *AN.Z));

            Gra = HRVRD.X + AN.X * Orb;

            Hor= HRVRD.Y + AN.Y * Orb;

            Ver= HRVRD.Z + AN.Z * Orb;

            // Now Az = AN x MT, and the plane through the second line gives the first line's
            // closest point, at parameter Orb along O from HRVD.
            Az.X = (AN.Y * MT.Z) - (AN.Z * MT.Y);
            Az.Y = (AN.Z * MT.X) - (AN.X * MT.Z);
            Az.Z = (AN.X * MT.Y) - (AN.Y * MT.X);

            Orb= -((-((Az.X * HRVRD.X) + (Az.Y * HRVRD.Y) + (Az.Z * HRVRD.Z)) +
            (Az.X) * HRVD.X + (Az.Y) * HRVD.Y + (Az.Z) * HRVD.Z) / ((Az.X * O.X) + (Az.Y * O.Y) + (Az.Z * O.Z)));

            Id = HRVD.X + O.X * Orb;

            W = HRVD.Y + O.Y * Orb;

            Mh =HRVD.Z + O.Z * Orb;

            // The returned segment joins the closest point on the first line to the one on the
            // second. Its length comes from FieldGeometry.O.
            return new JLX(new LLX(Id, W, Mh), new LLX(Gra, Hor, Ver), FieldGeometry.O(Id, W, Mh, Gra, Hor, Ver), 0, "", "", 0, 0, 0, 0, 0, false, false, false, false);
        }

        public static bool O(LLX point, double minX, double minY, double minZ, double maxX, double maxY, double maxZ, DirectionVector direction, double tolerance)
        {
            // Each axis test (p - lo)(hi - p) >= 0 holds when p lies between the bounds in either
            // order; each bound moves out by that direction component times tolerance, and a
            // negative component moves it in. Example: min 0, max 10, direction 1, tolerance 0.5
            // accepts 10.5.
            if ((point.X - (minX - direction.X * tolerance)) * (maxX + direction.X * tolerance - point.X) >= 0)
            {
                if ((point.Y - (minY - direction.Y * tolerance)) * (maxY + direction.Y * tolerance - point.Y) >= 0)
                {
                    return (point.Z - (minZ - direction.Z * tolerance)) * (maxZ + direction.Z * tolerance - point.Z) >= 0;
                }
            }

            return false;
        }
    }
}
