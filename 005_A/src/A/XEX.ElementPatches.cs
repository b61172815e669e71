/*
 * Draws soil-zone views onto a System.Drawing surface and builds patch data for single grid cells.
 * The first O projects the volume's base rectangle, fills two side panels chosen by the view
 * angle, then fills each element as a fan of triangles around the mean of its segment start
 * points. Those drawing steps reuse one brush and one triangle buffer. The Patch overload and both
 * SeccionLine overloads read the cell corners (row, column) through (row+1, column+1), so row and
 * column must stay at least one below each array's upper bound. Those three catch any exception,
 * pass it to VL.O and return whatever they had built, while the nearest-limit and
 * admissible-voltage helpers have no handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using ValvoZa.Classes.Graphic;
using XGSLabGlobals.Enums;
using XGSLabData.db;

namespace A
{
    public static partial class XEX
    {
        public static void O(VolumeVisualization volume, List<SoilZonePoint> elements, List<JLX> segments, double shiftX, double shiftY, PlotArea view, System.Drawing.Graphics graphics, ChartSettings palette, BEX projector, double angle, double tilt, AxonometricParams axonometric, bool highlightSoil = false, bool whiteFill = false)
        {
            // One brush is recolored before every fill below, in the side panels and in each
            // element, so its colour must be set just before each FillPolygon call.
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            // A single triangle buffer serves every segment; FillPolygon reads it during each
            // call, so the next iteration can overwrite it.
            System.Drawing.Point[] triangle = new System.Drawing.Point[3];

            // These receive the four projected corners of the volume's base rectangle through the
            // ref arguments of projector.O.
            LLX corner1 = new LLX(0.0, 0.0, 0.0);
            LLX corner2 = new LLX(0.0, 0.0, 0.0);
            LLX corner3 = new LLX(0.0, 0.0, 0.0);
            LLX corner4 = new LLX(0.0, 0.0, 0.0);

            // Math.Round uses round-half-to-even by default, so 2.5 becomes 2 and 3.5 becomes 4
            // before the int cast.
            System.Drawing.Point ToPoint(LLX projected)
            {
                return new System.Drawing.Point((int)Math.Round(projected.X), (int)Math.Round(projected.Y));
            }

            // The angle is passed through FN before the range tests below, which compare it
            // against multiples of π/4 between -2π and 2π.
            angle = FN(angle);
            // Corners are given in the order (xd1,yd1), (xd2,yd1), (xd2,yd2), (xd1,yd2), all at z
            // = 0, so corner1 and corner3 are diagonal, as are corner2 and corner4.
            projector.O(volume.xd1, volume.yd1, 0.0, volume.xd2, volume.yd1, 0.0, volume.xd2, volume.yd2, 0.0, volume.xd1, volume.yd2, 0.0, shiftX, shiftY, axonometric, view, volume, angle, ref corner1, ref corner2, ref corner3, ref corner4, false, false);

            System.Drawing.Point point1 = ToPoint(corner1);
            System.Drawing.Point point2 = ToPoint(corner2);
            System.Drawing.Point point3 = ToPoint(corner3);
            System.Drawing.Point point4 = ToPoint(corner4);

            // Each Y difference is truncated to int before the max is taken. Example: corner1.Y =
            // 100, corner2.Y = 130.7 and corner3.Y = 90 give 30 and 10, so height = 4 * 30 = 120.
            int height = 4 * Math.Max((int)Math.Abs(corner1.Y - corner2.Y), (int)Math.Abs(corner1.Y - corner3.Y));

            // Fills two quadrilaterals that share the edge back–front. One extends up the screen
            // (smaller Y) in palette entry 21, and the other extends down in entry 22.
            void FillSides(System.Drawing.Point front, System.Drawing.Point back, bool doubled)
            {
                // In the doubled case the panel corners are built as Y - factor * height and
                // Y + factor * height, so only the height is multiplied by 2.
                int factor = doubled ? 2 : 1;
                System.Drawing.Point[] upper = new System.Drawing.Point[]
                {
                    back,
                    front,
                    new System.Drawing.Point(front.X, front.Y - factor * height),
                    new System.Drawing.Point(back.X, back.Y - factor * height)
                };
                brush.Color = palette.NN[21];
                graphics.FillPolygon(brush, upper);

                System.Drawing.Point[] lower = new System.Drawing.Point[]
                {
                    back,
                    front,
                    new System.Drawing.Point(front.X, front.Y + factor * height),
                    new System.Drawing.Point(back.X, back.Y + factor * height)
                };
                brush.Color = palette.NN[22];
                graphics.FillPolygon(brush, lower);
            }

            // The branches are tested in order, so a shared boundary goes to the first match:
            // exactly 7π/4 takes the doubled point1/point3 branch, not the later single
            // point2/point4 one. An angle outside [-2π, 2π] matches no branch, and no side panels
            // are drawn.
            if (angle >= -Math.PI / 4 && angle < Math.PI / 4)
                FillSides(point2, point4, false);
            else if (angle >= Math.PI / 4 && angle < 3 * Math.PI / 4)
                FillSides(point3, point1, true);
            else if (angle >= 3 * Math.PI / 4 && angle < 5 * Math.PI / 4)
                FillSides(point4, point2, true);
            else if (angle >= 5 * Math.PI / 4 && angle <= 7 * Math.PI / 4)
                FillSides(point1, point3, true);
            else if (angle >= 7 * Math.PI / 4 && angle <= 2 * Math.PI)
                FillSides(point2, point4, false);
            else if (angle >= -3 * Math.PI / 4 && angle < -Math.PI / 4)
                FillSides(point1, point3, true);
            else if (angle >= -5 * Math.PI / 4 && angle < -3 * Math.PI / 4)
                FillSides(point4, point2, true);
            else if (angle >= -7 * Math.PI / 4 && angle < -5 * Math.PI / 4)
                FillSides(point3, point1, true);
            else if (angle >= -2 * Math.PI && angle < -7 * Math.PI / 4)
                FillSides(point2, point4, false);

            // Elements are drawn in list order, so a later element paints over an earlier one
            // wherever they overlap.
            foreach (SoilZonePoint element in elements)
            {
                // The selector carries the current element in tg, and segments.Where uses
                // selector.O to choose the segments drawn for it.
                SLX selector = new SLX();
                selector.tg = element;

                // Highlighting a Soil element takes precedence over whiteFill. Otherwise the fill
                // is entry 23, unless whiteFill asks for opaque white.
                if (highlightSoil && element.Soil)
                    brush.Color = palette.NN[24];
                else if (!whiteFill)
                    brush.Color = palette.NN[23];
                else
                    brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);

                // The centre is the plain mean of segment start points in unprojected coordinates;
                // end points are not counted. Starts (0,0), (4,0) and (4,2) give a centre of (8/3,
                // 2/3).
                double centerX = 0.0;
                double centerY = 0.0;
                int count = 0;
                List<JLX> elementSegments = segments.Where(selector.O).ToList();
                foreach (JLX segment in elementSegments)
                {
                    centerX += segment.Start.X;
                    centerY += segment.Start.Y;
                    count++;
                }
                // With no matching segments, count is 0 and the centre becomes NaN, but the next
                // loop then has nothing to draw.
                centerX /= count;
                centerY /= count;

                // Each segment and the centre form one triangle, so the area outlined by the
                // element's segments is filled as a fan.
                foreach (JLX segment in elementSegments)
                {
                    LLX start = O(segment.Start.X, segment.Start.Y, 0.0, angle, shiftX, shiftY, view.NN, axonometric);
                    LLX end = O(segment.End.X, segment.End.Y, 0.0, angle, shiftX, shiftY, view.NN, axonometric);
                    // The centre is projected again on every pass with the same arguments, so it
                    // lands on the same pixel for each triangle.
                    LLX center = O(centerX, centerY, 0.0, angle, shiftX, shiftY, view.NN, axonometric);
                    triangle[0] = ToPoint(start);
                    triangle[1] = ToPoint(end);
                    triangle[2] = ToPoint(center);
                    graphics.FillPolygon(brush, triangle);
                }
            }
        }
        #region Compute Distance Min
        /// <summary>
        /// Returns the limit whose (X, Y) point lies nearest to (x, y) by FieldGeometry.O, with z
        /// set to 0 on both sides.
        /// </summary>
        public static Limits O(List<Limits> limits, double x, double y)
        {
            Limits nearest = limits[0];
            // This starting bound means that if every distance is 1e9 or more, limits[0] is
            // returned. An empty list throws at limits[0].
            double minDistance = 1000000000.0;
            foreach (Limits limit in limits)
            {
                double distance = FieldGeometry.O(x, y, 0, limit.X, limit.Y, 0);
                // The strict less-than keeps the first of several equally near limits.
                if (distance < minDistance)
                {
                    minDistance = distance;
                    nearest = limit;
                }
            }
            return nearest;
        }
        #endregion

        #region Patch 
        /// <summary>
        /// Builds one grid cell's four coloured corner points and four corner values. For Raudales
        /// and for uncovered RaudalesCov it also calls Triangle first.
        /// </summary>
        public static PointRGB_Value O(Double[,] x, Double[,] y, Double[,] z, TCX axonometric, ColorCode analysis, bool covered, ChartSettings palette, int colorIndex, int margin, int row, int column, Double[] values)
        {
            PointRGB_Value PointRGB_Value = new PointRGB_Value();
            try
            {
                if (analysis == ColorCode.Raudales)
                {
                    // Triangle is called only when colorIndex is outside the open band (0, length
                    // - margin - 1). Example: with 20 palette rows and margin 2, indices 1 to 16
                    // skip it, while 0 or 17 and above trigger it.
                    if (!(colorIndex < palette.MbColors.GetLength(0) - margin - 1 && colorIndex > 0))
                    {
                        // Indices above 14 are replaced by 0 before Triangle is called, so 17 is
                        // passed as 0.
                        Triangle(palette, x, y, z, (colorIndex > 14 ? 0 : colorIndex), row, column, false);
                    }
                }
                else if (analysis == ColorCode.RaudalesCov && !covered)
                {
                    Triangle(palette, x, y, z, colorIndex, row, column, true);
                }


                // Corners are added around the cell perimeter: (row,col), (row,col+1),
                // (row+1,col+1), (row+1,col). All four share palette entry colorIndex, and values
                // must hold at least four entries, which are added in the same order.
                PointRGB_Value.Points.Add(new devDept.Geometry.PointRGB(x[row, column], y[row, column], z[row, column], palette.NN[colorIndex]));
                PointRGB_Value.Points.Add(new devDept.Geometry.PointRGB(x[row, column + 1], y[row, column + 1], z[row, column + 1], palette.NN[colorIndex]));
                PointRGB_Value.Points.Add(new devDept.Geometry.PointRGB(x[row + 1, column + 1], y[row + 1, column + 1], z[row + 1, column + 1], palette.NN[colorIndex]));
                PointRGB_Value.Points.Add(new devDept.Geometry.PointRGB(x[row + 1, column], y[row + 1, column], z[row + 1, column], palette.NN[colorIndex]));
                PointRGB_Value.Values.Add(values[0]);
                PointRGB_Value.Values.Add(values[1]);
                PointRGB_Value.Values.Add(values[2]);
                PointRGB_Value.Values.Add(values[3]);
            }
            catch (Exception ex)
            {
                // After an out-of-range index, the points already added stay in the returned
                // object, so it can hold fewer than four.
                VL.O("Patch", ex, null);
            }
            return PointRGB_Value;
        }
        #endregion

        #region Drawing Point
        /// <summary>
        /// Forwards the grid arrays, view, volume, palette, scale, cell position, colour index,
        /// size, fill flag and mode to Cell.
        /// </summary>
        public static void O(float[,] xs, float[,] ys, TCX axonometric, System.Drawing.Graphics graphics, PlotArea view, bool highlighted, VolumeVisualization volume, ChartSettings palette, double scale, float size, bool filled, int index, int colorIndex, int row, int column, int mode)
        {
            Cell(graphics, palette, axonometric, volume, xs, ys, view, scale, row, column, colorIndex, size, filled, mode);
        }
        #endregion

        #region Secction Line
        /// <summary>
        /// Returns two patches for one cell. The first comes from the corner differences value
        /// minus potential, and the second from those differences combined with each corner's
        /// cZaddt or cZaddtCov through spectrum.
        /// </summary>
        public static List<BilinearPatch> O(SortedList<double, double> spectrum, Complex[,] potentials, Complex value00, Complex value10, Complex value01, Complex value11, Standard standard, TCX settings, URX corner00, URX corner10, URX corner01, URX corner11, int row, int column)
        {
            List<BilinearPatch> sections = new List<BilinearPatch>();
            try
            {
                // Suffixes give row then column, so value10 pairs with potentials[row+1, column]
                // and value01 pairs with potentials[row, column+1].
                Complex difference00 = value00 - potentials[row, column];
                Complex difference10 = value10 - potentials[row + 1, column];
                Complex difference01 = value01 - potentials[row, column + 1];
                Complex difference11 = value11 - potentials[row + 1, column + 1];
                double first = 0.0;
                double second = 0.0;
                double third = 0.0;
                double fourth = 0.0;
                // AN reduces the four complex corner values, together with settings.VN and
                // settings.IN, into the four numbers of the first patch.
                AN(difference00, difference10, difference01, difference11, settings.VN, settings.IN, ref first, ref second, ref third, ref fourth);
                BilinearPatch section = new BilinearPatch(first, second, third, fourth);
                sections.Add(section);
                double totalFirst = 0.0;
                double totalSecond = 0.0;
                double totalThird = 0.0;
                double totalFourth = 0.0;
                // Only the five listed standards get a computed second patch; any other gets all
                // zeros, so the list still holds two entries.
                switch (standard)
                {
                    case Standard.IEEE80_2000:
                    case Standard.IEEE80_2013:
                    case Standard.IEC61936:
                    case Standard.EN50522:
                    case Standard.IEEE80_2023:
                        {
                            Complex total00;
                            Complex total10;
                            Complex total01;
                            Complex total11;
                            // settings.jy selects cZaddtCov over cZaddt at every one of the four
                            // corners.
                            if (settings.jy)
                            {
                                total00 = O(difference00, corner00.cZaddtCov, spectrum);
                                total10 = O(difference10, corner10.cZaddtCov, spectrum);
                                total01 = O(difference01, corner01.cZaddtCov, spectrum);
                                total11 = O(difference11, corner11.cZaddtCov, spectrum);
                            }
                            else
                            {
                                total00 = O(difference00, corner00.cZaddt, spectrum);
                                total10 = O(difference10, corner10.cZaddt, spectrum);
                                total01 = O(difference01, corner01.cZaddt, spectrum);
                                total11 = O(difference11, corner11.cZaddt, spectrum);
                            }
                            AN(total00, total10, total01, total11, settings.VN, settings.IN, ref totalFirst, ref totalSecond, ref totalThird, ref totalFourth);
                            section = new BilinearPatch(totalFirst, totalSecond, totalThird, totalFourth);
                            break;
                        }
                    default:
                        section = new BilinearPatch(0.0, 0.0, 0.0, 0.0);
                        break;
                }
                sections.Add(section);
            }
            catch (Exception ex)
            {
                // If an exception is thrown, the returned list may hold zero or one patch instead
                // of two.
                VL.O("SeccionLine", ex, null);
            }
            return sections;
        }
        /// <summary>
        /// Gives the same two-patch result from real potentials directly, with no standard switch,
        /// so the second patch is always computed.
        /// </summary>
        public static List<BilinearPatch> O(SortedList<double, double> spectrum, Double[,] potentials, TCX settings, URX corner00, URX corner10, URX corner01, URX corner11, int row, int column)
        {
            List<BilinearPatch> sections = new List<BilinearPatch>();
            try
            {
                // Each double converts implicitly to a Complex with zero imaginary part.
                Complex potential00 = potentials[row, column];
                Complex potential10 = potentials[row + 1, column];
                Complex potential01 = potentials[row, column + 1];
                Complex potential11 = potentials[row + 1, column + 1];
                double first = 0.0;
                double second = 0.0;
                double third = 0.0;
                double fourth = 0.0;
                double totalFirst = 0.0;
                double totalSecond = 0.0;
                double totalThird = 0.0;
                double totalFourth = 0.0;
                AN(potential00, potential10, potential01, potential11, settings.VN, settings.IN, ref first, ref second, ref third, ref fourth);
                BilinearPatch section = new BilinearPatch(first, second, third, fourth);
                sections.Add(section);
                if (settings.jy)
                {
                    Complex total00 = O(potential00, corner00.cZaddtCov, spectrum);
                    Complex total10 = O(potential10, corner10.cZaddtCov, spectrum);
                    Complex total01 = O(potential01, corner01.cZaddtCov, spectrum);
                    Complex total11 = O(potential11, corner11.cZaddtCov, spectrum);
                    AN(total00, total10, total01, total11, settings.VN, settings.IN, ref totalFirst, ref totalSecond, ref totalThird, ref totalFourth);
                }
                else
                {
                    Complex total00 = O(potential00, corner00.cZaddt, spectrum);
                    Complex total10 = O(potential10, corner10.cZaddt, spectrum);
                    Complex total01 = O(potential01, corner01.cZaddt, spectrum);
                    Complex total11 = O(potential11, corner11.cZaddt, spectrum);
                    AN(total00, total10, total01, total11, settings.VN, settings.IN, ref totalFirst, ref totalSecond, ref totalThird, ref totalFourth);
                }
                section = new BilinearPatch(totalFirst, totalSecond, totalThird, totalFourth);
                sections.Add(section);
            }
            catch (Exception ex)
            {
                VL.O("SeccionLine", ex, null);
            }
            return sections;
        }
        #endregion


        /// <summary>
        /// Picks the admissible voltage pair for a limit.
        /// </summary>
        public static AdmissibleVoltages O(Limits limits, bool covered)
        {
            AdmissibleVoltages Litp = null;
            // LimitsSelection 1 uses el_Utp and el_Usp whatever covered is, and 2 picks the _cov
            // pair when covered. Any other value returns null, so callers must handle null.
            if (limits.LimitsSelection == 1)
            {
                Litp = new AdmissibleVoltages(limits.el_Utp, limits.el_Usp);
            }
            else if (limits.LimitsSelection == 2)
            {
                if (!covered)
                    Litp = new AdmissibleVoltages(limits.el_Ustp, limits.el_Ussp);
                else if (covered)
                    Litp = new AdmissibleVoltages(limits.el_Ustp_cov, limits.el_Ussp_cov);
            }
            return Litp;
        }

    }
}
