/*
 * Static helpers build bilinear surface patches from grid values and paint window, loggia, sill
 * and cell shapes with System.Drawing. The patch builders read the four neighbouring grid values
 * at (j,i), (j+1,i), (j,i+1) and (j+1,i+1) and turn them into a corner value, two slopes and a
 * mixed term, so every caller must keep j+1 and i+1 inside the arrays. The drawing methods share
 * one pattern: derive corner points from a VolumeVisualization's xd/yd/zd bounds, map them to
 * pixels through a PlotArea (AN as the horizontal origin, NN as the baseline, with smaller y
 * higher on screen) or through nodes.O, round to int, then fill or stroke. Several methods paint
 * in layers, so the order of the fill calls decides which colour stays visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Numerics;
using ValvoZa.Classes.Graphic;
using devDept.Geometry;
using XGSLabGlobals.Enums;


namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Always returns exactly two patches for cell (j,i): the first is the geometry patch of
        /// NZ, the second a patch of magnitudes for the listed standards, or an all-zero patch for
        /// any other standard. Callers can rely on index 0 and index 1 existing.
        /// </summary>
        public static List<BilinearPatch> TRIANGLE_DESCRETIZATION(SortedList<double, double> SinAndCosList, double[,] NZ, URX AAU, URX BBU, URX CCU, URX DDU, Standard etalon, double dx, double dy, double L, bool cound_use, int j, int i)
        {
            List<BilinearPatch> Surfs = new List<BilinearPatch>();

            BilinearPatch Surf;
            // The four arguments are the coefficients of a + b·x + c·y + d·x·y that reproduce all
            // four corners. For corners 1 at (j,i), 3 at (j+1,i), 2 at (j,i+1) and 6 at (j+1,i+1)
            // with dx = dy = 1, this gives a = 1, b = 2, c = 1 and d = 1 + 6 − 3 − 2 = 2, and 1 +
            // 2 + 1 + 2 = 6 recovers the far corner. A zero dx or dy yields infinite or NaN
            // coefficients instead of an exception.
            Surf = new BilinearPatch(NZ[j, i], (NZ[j + 1, i] - NZ[j, i]) / dx, (NZ[j, i + 1] - NZ[j, i]) / dy, (NZ[j, i] + NZ[j + 1, i + 1] - NZ[j + 1, i] - NZ[j, i + 1]) / (dx * dy));
            Surfs.Add(Surf);



            if (etalon == Standard.SIST_NN_RGB || etalon == Standard.SIST_NN_MONO || etalon == Standard.SIST_NN_BIT || etalon == Standard.SIST_IN_MONO || etalon == Standard.SIST_IN_RGB)
            {
                double Z00, Zdx, Zdy, Zdxdy;
                // cound_use only switches which field is read from each URX, cZaddsCov or cZadds;
                // the corner pairing is the same in both branches: AAU with (j,i), BBU with
                // (j+1,i), CCU with (j,i+1) and DDU with (j+1,i+1).
                if (cound_use)
                {
                    // The corner magnitudes replace the raw NZ values in the same difference
                    // formulas as the first patch, so this patch has the same a, b, c, d layout.
                    Z00 = Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZaddsCov, SinAndCosList));
                    Zdx = (Complex.Abs(A.XEX.AN(NZ[j + 1, i], BBU.cZaddsCov, SinAndCosList)) - Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZaddsCov, SinAndCosList))) / dx;
                    Zdy = (Complex.Abs(A.XEX.AN(NZ[j, i + 1], CCU.cZaddsCov, SinAndCosList)) - Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZaddsCov, SinAndCosList))) / dy;
                    Zdxdy = (Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZaddsCov, SinAndCosList)) + Complex.Abs(A.XEX.AN(NZ[j + 1, i + 1], DDU.cZaddsCov, SinAndCosList))
                    - Complex.Abs(A.XEX.AN(NZ[j + 1, i], BBU.cZaddsCov, SinAndCosList))
                    - Complex.Abs(A.XEX.AN(NZ[j, i + 1], CCU.cZaddsCov, SinAndCosList))) / (dx * dy);
                }
                else
                {
                    Z00 = Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZadds, SinAndCosList));
                    Zdx = (Complex.Abs(A.XEX.AN(NZ[j + 1, i], BBU.cZadds, SinAndCosList)) - Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZadds, SinAndCosList))) / dx;
                    Zdy = (Complex.Abs(A.XEX.AN(NZ[j, i + 1], CCU.cZadds, SinAndCosList)) - Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZadds, SinAndCosList))) / dy;
                    Zdxdy = (Complex.Abs(A.XEX.AN(NZ[j, i], AAU.cZadds, SinAndCosList)) + Complex.Abs(A.XEX.AN(NZ[j + 1, i + 1], DDU.cZadds, SinAndCosList))
                    - Complex.Abs(A.XEX.AN(NZ[j + 1, i], BBU.cZadds, SinAndCosList))
                    - Complex.Abs(A.XEX.AN(NZ[j, i + 1], CCU.cZadds, SinAndCosList))) / (dx * dy); ;
                }
                Surf = new BilinearPatch(Z00, Zdx, Zdy, Zdxdy);
            }
            else Surf = new BilinearPatch(0, 0, 0, 0);
            Surfs.Add(Surf);
            return Surfs;
        }
        /// <summary>
        /// Builds a single geometry patch from Surf with the same corner-difference formula as the
        /// first patch in TRIANGLE_DESCRETIZATION; _j + 1 and _i + 1 must be valid indices.
        /// </summary>
        public static BilinearPatch O(double[,] Surf, int _j, int _i, double dx, double dy)
        {
            return new BilinearPatch(Surf[_j, _i], (Surf[_j + 1, _i] - Surf[_j, _i]) / dx, (Surf[_j, _i + 1] - Surf[_j, _i]) / dy, (Surf[_j, _i] + Surf[_j + 1, _i + 1] - Surf[_j + 1, _i] - Surf[_j, _i + 1]) / (dx * dy));
        }
        /// <summary>
        /// Gives the same coefficients as O for the same arguments. Only the method name differs,
        /// and this overload takes a double[,], which keeps it apart from the AN(double, …,
        /// SortedList) calls above.
        /// </summary>
        public static BilinearPatch AN(double[,] Surf, int _j, int _i, double dx, double dy)
        {
            return new BilinearPatch(Surf[_j, _i], (Surf[_j + 1, _i] - Surf[_j, _i]) / dx, (Surf[_j, _i + 1] - Surf[_j, _i]) / dy, (Surf[_j, _i] + Surf[_j + 1, _i + 1] - Surf[_j + 1, _i] - Surf[_j, _i + 1]) / (dx * dy));
        }

        /// <summary>
        /// Traces, at every elevation in OZCenterMatr, the two rectangle edges that meet at one
        /// corner. The angle decides which corner.
        /// </summary>
        public static void WindowBoard(Graphics g, PlotArea origin, VolumeVisualization windowVisualisation, double XDS, double YDS, BEX nodes, double CoefWindowScale, double[] OZCenterMatr, AxonometricParams AxonometricParams, Pen BriefPen, double angle = 0)
        {
            double x1a, x2a;
            double y1a = 0;
            double y2a = 0;
            double y3a = 0;
            double y4a = 0;

            LLX screen1a = new LLX(0, 0, 0);
            LLX screen2a = new LLX(0, 0, 0);
            LLX screen3a = new LLX(0, 0, 0);
            LLX screen4a = new LLX(0, 0, 0);

            // Corner 1 is (x1a, x2a) = (xd1, yd1). Corner 2 (y1a, y2a) lies the width xd2 − xd1
            // along direction CoefWindowScale. Corner 3 (y3a, y4a) adds the height yd2 − yd1 along
            // the perpendicular, and corner 4 (x3a, x4a) is corner 1 plus that perpendicular.
            // Example: xd1 = yd1 = 0, xd2 = 4, yd2 = 2, CoefWindowScale = 0 gives (0,0), (4,0),
            // (4,2), (0,2), up to floating-point residue of cos(π/2).
            x1a = windowVisualisation.xd1;
            x2a = windowVisualisation.yd1;

            y1a = windowVisualisation.xd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Cos(CoefWindowScale);
            y2a = windowVisualisation.yd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Sin(CoefWindowScale);

            y3a = windowVisualisation.xd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Cos(CoefWindowScale) + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Cos(Math.PI / 2 + CoefWindowScale);
            y4a = windowVisualisation.yd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Sin(CoefWindowScale) + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Sin(Math.PI / 2 + CoefWindowScale);

            double x3a = windowVisualisation.xd1 + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Cos(Math.PI / 2 + CoefWindowScale);
            double x4a = windowVisualisation.yd1 + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Sin(Math.PI / 2 + CoefWindowScale);

            foreach (double dt in OZCenterMatr)
            {
                // Elevations equal to positive infinity are skipped. Every other value, NaN
                // included, is projected and drawn.
                if (dt != double.PositiveInfinity)
                {
                    // The four corners are passed at elevation dt, and nodes.O returns their
                    // screen positions through the four ref LLX values that the branches below
                    // read.
                    nodes.O(x1a, x2a, dt, y1a, y2a, dt, y3a, y4a, dt, x3a, x4a, dt, XDS, YDS, AxonometricParams, origin, windowVisualisation, angle, ref screen1a, ref screen2a, ref screen3a, ref screen4a, false, false);
                    // The four branches draw edges 2-3 and 3-4, then 3-4 and 4-1, then 4-1 and
                    // 1-2, then 1-2 and 2-3. For example, angle 0.8 or −4.5 takes the second
                    // branch, 3.0 or −3.0 the third, and 4.5 or −1.0 the fourth. An angle exactly
                    // equal to one of the bounds passes every test strictly and draws nothing.
                    if (angle > 5.497787143782138 || angle < -5.497787143782138 || Math.Abs(angle) < 0.7853981633974483)
                    {
                        g.DrawLine(BriefPen, (int)Math.Round(screen2a.X, 0), (int)Math.Round(screen2a.Y, 0), (int)Math.Round(screen3a.X, 0), (int)Math.Round(screen3a.Y, 0));
                        g.DrawLine(BriefPen, (int)Math.Round(screen3a.X, 0), (int)Math.Round(screen3a.Y, 0), (int)Math.Round(screen4a.X, 0), (int)Math.Round(screen4a.Y, 0));
                    }
                    else if ((angle > 0.7853981633974483 && angle < 2.356194490192345) || (angle > -5.497787143782138 && angle < -3.9269908169872414))
                    {
                        g.DrawLine(BriefPen, (int)Math.Round(screen3a.X, 0), (int)Math.Round(screen3a.Y, 0), (int)Math.Round(screen4a.X, 0), (int)Math.Round(screen4a.Y, 0));
                        g.DrawLine(BriefPen, (int)Math.Round(screen4a.X, 0), (int)Math.Round(screen4a.Y, 0), (int)Math.Round(screen1a.X, 0), (int)Math.Round(screen1a.Y, 0));
                    }
                    else if ((angle > 2.356194490192345 && angle < 3.9269908169872414) || (angle > -3.9269908169872414 && angle < -2.356194490192345))
                    {
                        g.DrawLine(BriefPen, (int)Math.Round(screen4a.X, 0), (int)Math.Round(screen4a.Y, 0), (int)Math.Round(screen1a.X, 0), (int)Math.Round(screen1a.Y, 0));
                        g.DrawLine(BriefPen, (int)Math.Round(screen1a.X, 0), (int)Math.Round(screen1a.Y, 0), (int)Math.Round(screen2a.X, 0), (int)Math.Round(screen2a.Y, 0));
                    }
                    else if ((angle > 3.9269908169872414 && angle < 5.497787143782138) || (angle > -2.356194490192345 && angle < -0.7853981633974483))
                    {
                        g.DrawLine(BriefPen, (int)Math.Round(screen1a.X, 0), (int)Math.Round(screen1a.Y, 0), (int)Math.Round(screen2a.X, 0), (int)Math.Round(screen2a.Y, 0));
                        g.DrawLine(BriefPen, (int)Math.Round(screen2a.X, 0), (int)Math.Round(screen2a.Y, 0), (int)Math.Round(screen3a.X, 0), (int)Math.Round(screen3a.Y, 0));
                    }
                }
            }
        }

        /// <summary>
        /// Writes the start corner and the signed extents of the window through the refs. The ref
        /// inputs are ignored and always overwritten.
        /// </summary>
        public static void O(VolumeVisualization windowVisualisation, ref double X00, ref double Y00, ref double dX, ref double dY)
        {
            double R = 0;
            // Only an alfa of exactly 0 takes the shortcut. Example of the rotated case: with alfa
            // = π, cos(π + θ) = −cos θ makes X00 = xd1 + dX/2 + dX/2 = xd2 and Y00 = yd2, the
            // opposite corner.
            if (windowVisualisation.alfa != 0)
            {
                dX = windowVisualisation.xd2 - windowVisualisation.xd1;
                dY = windowVisualisation.yd2 - windowVisualisation.yd1;
                // R is half the diagonal. The start point is the centre minus R along alfa plus the diagonal angle.
                // For dX = dY = 2, R = √2; at alfa → 0 this gives back (xd1, yd1), which matches
                // the else branch.
                R = Math.Sqrt(Math.Pow(dX / 2, 2) + Math.Pow(dY / 2, 2));
                X00 = windowVisualisation.xd1 + dX / 2 - R * Math.Cos(windowVisualisation.alfa + Math.Atan2(dY, dX));
                Y00 = windowVisualisation.yd1 + dY / 2 - R * Math.Sin(windowVisualisation.alfa + Math.Atan2(dY, dX));
            }
            else
            {
                X00 = windowVisualisation.xd1;
                Y00 = windowVisualisation.yd1;
                dX = windowVisualisation.xd2 - windowVisualisation.xd1;
                dY = windowVisualisation.yd2 - windowVisualisation.yd1;
            }
        }

        /// <summary>
        /// Draws the closed outline of the rectangle at elevation 0. The corners are computed
        /// exactly as in WindowBoard, but all four edges are stroked whatever the angle.
        /// </summary>
        public static void Loggia(Graphics g, PlotArea origin, VolumeVisualization windowVisualisation, BEX nodes, double XDS, double YDS, double CoefWindowScale, AxonometricParams AxonometricParams, double angle = 0)
        {
            double x1a, x2a;
            double y1a = 0;
            double y2a = 0;
            double y3a = 0;
            double y4a = 0;

            LLX screen1a = new LLX(0, 0, 0);
            LLX screen2a = new LLX(0, 0, 0);
            LLX screen3a = new LLX(0, 0, 0);
            LLX screen4a = new LLX(0, 0, 0);

            x1a = windowVisualisation.xd1;
            x2a = windowVisualisation.yd1;

            y1a = windowVisualisation.xd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Cos(CoefWindowScale);
            y2a = windowVisualisation.yd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Sin(CoefWindowScale);

            y3a = windowVisualisation.xd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Cos(CoefWindowScale) + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Cos(Math.PI / 2 + CoefWindowScale);
            y4a = windowVisualisation.yd1 + (windowVisualisation.xd2 - windowVisualisation.xd1) * Math.Sin(CoefWindowScale) + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Sin(Math.PI / 2 + CoefWindowScale);

            double x3a = windowVisualisation.xd1 + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Cos(Math.PI / 2 + CoefWindowScale);
            double x4a = windowVisualisation.yd1 + (windowVisualisation.yd2 - windowVisualisation.yd1) * Math.Sin(Math.PI / 2 + CoefWindowScale);

            // The dashed 2-pixel black pen is built here on each call, so the outline style does
            // not depend on any pen the caller holds.
            Pen myPen = new Pen(Color.Black);
            myPen.Width = 2;
            myPen.DashStyle = DashStyle.Dash;

            nodes.O(x1a, x2a, 0, y1a, y2a, 0, y3a, y4a, 0, x3a, x4a, 0, XDS, YDS, AxonometricParams, origin, windowVisualisation, angle, ref screen1a, ref screen2a, ref screen3a, ref screen4a, false, false);
            
            // The four DrawLine calls go 1→2→3→4→1, which closes the loop in corner order.
            g.DrawLine(myPen, (int)Math.Round(screen1a.X, 0), (int)Math.Round(screen1a.Y, 0), (int)Math.Round(screen2a.X, 0), (int)Math.Round(screen2a.Y, 0));

            g.DrawLine(myPen, (int)Math.Round(screen2a.X, 0), (int)Math.Round(screen2a.Y, 0), (int)Math.Round(screen3a.X, 0), (int)Math.Round(screen3a.Y, 0));
            g.DrawLine(myPen, (int)Math.Round(screen3a.X, 0), (int)Math.Round(screen3a.Y, 0), (int)Math.Round(screen4a.X, 0), (int)Math.Round(screen4a.Y, 0));
            g.DrawLine(myPen, (int)Math.Round(screen4a.X, 0), (int)Math.Round(screen4a.Y, 0), (int)Math.Round(screen1a.X, 0), (int)Math.Round(screen1a.Y, 0));

        }

        /// <summary>
        /// Paints a sill profile of width coef·wr, bottom-aligned on origin.NN. A band of height
        /// |hr − hd| is filled first, then a band of height max(hd, 0) over its lower part, then a
        /// line along the top of the second band. Example: hr = 3, hd = 1, coef = 10, wr = 2, NN =
        /// 100 gives the first band over y 80..100, the second over 90..100 and the line at y = 90.
        /// </summary>
        public static void SKEW_SILL(double hr, double hd, double wr, PlotArea origin, Graphics g, ChartSettings ColorScheme, double coef, Bitmap ImagetGf)
        {
            Pen BriefPen = new Pen(Color.Brown);
            SolidBrush brush = new SolidBrush(Color.Black);
            List<JLX> lll1 = new List<JLX>();
            Point[] p = new Point[3];
            brush.Color = ColorScheme.NN[21];
            g.FillRectangle(brush, origin.AN, (int)Math.Round(origin.NN - coef * Math.Abs(hr - hd), 0), (int)Math.Round(coef * wr, 0), (int)Math.Round(coef * Math.Abs(hr - hd), 0));
            brush.Color = ColorScheme.NN[22];
            // The width uses Ceiling and the first band uses Round, so the second band can be a
            // pixel wider. A negative hd gives a zero-height band, and the line then sits at
            // origin.NN.
            g.FillRectangle(brush, origin.AN, (int)Math.Round(origin.NN - coef * Math.Max(hd, 0), 0), (int)Math.Ceiling(coef * wr), (int)Math.Round(coef * Math.Max(hd, 0), 0));
            g.DrawLine(BriefPen, origin.AN, (int)Math.Round(origin.NN - coef * Math.Max(hd, 0), 0), origin.XN, (int)Math.Round(origin.NN - coef * Math.Max(hd, 0), 0));
        }

        /// <summary>
        /// Fills a triangle fan for each material zone and then paints four bands around the window
        /// from the zd1/zd2 bounds. The bands are painted after the fans, so they cover any fan
        /// pixels they overlap.
        /// </summary>
        public static void Windows(VolumeVisualization windowVisualisation, PlotArea origin, Graphics g, ChartSettings ColorScheme, List<SoilZonePoint> Material, List<JLX> Zpoints, double coef, Bitmap ImagetGf, bool sublight = false, bool isRoomIndoor = false)
        {
            int index = 0;
            int x1, x2, x3, y1, y2, y3;
            double xsr = 0, ysr = 0;
            double X00 = windowVisualisation.xd1;
            double Y00 = windowVisualisation.yd1;
            SolidBrush brush = new SolidBrush(Color.Black);
            List<JLX> lll1 = new List<JLX>();
            Point[] p = new Point[3];

            foreach (SoilZonePoint us1 in Material)
            {

                ZLX zds1 = new ZLX();
                zds1.tf = us1;
                // NN[24] is used only when sublight is set and the zone's Soil flag is true. Every
                // other case uses NN[23].
                if (sublight)
                {
                    if (zds1.tf.Soil)
                        brush.Color = ColorScheme.NN[24];
                    else brush.Color = ColorScheme.NN[23];
                }
                else brush.Color = ColorScheme.NN[23];
                xsr = 0;
                ysr = 0;
                index = 0;
                // The segments of the zone are those in Zpoints that pass the zone's O predicate.
                // Their Start points are averaged to give the common apex of the fan.
                lll1 = Zpoints.Where(zds1.O).ToList();
                foreach (JLX j1 in lll1)
                {
                    xsr = xsr + j1.Start.X;
                    ysr = ysr + j1.Start.Y;
                    index++;
                }
                // With no matching segments, both sums divide 0 by 0 and give NaN. The drawing
                // loop then has no elements, so that NaN is never turned into pixels.
                xsr = xsr / index;
                ysr = ysr / index;
                index = 1;
                foreach (JLX j1 in lll1)
                {
                    JLX lll = j1;
                    // Each model point is shifted right by zd2 − zd1 before scaling. The y mapping
                    // takes the absolute value of the offset from yd1, so points below yd1 are
                    // drawn mirrored above the baseline.
                    x1 = (int)Math.Ceiling(origin.AN + coef * (windowVisualisation.zd2 - windowVisualisation.zd1 + lll.Start.X - windowVisualisation.xd1));
                    x2 = (int)Math.Ceiling(origin.AN + coef * (windowVisualisation.zd2 - windowVisualisation.zd1 + lll.End.X - windowVisualisation.xd1));
                    x3 = (int)Math.Ceiling(origin.AN + coef * (windowVisualisation.zd2 - windowVisualisation.zd1 + xsr - windowVisualisation.xd1));
                    y1 = (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2 - windowVisualisation.zd1 + lll.Start.Y - windowVisualisation.yd1));
                    y2 = (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2 - windowVisualisation.zd1 + lll.End.Y - windowVisualisation.yd1));
                    y3 = (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2 - windowVisualisation.zd1 + ysr - windowVisualisation.yd1));
                    Point a = new Point(x1, y1);
                    Point b = new Point(x2, y2);
                    Point c = new Point(x3, y3);
                    p[0] = a; p[1] = b; p[2] = c;
                    // Each segment plus the centroid forms one triangle, so a closed outline of n
                    // segments is filled as n triangles sharing the apex.
                    g.FillPolygon(brush, p);
                    index++;
                }
            }

            brush.Color = ColorScheme.NN[22];

            // This band is bottom-aligned on origin.NN with height coef·max(zd2, 0). The next band
            // sits directly above it with height coef·|min(zd1, 0)|. Example: zd1 = −1, zd2 = 2,
            // coef = 10, NN = 100 gives y 80..100 here and y 70..80 for the next band.
            g.FillRectangle(brush, (int)Math.Ceiling(origin.AN + coef * (windowVisualisation.zd2 - windowVisualisation.zd1)), (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2)), (int)Math.Ceiling(coef * Math.Abs(windowVisualisation.xd2 - windowVisualisation.xd1)), (int)Math.Ceiling(coef * Math.Abs(Math.Max(windowVisualisation.zd2, 0))));


            brush.Color = ColorScheme.NN[21];

            g.FillRectangle(brush, (int)Math.Round(origin.AN + coef * (windowVisualisation.zd2 - windowVisualisation.zd1)), (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2 - windowVisualisation.zd1)), (int)Math.Ceiling(coef * Math.Abs(windowVisualisation.xd2 - windowVisualisation.xd1)), (int)Math.Ceiling(coef * Math.Abs(Math.Min(windowVisualisation.zd1, 0))));




            brush.Color = ColorScheme.NN[22];
            // The two vertical bands span the window height yd2 − yd1 above the zd2 − zd1 offset.
            // The NN[22] band starts at origin.AN, and the NN[21] band starts at AN + coef·zd2
            // with width coef·|min(zd1, 0)|.
            g.FillRectangle(brush, origin.AN, (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2 - windowVisualisation.zd1 + windowVisualisation.yd2 - windowVisualisation.yd1)), (int)Math.Ceiling(coef * Math.Abs(Math.Max(windowVisualisation.zd2, 0))), (int)Math.Ceiling(coef * Math.Abs(windowVisualisation.yd2 - windowVisualisation.yd1)));

            brush.Color = ColorScheme.NN[21];
            g.FillRectangle(brush, (int)Math.Round(origin.AN + coef * windowVisualisation.zd2, 0), (int)Math.Ceiling(origin.NN - coef * Math.Abs(windowVisualisation.zd2 - windowVisualisation.zd1 + windowVisualisation.yd2 - windowVisualisation.yd1)), (int)Math.Ceiling(coef * Math.Abs(Math.Min(windowVisualisation.zd1, 0))), (int)Math.Ceiling(coef * Math.Abs(windowVisualisation.yd2 - windowVisualisation.yd1)));
        }

        /// <summary>
        /// Returns the four corners of cell (j,i) in order (j,i), (j+1,i), (j+1,i+1), (j,i+1),
        /// which walks once around the cell. All three arrays must allow j + 1 and i + 1, and
        /// _SurfNumber must index the chosen palette.
        /// </summary>
        public static List<PointRGB> Triangle(ChartSettings colorScheme, double[,] OZCA, double[,] OZSA, double[,] OZBA, int _SurfNumber, int j, int i, bool Zcounduse = false)
        {
            List<PointRGB> ListPointsRGB = new List<PointRGB>();
            Color clr;

            if (Zcounduse)
            {
                // Zcounduse selects the NN palette instead of MbColors for the same surface number.
                clr = colorScheme.NN[_SurfNumber];
            }
            else
            {
                clr = colorScheme.MbColors[_SurfNumber];
            }

            ListPointsRGB.Add(new PointRGB(OZCA[j, i], OZSA[j, i], OZBA[j, i], clr));
            ListPointsRGB.Add(new PointRGB(OZCA[j + 1, i], OZSA[j + 1, i], OZBA[j + 1, i], clr));
            ListPointsRGB.Add(new PointRGB(OZCA[j + 1, i + 1], OZSA[j + 1, i + 1], OZBA[j + 1, i + 1], clr));
            ListPointsRGB.Add(new PointRGB(OZCA[j, i + 1], OZSA[j, i + 1], OZBA[j, i + 1], clr));
            return ListPointsRGB;
        }

        /// <summary>
        /// Fills one axis-aligned rectangle for cell (j,i) of layer k. Opposite corners (j,i) and
        /// (j+1,i+1) are resolved and projected, and their x and the [2] components are crossed to
        /// form the other two corners.
        /// </summary>
        public static void Cell(Graphics g, ChartSettings colorScheme, TCX NZ, VolumeVisualization visualization, float[,] TB, float[,] B, PlotArea nd, double C1, int j, int i, int k, float Ring, bool Boley, int Surf)
        {
            // The scratch buffer is sized like TB and created fresh on each call, so nothing
            // carries over between cells.
            float[,] buffer = new Single[TB.GetLength(0), TB.GetLength(1)];
            Point A00Pc, A01Pc, A11Pc, A10Pc;
            SolidBrush MySolidBrushl = new SolidBrush(Color.White);
            float x0 = 0;
            float y0 = 0;
            float h0 = 0;
            double[] A00 = new Double[4];
            double[] A11 = new Double[4];
            // x0, y0 and h0 are passed by ref and reused for both corners. Each projection runs
            // before the next XEX.O call, so the second call cannot disturb the first result.
            XEX.O(ref x0, ref y0, ref h0, TB, B, buffer, j, i, 0, 0, k, NZ);
            A00 = XEX.ProjectToSection(new LLX(x0, y0, h0), visualization, C1, nd);
            XEX.O(ref x0, ref y0, ref h0, TB, B, buffer, j + 1, i + 1, 0, 0, k, NZ);
            A11 = XEX.ProjectToSection(new LLX(x0, y0, h0), visualization, C1, nd);
            // The polygon goes (x00, y00) → (x11, y00) → (x11, y11) → (x00, y11), the perimeter
            // order FillPolygon needs for a rectangle. The names A11Pc and A10Pc do not follow the
            // coordinates they hold.
            A00Pc = new Point((int)Math.Round(A00[0], 0), (int)Math.Round(A00[2], 0));
            A11Pc = new Point((int)Math.Round(A11[0], 0), (int)Math.Round(A00[2], 0));
            A10Pc = new Point((int)Math.Round(A11[0], 0), (int)Math.Round(A11[2], 0));
            A01Pc = new Point((int)Math.Round(A00[0], 0), (int)Math.Round(A11[2], 0));
            Point[] polygon = new Point[] { A00Pc, A11Pc, A10Pc, A01Pc };
            // The alpha comes from XEX.O(Ring) in both branches. Boley picks the fixed RGB 127,
            // 255, 212, and otherwise the RGB of MbColors[Surf] is used.
            if (Boley) MySolidBrushl.Color = Color.FromArgb(XEX.O(Ring), 127, 255, 212);
            else MySolidBrushl.Color = Color.FromArgb(XEX.O(Ring), (int)colorScheme.MbColors[Surf].R, (int)colorScheme.MbColors[Surf].G, (int)colorScheme.MbColors[Surf].B);
            g.FillPolygon(MySolidBrushl, polygon);
            // The brush is created per call and disposed here after its single fill.
            MySolidBrushl.Dispose();
        }

        /// <summary>
        /// Maps a point to [x, y] as AN + scale·X and NN + scale·(Z − zd1), and Y plays no part.
        /// Both values are clamped at 0, so AN = 10, scale = 2, X = −8 gives −6, returned as 0.
        /// </summary>
        public static double[] ProjectToFront(LLX point, VolumeVisualization visualization, double scale, PlotArea origin)
        {
            double[] NNN = new double[2];
            NNN[0] = Math.Max(origin.AN + scale * point.X, 0);
            NNN[1] = Math.Max(origin.NN + scale * (point.Z - visualization.zd1), 0);
            return NNN;
        }
    }
}
