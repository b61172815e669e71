/*
 * Static helpers of a partial WorkBench class that compute field values on a grid over a rotated
 * rectangular area and render them to bitmaps and graphics surfaces. The two Refresh methods first
 * turn grid indices into a world position through GetPosition. They then pick a limit set, either
 * by location or by matching against the FD_AC_TSV data, and evaluate a bilinear interpolation
 * from coefficient sets. The result goes to AddPointGrid when a PointRGB_Value collector is
 * supplied, and the magnetic variant also decides saturation from distances to four line lists.
 * The remaining methods project and paint pixels, dispatch marker symbols, place labels, draw
 * rotated text and map grid indices to rotated coordinates.
 */
using devDept.Eyeshot;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Entities;
using XGSLabGlobals.Enums;
using XGSLabGlobals.Globals;
using ValvoZa.Classes.Support;

namespace ValvoZa.Classes.Graphic
{
    public static partial class WorkBench
    {
        /// <summary>
        /// Computes the interpolated value V for one grid cell and passes it to AddPointGrid when
        /// the standard or tension option is active and a collector is supplied. With any other
        /// option, or with no collector, nothing is recorded.
        /// </summary>
        public static int RefreshEFieldMaxValue(Support.FD_AC_TSV p_FD_AC_TSV, FieldArea p_Area, List<Limits> p_ListLimits, GraphicOption p_GraphicOption, FieldCoefficients pCoefficients, int pU, int pV, int pI, int pA, int pT, int Wd, int Hd, int Nd, bool Nda, bool Not, bool up = false, PointRGB_Value p_PointRGB_Value = null)
        {
            Limits _Limits;
            LimitThresholds tres;
            double x = 0d, y = 0d, z = 0d;             //Position
            // The index arguments go to GetPosition in the order pV, pI, pA, pT, pU. RefreshMField
            // passes its indices in a different order, so callers must keep each ordering as it
            // stands.
            GetPosition(ref x, ref y, ref z, p_FD_AC_TSV.Xarray, p_FD_AC_TSV.Yarray, p_FD_AC_TSV.Zarray,
                        pV, pI, pA, pT, pU, p_Area);
            var pos_ = new FieldPoint(x, y, z);
            // With Nda set, the limits come from the caller's position. Otherwise they come either
            // from a single match against the field data (Not) or from the first entry of the
            // list.
            if (Nda)
            {
                _Limits = GetLimitsAt(p_ListLimits, x, y);
                tres = GetThresholds(_Limits, p_Area.Simulation2D_Frequency);
            }
            else
            {
                // SingleOrDefault returns null when nothing matches and throws when more than one
                // limit matches. p_ListLimits[0] throws on an empty list.
                _Limits = Not ? p_ListLimits.SingleOrDefault(l => MatchesLimit(l, p_FD_AC_TSV, pV, pI)) : p_ListLimits[0];
                tres = GetThresholds(_Limits, p_Area.Simulation2D_Frequency);
            }
            // The expression is bilinear in s = pA*Length/pU and t = pT*Width/pU, as A + B*s + C*t
            // + D*s*t. For example, with A=1, B=2, C=0, D=0, Length 10, pA 3 and pU 5, s is 6 and
            // V is 13.
            var V = pCoefficients.dAinter + pCoefficients.dBinter * pA * p_Area.Length / pU + pCoefficients.dCinter * pT * p_Area.Width / pU + pCoefficients.dDinter * (pA * p_Area.Length / pU) * (pT * p_Area.Width / pU);

            if ((p_GraphicOption == GraphicOption.standard))
            {
                if (p_PointRGB_Value != null)
                {
                    AddPointGrid(p_PointRGB_Value, p_Area, pos_, V, pA, pT, pU);
                }
            }

            if ((p_GraphicOption == GraphicOption.tension))
            {
                if (p_PointRGB_Value != null)
                {
                    AddPointGrid(p_PointRGB_Value, p_Area, pos_, V, pA, pT, pU);
                }
            }
            // The return value is the Wd argument, passed back unchanged.
            return Wd;
        }

        /// <summary>
        /// Handles one grid point of the magnetic-field pass. It finds the world position and picks
        /// limits and thresholds. When GPR sources are enabled it recomputes the coefficients, and
        /// when saturation checking is on it decides whether the point is saturated. For
        /// unsaturated points it evaluates the selected interpolation, updates the running extremes
        /// and records the value or a color code.
        /// </summary>
        public static void RefreshMField(Support.FD_AC_TSV p_FD_AC_TSV, FieldArea p_Area, List<Limits> p_ListLimits,
            GraphicOption p_GraphicOption,
                    List<GPRItems> p_GprList, SortedList<double, double> PhiSortedList,
                    ValueRange URange, ValueRange VRange, ValueRange IRange, ValueRange ARange, Standard p_SelectedStandard,
                    Complex valorMI, List<FieldCoefficients> Coefficientsb, double Percentage, bool SaturationFlag,
                    int Wd, int Hd, int Nd, ref int pU, ref int pV, int pT, int pA, List<double> valorAm,
                    double pOffset, bool Nda, ref bool p_Saturated, bool Not,
                    List<FieldLine> P1LR, List<FieldLine> P2LR, List<FieldLine> P3LR, List<FieldLine> P4LR, PointRGB_Value p_PointRGB_Value = null)
        {
            var Bmrp = 0; //Color intensity
            bool Sat = false;
            bool gprSource = false;
            double valor = 0d;
            GPRItems gprItem = null;
            //Deteremine the Position
            double x = 0d, y = 0d, z = 0d;
            // This call passes Hd, Nd, pU, pV, Wd, which differs from the ordering used in
            // RefreshEFieldMaxValue.
            GetPosition(ref x, ref y, ref z, p_FD_AC_TSV.Xarray, p_FD_AC_TSV.Yarray, p_FD_AC_TSV.Zarray,
                        Hd, Nd, pU, pV, Wd, p_Area);
            var pos_ = new FieldPoint(x, y, z);

            //Determine the threshould limits based on prevission denstity or mapping
            Limits _Limits;
            LimitThresholds tres;
            if (SaturationFlag) //Mapping
            {
                _Limits = GetLimitsAt(p_ListLimits, x, y);
                tres = GetThresholds(_Limits, p_Area.Simulation2D_Frequency);
            }
            else
            {
                // Matching here uses Hd and Nd. SingleOrDefault and the [0] fallback have the same
                // empty and duplicate behavior as in RefreshEFieldMaxValue.
                _Limits = Not ? p_ListLimits.SingleOrDefault(l => MatchesLimit(l, p_FD_AC_TSV, Hd, Nd)) : p_ListLimits[0];
                tres = GetThresholds(_Limits, p_Area.Simulation2D_Frequency);
            }

            if (p_Area.UseGprSources)
            {
                // FindGprSource may overwrite valorMI and gprItem. Its result tells whether the
                // point lies on a GPR source, and such points skip the saturation test below.
                gprSource = FindGprSource(ref valorMI, ref gprItem, x, y, z, p_GprList, Percentage);
                // Coefficientsb is a by-value parameter, so this new list replaces the caller's
                // list only inside this call. The same valorMI value fills all four current slots.
                Coefficientsb = ComputeCoefficients(PhiSortedList, p_FD_AC_TSV.FieldArray,
                                       valorMI, valorMI, valorMI, valorMI, p_SelectedStandard, p_Area, URange, VRange,
                                       IRange, ARange, Hd, Nd);
            }

            {
                #region Determine if Saturated
                // Saturation is only evaluated when the area requests it and the point is not a
                // GPR source. Otherwise Sat stays false and the value is always computed.
                if (p_Area.CheckSaturation && !gprSource)
                {
                    //Threshold for Saturated colors from The Line object
                    double hic1 = 1e+09;
                    double hic2 = 1e+09;
                    double hic3 = 1e+09;
                    double hic4 = 1e+09;
                    // The 1e+09 starting distances act as "far away", so an empty line list never
                    // makes a point count as close. With Nda each list is scanned on its own until
                    // the first line closer than pOffset.
                    if (Nda)
                    {
                        // When no line is closer than pOffset, hic1 ends as the distance to the
                        // last line in P1LR.
                        foreach (var tuple1 in P1LR)
                        {
                            hic1 = DistanceToLine(tuple1.Start.X, tuple1.Start.Y, tuple1.End.X, tuple1.End.Y, x, y);
                            if (hic1 < pOffset)
                            {
                                break;
                            }
                        }

                        foreach (var tuple1 in P2LR)
                        {
                            hic2 = DistanceToLine(tuple1.Start.X, tuple1.Start.Y, tuple1.End.X, tuple1.End.Y, x, y);
                            if (hic2 < pOffset)
                            {
                                break;
                            }
                        }

                        foreach (var tuple1 in P3LR)
                        {
                            hic3 = DistanceToLine(tuple1.Start.X, tuple1.Start.Y, tuple1.End.X, tuple1.End.Y, x, y);
                            if (hic3 < pOffset)
                            {
                                break;
                            }
                        }

                        foreach (var tuple1 in P4LR)
                        {
                            hic4 = DistanceToLine(tuple1.Start.X, tuple1.Start.Y, tuple1.End.X, tuple1.End.Y, x, y);
                            if (hic4 < pOffset)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without Nda the four lists are walked in lockstep by one shared index.
                        // Shorter lists keep their last distance once their index runs out. The
                        // body runs once even when every list is empty, which leaves all four
                        // distances at 1e+09.
                        var index = 0;
                        do
                        {
                            if (P1LR.Count > index)
                            {
                                hic1 = DistanceToLine(P1LR[index].Start.X, P1LR[index].Start.Y, P1LR[index].End.X, P1LR[index].End.Y, x, y);
                            }
                            if (P2LR.Count > index)
                            {
                                hic2 = DistanceToLine(P2LR[index].Start.X, P2LR[index].Start.Y, P2LR[index].End.X, P2LR[index].End.Y, x, y);
                            }
                            if (P3LR.Count > index)
                            {
                                hic3 = DistanceToLine(P3LR[index].Start.X, P3LR[index].Start.Y, P3LR[index].End.X, P3LR[index].End.Y, x, y);
                            }
                            if (P4LR.Count > index)
                            {
                                hic4 = DistanceToLine(P4LR[index].Start.X, P4LR[index].Start.Y, P4LR[index].End.X, P4LR[index].End.Y, x, y);
                            }
                            index++;
                            // The negated test stops the walk as soon as any current distance is
                            // at most pOffset. It also stops on a NaN distance, because a
                            // comparison with NaN is false.
                            if (!(Math.Min(hic1, Math.Min(hic2, Math.Min(hic3, hic4))) > pOffset))
                            {
                                break;
                            }
                        } while (index < Math.Max(P1LR.Count, Math.Max(P2LR.Count, Math.Max(P3LR.Count, P4LR.Count))));
                    }

                    // A point is saturated only when all four distances exceed pOffset. For
                    // example, with pOffset 2 and distances 5, 3, 1.5 and 1e+09 the minimum is
                    // 1.5, so the point is not saturated.
                    if (Math.Min(hic1, Math.Min(hic2, Math.Min(hic3, hic4))) > pOffset)
                    {
                        Sat = true;
                        // p_Saturated is only set true here. It is reset only in the induced and
                        // widestV branches below, so across calls it reports whether any point
                        // reached saturation since the last reset.
                        p_Saturated = true;
                    }
                    else
                    {
                        Sat = false;
                    }
                }
                #endregion

                if (!Sat)
                {
                    // Vat and Vbt evaluate the same bilinear form as EvaluateCoefficients, with s
                    // = pU*Length/Wd and t = pV*Width/Wd, using the first and second coefficient
                    // sets.
                    var Vat = (Coefficientsb[0].dAinter + (Coefficientsb[0].dBinter * pU * p_Area.Length / Wd) +
                           (Coefficientsb[0].dCinter * pV * p_Area.Width / Wd) +
                           (Coefficientsb[0].dDinter * (pU * p_Area.Length / Wd) * (pV * p_Area.Width / Wd)));
                    var Vbt = (Coefficientsb[1].dAinter + (Coefficientsb[1].dBinter * pU * p_Area.Length / Wd) +
                               (Coefficientsb[1].dCinter * pV * p_Area.Width / Wd) +
                               (Coefficientsb[1].dDinter * (pU * p_Area.Length / Wd) * (pV * p_Area.Width / Wd)));

                    // Only the first limit's LimitsSelection is consulted: 1 picks Vbt and 2 picks
                    // Vat. Any other value leaves valor at 0.
                    if ((p_ListLimits[0].LimitsSelection == 1)) { valor = Vbt; }
                    if ((p_ListLimits[0].LimitsSelection == 2)) { valor = Vat; }
                    if (p_Area.CheckSaturation)
                    {
                        // VtMax and VtMin accumulate across calls on the shared FD_AC_TSV object.
                        // Their starting values, set outside this method, therefore bound the
                        // extremes reported.
                        p_FD_AC_TSV.VtMax = Math.Max(valor, p_FD_AC_TSV.VtMax);
                        p_FD_AC_TSV.VtMin = Math.Min(valor, p_FD_AC_TSV.VtMin);
                    }
                }
            }

            // Saturated points are neither evaluated nor recorded.
            if (!Sat)
            {
                if (p_GraphicOption == GraphicOption.standard)
                {
                    // The standard option records a fixed code instead of the value: 10 at or
                    // above the threshold and 8 below it.
                    Bmrp = (valor >= tres.Threshold) ? 10 : 8;
                    if (p_PointRGB_Value != null)
                    {
                        AddPointGrid(p_PointRGB_Value, p_Area, pos_, Bmrp, pU, pV, Wd);
                    }
                }

                if (p_GraphicOption == GraphicOption.tension && p_PointRGB_Value != null)
                {
                    AddPointGrid(p_PointRGB_Value, p_Area, pos_, valor, pU, pV, Wd);
                }

                if (p_GraphicOption == GraphicOption.induced)
                {
                    if (p_PointRGB_Value != null)
                    {
                        AddPointGrid(p_PointRGB_Value, p_Area, pos_, valor, pU, pV, Wd);
                    }
                    // Unlike the standard and tension options, induced clears the saturation flag
                    // for every unsaturated point it handles.
                    p_Saturated = false;
                }

                if (p_GraphicOption == GraphicOption.widestV)
                {
                    if (p_PointRGB_Value != null)
                    {
                        AddPointGrid(p_PointRGB_Value, p_Area, pos_, valor, pU, pV, Wd);
                    }
                    p_Saturated = false;
                }
            }
        }

        /// <summary>
        /// Paints one projected point of a 3D volume onto the bitmap. For modules other than GSA
        /// and GSA_FD it may add two companion pixels from the other projected coordinates, and
        /// failures are logged instead of thrown.
        /// </summary>
        public static void DrawVolumePixel(int colorIndex, bool force, FieldPoint point, VolumeVisualization volume, double scale, double tolerance, XGSLabModule module, ViewParams view, Bitmap bitmap, ColorPalette palette, bool useMainColors = true, float opacity = -1f)
        {
            var brush = new SolidBrush(Color.Black);
            // These palette lookups run before the try block, so an index outside the palette
            // throws to the caller.
            brush.Color = palette.Colors[colorIndex];
            if (!useMainColors)
            {
                brush.Color = palette.AlternateColors[colorIndex];
            }
            else if (colorIndex > 14)
            {
                // Resetting colorIndex here changes only the color rebuilt in the opacity branch
                // below. The brush color already read keeps the original index.
                colorIndex = 0;
            }
            if (opacity >= 0f)
            {
                // A non-negative opacity replaces the color with an ARGB value taken from the main
                // palette, even when useMainColors is false.
                brush.Color = Color.FromArgb(ToAlpha(opacity), palette.Colors[colorIndex].R, palette.Colors[colorIndex].G, palette.Colors[colorIndex].B);
            }
            try
            {
                var hidden = IsOutsideVolume(volume, point.X, point.Y, point.Z, tolerance, false, 0d, 0d, 0d);
                var coordinates = ProjectPoint(point, volume, scale, view);
                // Because | binds tighter than &&, force only overrides the hidden test. Both
                // coordinates must still be positive.
                if (coordinates[0] > 0d && coordinates[2] > 0d && !hidden | force)
                {
                    // Only coordinates[0] and coordinates[2] are bounds-checked. If a companion
                    // pixel falls outside the bitmap, SetPixel throws and the catch logs it.
                    if (coordinates[0] < bitmap.Width - 1 && coordinates[2] < bitmap.Height - 1)
                    {
                        bitmap.SetPixel((int)Math.Round(coordinates[0], 0), (int)Math.Round(coordinates[2], 0), brush.Color);
                        // For other modules a second pixel is drawn at (c0, c3) when c3 is
                        // positive, and a third at (c1, c2).
                        if (module != XGSLabModule.GSA && module != XGSLabModule.GSA_FD)
                        {
                            if (coordinates[3] > 0d)
                            {
                                bitmap.SetPixel((int)Math.Round(coordinates[0], 0), (int)Math.Round(coordinates[3], 0), brush.Color);
                            }
                            bitmap.SetPixel((int)Math.Round(coordinates[1], 0), (int)Math.Round(coordinates[2], 0), brush.Color);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(StringTable.Get(6167) + ex.Message);
            }
        }

        /// <summary>
        /// Paints one point projected to 2D onto the bitmap with the selected palette color, and
        /// logs any failure.
        /// </summary>
        public static void DrawPlanePixel(int colorIndex, bool force, FieldPoint point, VolumeVisualization volume, double scale, double tolerance, XGSLabModule module, ViewParams view, Bitmap bitmap, ColorPalette palette, bool useMainColors = true)
        {
            var hidden = false;
            var brush = new SolidBrush(Color.Black);
            brush.Color = palette.Colors[colorIndex];
            if (!useMainColors)
            {
                brush.Color = palette.AlternateColors[colorIndex];
            }
            else if (colorIndex > 14)
            {
                colorIndex = 0;
            }
            try
            {
                var coordinates = ProjectPoint2D(point, volume, scale, view);
                // hidden stays false, so the test reduces to both projected coordinates being
                // positive. Coordinates beyond the bitmap size make SetPixel throw, which the
                // catch logs.
                if (coordinates[0] > 0d && coordinates[1] > 0d && !hidden | force)
                {
                    bitmap.SetPixel((int)Math.Round(coordinates[0], 0), (int)Math.Round(coordinates[1], 0), brush.Color);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(StringTable.Get(6190) + ex.Message);
            }
        }

        /// <summary>
        /// Rotates (x, y) about the center by angle radians. For example, center (0,0), point (1,0)
        /// and angle π/2 give X = 0 and Y = -1, which is clockwise with Y pointing up.
        /// </summary>
        public static PlanePoint RotatePoint(double centerX, double centerY, double x, double y, double angle)
        {
            return new PlanePoint
            {
                X = centerX + (x - centerX) * Math.Cos(angle) + (y - centerY) * Math.Sin(angle),
                Y = centerY - (x - centerX) * Math.Sin(angle) + (y - centerY) * Math.Cos(angle)
            };
        }

        /// <summary>
        /// Dispatches on the symbol code to one of the painter's marker methods, drawn at point[0],
        /// point[1] with the scaled size and angle. The filled flag is used only by codes 8 and 4
        /// when variant is 0, and style only by code 4 with a non-zero variant.
        /// </summary>
        public static void DrawSymbol(MarkerPainter painter, double[] point, Pen pen, Graphics g, int x, int y, int symbol, int variant, double size, double angle, double zoom, bool filled = false, int style = 1)
        {
            // For example, zoom 2 and size 10 give a marker size of 4.
            var markerSize = zoom * (size / 5d);
            switch (symbol)
            {
                case 5:
                    painter.DrawMarkerF(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 8:
                    if (variant == 0)
                    {
                        painter.DrawMarkerB(point[0], point[1], pen, g, markerSize, angle, filled);
                        return;
                    }
                    painter.DrawMarkerG(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 6:
                    painter.DrawMarkerH(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 10:
                    painter.DrawMarkerI(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 7:
                    painter.DrawMarkerA(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 9:
                    painter.DrawMarkerB(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 1:
                    painter.DrawMarkerE(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 4:
                    if (variant == 0)
                    {
                        painter.DrawMarkerA(point[0], point[1], pen, g, markerSize, angle, filled);
                        return;
                    }
                    painter.DrawMarkerA(point[0], point[1], pen, g, markerSize, angle, style);
                    return;
                case 2:
                    painter.DrawMarkerC(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 3:
                    painter.DrawMarkerD(point[0], point[1], pen, g, markerSize, angle);
                    return;
            }
            // Any unlisted code draws marker C at the integer x, y without an angle, ignoring
            // point.
            painter.DrawMarkerC(x, y, pen, g, markerSize);
        }

        /// <summary>
        /// Chooses a step length from the segment length and area size, then returns how many steps
        /// cover the length. For example, length 4 in a small area uses step 0.1 and returns 40,
        /// while length 15 uses step 0.2 and returns 75.
        /// </summary>
        public static int GetStepCount(double length, FieldArea area)
        {
            double step;
            // Areas over 2500 square units use coarser steps. There, length 4 uses step 0.3 and
            // returns ceiling(13.33) = 14.
            var largeArea = area.SizeX * area.SizeY > 2500d;
            if (length < 10d)
            {
                step = Math.Min(0.1, length / 2d);
                if (largeArea)
                {
                    step *= 3d;
                }
            }
            else if (length < 20d)
            {
                step = 0.2;
                if (largeArea)
                {
                    step *= 2d;
                }
            }
            else
            {
                // From length 20 upward the step scales with the length, which gives about 100
                // steps.
                step = length / 100d;
            }
            // A length of zero gives a zero step and a division of 0 by 0.
            return (int)Math.Ceiling(length / step);
        }

        /// <summary>
        /// Simplifies to 10 + 1.05 × factor × zoom. For example, factor 2 and zoom 1.5 give 10 +
        /// 0.15 + 3 = 13.15, which rounds to 13.
        /// </summary>
        public static int GetScaledSize(double factor, double zoom)
        {
            double baseSize = 10d;
            // Math.Round with no mode uses round-half-to-even, so 12.5 becomes 12.
            return (int)Math.Round(factor * zoom / 20d + baseSize + baseSize * factor * zoom / 10d, 0);
        }

        /// <summary>
        /// Re-projects each label anchor for the current view and stores its screen position. It
        /// rebuilds the label rectangle either by screen quadrant or by the label's own
        /// orientation, and records whether the anchor lies inside the volume box.
        /// </summary>
        public static void UpdateTextBoxes(double scale, double tolerance, double xReference, double yReference, VolumeVisualization volume, ViewParams view, List<Support.TextBoxDistrib> textBoxes, bool useOrientation)
        {
            var rect = default(Rectangle);
            int gap = 20;
            foreach (var textBox in textBoxes)
            {
                // The inside flag is tested against the volume's box corners with the given
                // tolerance and stored at the end as InVolViz.
                var inside = !IsOutsideBox(volume.xd1, volume.yd1, volume.zd1, volume.xd2, volume.yd2, volume.zd2, tolerance, textBox.Pt.X, textBox.Pt.Y, textBox.Pt.Z, false, 0d, 0d, 0d);
                var coordinates = ProjectPoint(textBox.Pt, volume, scale, view);
                textBox.X = coordinates[0];
                textBox.Y = coordinates[2];
                if (!useOrientation)
                {
                    // Without orientation, PlaceTextBox chooses the corner from the quadrant of
                    // the view, with unit scales and the view size as the reference.
                    PlaceTextBox(textBox.R.Width, textBox.R.Height, textBox.X, textBox.Y, 1d, 1d, view.Width, view.Height, ref rect, false);
                    textBox.R = rect;
                }
                else
                {
                    // Each orientation offsets the box 20 pixels from the anchor both horizontally
                    // and vertically, except BottomRight, which offsets it 10 vertically. Any
                    // other orientation value leaves R unchanged.
                    switch (textBox.Orientation)
                    {
                        case OrientationTxtBox.TopRight:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) + gap, (int)Math.Round(coordinates[2]) - gap - textBox.R.Height, textBox.R.Width, textBox.R.Height);
                            break;
                        case OrientationTxtBox.TopLeft:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) - gap - textBox.R.Width, (int)Math.Round(coordinates[2]) - gap - textBox.R.Height, textBox.R.Width, textBox.R.Height);
                            break;
                        case OrientationTxtBox.BottomLeft:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) - gap - textBox.R.Width, (int)Math.Round(coordinates[2]) + gap, textBox.R.Width, textBox.R.Height);
                            break;
                        case OrientationTxtBox.BottomRight:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) + gap, (int)Math.Round(coordinates[2]) + 10, textBox.R.Width, textBox.R.Height);
                            break;
                    }
                }
                textBox.InVolViz = inside;
            }
        }

        /// <summary>
        /// Places a box next to (x, y) so that it extends toward the center of the width-by-height
        /// area. A point right of center puts the box to its left, and a point below center puts
        /// the box above it.
        /// </summary>
        public static void PlaceTextBox(double boxWidth, double boxHeight, double x, double y, double scaleX, double scaleY, double width, double height, ref Rectangle rect, bool force)
        {
            double left, top;
            // For example, with an area of 800×600, a 120×40 box and the point (700, 100), left is
            // 580 and top is 100. force always takes this first layout.
            if ((x > width / 2d && y <= height / 2d) | force)
            {
                left = Math.Round(x / scaleX - boxWidth, 0);
                top = Math.Round(y / scaleY, 0);
                rect = new Rectangle((int)Math.Round(left), (int)Math.Round(top), (int)Math.Round(boxWidth), (int)Math.Round(boxHeight));
                return;
            }
            if (x > width / 2d && y > height / 2d)
            {
                left = Math.Round(x / scaleX - boxWidth, 0);
                top = Math.Round(y / scaleY - boxHeight, 0);
                rect = new Rectangle((int)Math.Round(left), (int)Math.Round(top), (int)Math.Round(boxWidth), (int)Math.Round(boxHeight));
                return;
            }
            if (x <= width / 2d && y > height / 2d)
            {
                left = Math.Round(x / scaleX, 0);
                top = Math.Round(y / scaleY - boxHeight, 0);
                rect = new Rectangle((int)Math.Round(left), (int)Math.Round(top), (int)Math.Round(boxWidth), (int)Math.Round(boxHeight));
                return;
            }
            if (x <= width / 2d && y <= height / 2d)
            {
                left = Math.Round(x / scaleX, 0);
                top = Math.Round(y / scaleY, 0);
                rect = new Rectangle((int)Math.Round(left), (int)Math.Round(top), (int)Math.Round(boxWidth), (int)Math.Round(boxHeight));
            }
        }

        /// <summary>
        /// Draws text rotated by angle degrees around its own anchor, placed at (x, y), without
        /// changing the caller's transform.
        /// </summary>
        public static void DrawRotatedString(Graphics g, float angle, string text, int x, int y, Font font, Brush brush, StringAlignment alignment = StringAlignment.Near)
        {
            var format = new StringFormat();
            format.Alignment = alignment;
            GraphicsState state = g.Save();
            g.ResetTransform();
            g.RotateTransform(angle);
            // The reset leaves only the rotation, and the appended translation is applied after
            // it. The text therefore turns about its anchor before moving; translating first would
            // swing the anchor around the origin.
            g.TranslateTransform(x, y, MatrixOrder.Append);
            g.DrawString(text, font, brush, 0f, 0f, format);
            // Restoring the saved state undoes the reset, rotation and translation for later
            // drawing.
            g.Restore(state);
        }

        /// <summary>
        /// Draws a point in axonometric projection only when it lies inside the volume.
        /// </summary>
        public static void DrawAxonometricPoint(FieldPoint point, VolumeVisualization volume, AxonometricParams axonometric, SolidBrush brush, ViewParams view, Graphics g, double shiftX, double shiftY, double scale, double size)
        {
            if (IsInVolume(point, volume))
            {
                FieldPoint projected = ToAxonometric(point.X, point.Y, point.Z, scale, shiftX, shiftY, view.Height, axonometric);
                // view.OffsetX is added to the rounded X only. Y is used without an offset.
                DrawPoint(view.OffsetX + (int)Math.Round(projected.X, 0), Math.Round(projected.Y, 0), brush, g, size);
            }
        }

        /// <summary>
        /// Returns the world X of grid node (i, j). The node sits i steps of Length/divisionsU
        /// along the area angle and j steps of Width/divisionsV along the perpendicular. For
        /// example, with angle 0, Length 10, divisionsU 5, i 2 and j 1, X is origin + 4.
        /// </summary>
        public static double GetX(int i, int j, double origin, double divisionsU, double divisionsV, FieldArea area)
        {
            try
            {
                return origin + j * (area.Width / divisionsV) * Math.Cos(area.Angle + Math.PI / 2) + i * (area.Length / divisionsU) * Math.Cos(area.Angle);
            }
            catch (Exception ex)
            {
                // Double division by zero divisions yields infinity or NaN rather than an
                // exception, so that case does not reach this catch.
                Logger.Error(StringTable.Get(6217), ex, (LogContext)null);
                return 0d;
            }
        }

        /// <summary>
        /// Same rotation as GetX with the offsets u and v given directly. Since cos(angle + π/2) =
        /// -sin(angle), the result is origin + u·cos(angle) - v·sin(angle).
        /// </summary>
        public static double RotateX(double origin, double v, double u, double angle)
        {
            try
            {
                return origin + v * Math.Cos(angle + Math.PI / 2) + u * Math.Cos(angle);
            }
            catch (Exception ex)
            {
                Logger.Error(StringTable.Get(6217), ex, (LogContext)null);
                return 0d;
            }
        }

        /// <summary>
        /// Float version of GetX. The offset is computed in double and converted to float before
        /// the origin is added.
        /// </summary>
        public static float GetXF(int i, int j, float origin, float divisionsU, float divisionsV, FieldArea area)
        {
            try
            {
                return origin + (float)(j * (area.Width / divisionsV) * Math.Cos(area.Angle + Math.PI / 2) + i * (area.Length / divisionsU) * Math.Cos(area.Angle));
            }
            catch (Exception ex)
            {
                Logger.Error(StringTable.Get(6217), ex, (LogContext)null);
                return 0f;
            }
        }

        /// <summary>
        /// Y counterpart of GetX. With angle 0, Width 4, divisionsV 2 and j 1, the result is origin
        /// + 2 from the perpendicular step.
        /// </summary>
        public static double GetY(int i, int j, double origin, double divisionsU, double divisionsV, FieldArea area)
        {
            try
            {
                return origin + j * (area.Width / divisionsV) * Math.Sin(area.Angle + Math.PI / 2) + i * (area.Length / divisionsU) * Math.Sin(area.Angle);
            }
            catch (Exception ex)
            {
                Logger.Error(StringTable.Get(6236), ex, (LogContext)null);
                return 0d;
            }
        }

        /// <summary>
        /// Float version of GetY, computed in double and converted before adding the origin.
        /// </summary>
        public static float GetYF(int i, int j, float origin, float divisionsU, float divisionsV, FieldArea area)
        {
            try
            {
                return origin + (float)(j * (area.Width / divisionsV) * Math.Sin(area.Angle + Math.PI / 2) + i * (area.Length / divisionsU) * Math.Sin(area.Angle));
            }
            catch (Exception ex)
            {
                Logger.Error(StringTable.Get(6236), ex, (LogContext)null);
                return 0f;
            }
        }

        /// <summary>
        /// Y counterpart of RotateX, which gives origin + u·sin(angle) + v·cos(angle).
        /// </summary>
        public static double RotateY(double origin, double v, double u, double angle)
        {
            try
            {
                return origin + v * Math.Sin(angle + Math.PI / 2) + u * Math.Sin(angle);
            }
            catch (Exception ex)
            {
                Logger.Error(StringTable.Get(6236), ex, (LogContext)null);
                return 0d;
            }
        }

        /// <summary>
        /// Evaluates the bilinear form a + b·s + c·t + d·s·t with s = i·lengthU/divisionsU and t =
        /// j·lengthV/divisionsV, then scales it by factor. For example, a=1, b=2, c=3, d=4, s=2 and
        /// t=2 give 27, and factor 2 makes 54.
        /// </summary>
        public static double EvaluateCoefficients(int i, int j, double a, double b, double c, double d, double divisionsU, double divisionsV, double lengthU, double lengthV, int factor)
        {
            return (a + b * i * lengthU / divisionsU + c * j * lengthV / divisionsV + d * (i * lengthU / divisionsU) * (j * lengthV / divisionsV)) * factor;
        }
    }
}
