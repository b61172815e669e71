/*
 * Draws field profiles onto a GDI+ Graphics surface one segment at a time, and finds the extreme
 * values over a grid of complex field values. Each call to AbsorbFDMF or AbsorbFDEF draws straight
 * lines from node itr to node itr+1 for every component switched on in a 4×3 flag grid. The four
 * rows are the H, X, Y and Z arrays, and the three columns are magnitude, real part and imaginary
 * part. Both methods can fold the plotted values into a min/max array owned by the caller and
 * return that same array, so it can be passed from one segment to the next. AbsorbFDEF also joins
 * the curve to a separate interface value wherever a node lies at zero depth. ProfileValues
 * computes one number per grid cell through ProfileValuesX, stores it in xyP and tracks the
 * largest and smallest values over the interior cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace ZALVINOR
{
    public static partial class XEX
    {
        /// <summary>
        /// Draws one segment, from node itr to node itr+1, of each curve whose graphViz flag is
        /// set. The row picks the array (0 FieldArray, 1 FieldXArray, 2 FieldYArray, 3 FieldZArray)
        /// and the column picks magnitude, real part or imaginary part. Each value is multiplied by
        /// F and incX, shifted by x and turned into a pixel row measured from Layers.endYPixel.
        /// Every enabled array needs an element at itr+1, so itr must stop one short of the last
        /// node. Here incX is an int and comes first, unlike in AbsorbFDEF.
        /// </summary>
        public static double[] AbsorbFDMF(int incX, int itr, double interNodeCount, double F, double x, Plot2DArea PlotDimensions,
            FD_LC_MF Results, Geomod1D Layers, Graphics g, Options Options1, bool[,] graphViz, int logScale = 0,
            double[] minMax = null)
        {
            // unit and unit2 hold the scaled values at the two ends of the segment. They keep
            // whatever the last enabled component wrote, and that is what the min/max step at the
            // end reads. If no flag is set, both stay 0.
            double unit = 0.0F;
            // The float literals widen to double, so both variables start at exactly 0.
            double unit2 = 0.0F;

            // There are twelve pens, one per component, in the order of graphViz's rows and
            // columns: H, Ex, Ey and Ez, each as magnitude, real part and imaginary part. The
            // black colour is a placeholder that the next block overwrites.
            Pen H = new Pen(Color.Black); Pen HR = new Pen(Color.Black); Pen HI = new Pen(Color.Black);
            Pen Ex = new Pen(Color.Black); Pen ExR = new Pen(Color.Black); Pen ExI = new Pen(Color.Black);
            Pen Ey = new Pen(Color.Black); Pen EyR = new Pen(Color.Black); Pen EyI = new Pen(Color.Black);
            Pen Ez = new Pen(Color.Black); Pen EzR = new Pen(Color.Black); Pen EzI = new Pen(Color.Black);

            // Colours come from Options1.Colors indices 1 to 12, in pen order, so Colors needs at
            // least 13 entries; index 0 is not read here.
            H.Color = Options1.Colors[1]; HR.Color = Options1.Colors[2]; HI.Color = Options1.Colors[3];
            Ex.Color = Options1.Colors[4]; ExR.Color = Options1.Colors[5]; ExI.Color = Options1.Colors[6];
            Ey.Color = Options1.Colors[7]; EyR.Color = Options1.Colors[8]; EyI.Color = Options1.Colors[9];
            Ez.Color = Options1.Colors[10]; EzR.Color = Options1.Colors[11]; EzI.Color = Options1.Colors[12];

            //Get field H
            if (graphViz[0, 0])
            {
                // Worked trace: itr = 3, deltaX = 2 and interNodeCount = 1.5 place the segment
                // start at column round(9) = 9 and its end at round(12) = 12. A magnitude of 0.4
                // with F = 100 and incX = 2 gives unit = 80, and with x = 10 the row is endYPixel
                // − 70. A zero value therefore sits on row endYPixel + x, and larger values plot
                // higher, because pixel rows grow downward. Math.Round with 0 digits rounds
                // midpoints to even, so 2.5 becomes 2.
                unit = Results.FieldArray[itr].Magnitude * F * incX; //Scaling by F
                unit2 = Results.FieldArray[itr + 1].Magnitude * F * incX;
                g.DrawLine(
                    H, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // Real parts can be negative, and such values are drawn below the zero row endYPixel +
            // x.
            if (graphViz[0, 1])
            {
                unit = Results.FieldArray[itr].Real * F * incX; //Scaling by F
                unit2 = Results.FieldArray[itr + 1].Real * F * incX;
                g.DrawLine(
                    HR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // Imaginary parts use the same mapping and can also fall below the zero row.
            if (graphViz[0, 2])
            {
                unit = Results.FieldArray[itr].Imaginary * F * incX; //Scaling by F
                unit2 = Results.FieldArray[itr + 1].Imaginary * F * incX;
                g.DrawLine(
                    HI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // Row 1 repeats the magnitude, real and imaginary views for FieldXArray, drawn with
            // pens Ex, ExR and ExI.
            if (graphViz[1, 0])
            {
                unit = Results.FieldXArray[itr].Magnitude * F * incX; //Scaling by F
                unit2 = Results.FieldXArray[itr + 1].Magnitude * F * incX;
                g.DrawLine(
                    Ex,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[1, 1])
            {
                unit = Results.FieldXArray[itr].Real * F * incX; //Scaling by F
                unit2 = Results.FieldXArray[itr + 1].Real * F * incX;
                g.DrawLine(
                    ExR,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[1, 2])
            {
                unit = Results.FieldXArray[itr].Imaginary * F * incX; //Scaling by F
                unit2 = Results.FieldXArray[itr + 1].Imaginary * F * incX;
                g.DrawLine(
                    ExI,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // Row 2 does the same for FieldYArray with pens Ey, EyR and EyI.
            if (graphViz[2, 0])
            {
                unit = Results.FieldYArray[itr].Magnitude * F * incX; //Scaling by F
                unit2 = Results.FieldYArray[itr + 1].Magnitude * F * incX;
                g.DrawLine(
                    Ey,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[2, 1])
            {
                unit = Results.FieldYArray[itr].Real * F * incX; //Scaling by F
                unit2 = Results.FieldYArray[itr + 1].Real * F * incX;
                g.DrawLine(
                    EyR,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[2, 2])
            {
                unit = Results.FieldYArray[itr].Imaginary * F * incX; //Scaling by F
                unit2 = Results.FieldYArray[itr + 1].Imaginary * F * incX;
                g.DrawLine(
                    EyI,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // Row 3 plots FieldZArray multiplied by −1. Negation leaves the magnitude unchanged,
            // so this curve equals the plain magnitude; the sign only matters for the real and
            // imaginary rows below.
            if (graphViz[3, 0])
            {
                unit = ((-1) * Results.FieldZArray[itr]).Magnitude * F * incX; //Scaling by F
                unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * F * incX;
                g.DrawLine(
                    Ez,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[3, 1])
            {
                // Negation flips the sign of the real part, so a stored real part of 0.3 is drawn
                // as −0.3·F·incX.
                unit = ((-1) * Results.FieldZArray[itr]).Real * F * incX; //Scaling by F
                unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * F * incX;
                g.DrawLine(
                    EzR,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[3, 2])
            {
                // The imaginary part is flipped the same way: a stored −0.2 is drawn as
                // +0.2·F·incX.
                unit = ((-1) * Results.FieldZArray[itr]).Imaginary * F * incX; //Scaling by F
                unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * F * incX;
                g.DrawLine(
                    EzI,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The extremes are updated only when logScale is exactly 1 and an array was passed in;
            // otherwise minMax is returned untouched.
            if (logScale == 1)
            {
                if (minMax != null)
                {
                    // Dividing by F removes only the F factor, so the numbers folded in are
                    // component × incX. Only the two ends of the last component drawn are
                    // included. With no flags set, both are 0, so the stored minimum becomes at
                    // most 0 and the maximum at least 0. If F is 0, both quotients are 0/0 = NaN,
                    // and Math.Min and Math.Max then store NaN. minMax needs at least two
                    // elements: [0] holds the minimum and [1] the maximum.
                    minMax[0] = Math.Min(unit / F, Math.Min(unit2 / F, minMax[0]));
                    minMax[1] = Math.Max(unit / F, Math.Max(unit2 / F, minMax[1]));
                }
            }

            // Returns the array that was passed in, or null if none was, so a caller can carry it
            // across successive segments.
            return minMax;
        }

        // EF
        public static double[] AbsorbFDEF(int itr, double interNodeCount, double incX, double x, Plot2DArea PlotDimensions, FD_LC_EF Results,
            Geomod1D Layers, Graphics g, Options Options1, bool[,] graphViz, int logScale = 0, double[] minMax = null)
        {
            // Draws the same segments as AbsorbFDMF but without an F factor. Values are scaled by
            // incX alone, which here is a double and comes third in the parameter list. The H rows
            // and the Ez rows also handle a node at zero depth by joining the curve to
            // Results.E2d_zInterfaceAirMod (for H) or to the negated E2d_zInterfaceAir (for Ez);
            // the Ex and Ey rows draw plain segments. As before, unit and unit2 end up holding the
            // last component drawn.
            double unit = 0.0F;
            double unit2 = 0.0F;

            // Uses the same pen layout and colour indices as AbsorbFDMF, so Options1.Colors again
            // needs indices up to 12.
            Pen H = new Pen(Color.Black); Pen HR = new Pen(Color.Black); Pen HI = new Pen(Color.Black);
            Pen Ex = new Pen(Color.Black); Pen ExR = new Pen(Color.Black); Pen ExI = new Pen(Color.Black);
            Pen Ey = new Pen(Color.Black); Pen EyR = new Pen(Color.Black); Pen EyI = new Pen(Color.Black);
            Pen Ez = new Pen(Color.Black); Pen EzR = new Pen(Color.Black); Pen EzI = new Pen(Color.Black);

            H.Color = Options1.Colors[1]; HR.Color = Options1.Colors[2]; HI.Color = Options1.Colors[3];
            Ex.Color = Options1.Colors[4]; ExR.Color = Options1.Colors[5]; ExI.Color = Options1.Colors[6];
            Ey.Color = Options1.Colors[7]; EyR.Color = Options1.Colors[8]; EyI.Color = Options1.Colors[9];
            Ez.Color = Options1.Colors[10]; EzR.Color = Options1.Colors[11]; EzI.Color = Options1.Colors[12];

            //Get field H
            if (graphViz[0, 0])
            {
                // depthTop and depthBottom are endX minus the distance along the profile times
                // sin(angle), with angle in radians as Math.Sin expects, for nodes itr and itr+1.
                // Example: endX = 5, deltaX = 1, angle = π/2 and itr = 5 give depthTop = 0 and
                // depthBottom = −1.
                double depthTop = PlotDimensions.endX - PlotDimensions.deltaX * itr * Math.Sin(PlotDimensions.angle);
                double depthBottom = PlotDimensions.endX -
                                     PlotDimensions.deltaX * (itr + 1) * Math.Sin(PlotDimensions.angle);
                // A depth within 1e-6 of zero counts as lying on the interface, because the
                // products above rarely land on exactly 0 in floating point. This branch is
                // checked first, so when both nodes are that close to zero, node itr wins.
                if (Math.Abs(depthTop) <= Math.Pow(10, -6))
                {
                    // The interface value is used only when its real part is not positive
                    // infinity; otherwise the segment falls back to the two grid values.
                    if (Results.E2d_zInterfaceAir.Real != double.PositiveInfinity)
                    {
                        // Continuing the example, depthBottom = −1, so the segment lies on the
                        // negative-depth side and starts from the interface value. A vertical line
                        // at node itr's column joins FieldArray[itr] to E2d_zInterfaceAirMod. The
                        // main line drawn after the branches then runs from the interface value to
                        // FieldArray[itr+1].
                        if (depthBottom < 0)
                        {
                            unit = Results.E2d_zInterfaceAirMod.Magnitude * incX;
                            unit2 = Results.FieldArray[itr + 1].Magnitude * incX;
                            double unit3 = Results.FieldArray[itr].Magnitude * incX;
                            g.DrawLine(
                                H, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                        else
                        {
                            // When node itr+1 is at zero or positive depth, the vertical jump runs
                            // from the interface value to FieldArray[itr], and the main line uses
                            // the grid values unchanged.
                            unit = Results.FieldArray[itr].Magnitude * incX;
                            unit2 = Results.FieldArray[itr + 1].Magnitude * incX;
                            double unit3 = Results.E2d_zInterfaceAirMod.Magnitude * incX;
                            g.DrawLine(
                                H, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                    }
                    else
                    {
                        // With an infinite interface real part, no vertical line is drawn and both
                        // ends come from the grid.
                        unit = Results.FieldArray[itr].Magnitude * incX;
                        unit2 = Results.FieldArray[itr + 1].Magnitude * incX;
                    }
                }
                else if (Math.Abs(depthBottom) <= Math.Pow(10, -6))
                {
                    if (Results.E2d_zInterfaceAir.Real != double.PositiveInfinity)
                    {
                        if (depthTop < 0)
                        {
                            unit = Results.FieldArray[itr].Magnitude * incX;
                            unit2 = Results.E2d_zInterfaceAirMod.Magnitude * incX;
                        }
                        else
                        {
                            // If node itr is at zero or positive depth, the segment keeps both
                            // grid values.
                            unit = Results.FieldArray[itr].Magnitude * incX;
                            unit2 = Results.FieldArray[itr + 1].Magnitude * incX;
                        }
                    }
                    else
                    {
                        unit = Results.FieldArray[itr].Magnitude * incX;
                        unit2 = Results.FieldArray[itr + 1].Magnitude * incX;
                    }
                }
                else
                {
                    unit = Results.FieldArray[itr].Magnitude * incX;
                    unit2 = Results.FieldArray[itr + 1].Magnitude * incX;
                }

                // This main segment is drawn in every branch. In the first sub-branch above it
                // starts at the interface value rather than FieldArray[itr].
                g.DrawLine(
                    H, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The real part follows the identical branch structure, taking .Real of every value.
            // Because real parts carry a sign, the vertical jump at the interface can cross the
            // zero row.
            if (graphViz[0, 1])
            {
                double depthTop = PlotDimensions.endX - PlotDimensions.deltaX * itr * Math.Sin(PlotDimensions.angle);
                double depthBottom = PlotDimensions.endX -
                                     PlotDimensions.deltaX * (itr + 1) * Math.Sin(PlotDimensions.angle);
                if (Math.Abs(depthTop) <= Math.Pow(10, -6))
                {
                    if (Results.E2d_zInterfaceAir.Real != double.PositiveInfinity)
                    {
                        if (depthBottom < 0)
                        {
                            unit = Results.E2d_zInterfaceAirMod.Real * incX;
                            unit2 = Results.FieldArray[itr + 1].Real * incX;
                            double unit3 = Results.FieldArray[itr].Real * incX;
                            g.DrawLine(
                                HR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                        else
                        {
                            unit = Results.FieldArray[itr].Real * incX;
                            unit2 = Results.FieldArray[itr + 1].Real * incX;
                            double unit3 = Results.E2d_zInterfaceAirMod.Real * incX;
                            g.DrawLine(
                                HR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                    }
                    else
                    {
                        unit = Results.FieldArray[itr].Real * incX;
                        unit2 = Results.FieldArray[itr + 1].Real * incX;
                    }
                }
                else if (Math.Abs(depthBottom) <= Math.Pow(10, -6))
                {
                    if (Results.E2d_zInterfaceAir.Real != double.PositiveInfinity)
                    {
                        if (depthTop < 0)
                        {
                            unit = Results.FieldArray[itr].Real * incX;
                            unit2 = Results.E2d_zInterfaceAirMod.Real * incX;
                        }
                        else
                        {
                            unit = Results.FieldArray[itr].Real * incX;
                            unit2 = Results.FieldArray[itr + 1].Real * incX;
                        }
                    }
                    else
                    {
                        unit = Results.FieldArray[itr].Real * incX;
                        unit2 = Results.FieldArray[itr + 1].Real * incX;
                    }
                }
                else
                {
                    unit = Results.FieldArray[itr].Real * incX;
                    unit2 = Results.FieldArray[itr + 1].Real * incX;
                }

                g.DrawLine(
                    HR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The imaginary part uses the same structure, taking .Imaginary of every value.
            if (graphViz[0, 2])
            {
                double depthTop = PlotDimensions.endX - PlotDimensions.deltaX * itr * Math.Sin(PlotDimensions.angle);
                double depthBottom = PlotDimensions.endX -
                                     PlotDimensions.deltaX * (itr + 1) * Math.Sin(PlotDimensions.angle);
                if (Math.Abs(depthTop) <= Math.Pow(10, -6))
                {
                    if (Results.E2d_zInterfaceAir.Real != double.PositiveInfinity)
                    {
                        if (depthBottom < 0)
                        {
                            unit = Results.E2d_zInterfaceAirMod.Imaginary * incX;
                            unit2 = Results.FieldArray[itr + 1].Imaginary * incX;
                            double unit3 = Results.FieldArray[itr].Imaginary * incX;
                            g.DrawLine(
                                HI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                        else
                        {
                            unit = Results.FieldArray[itr].Imaginary * incX;
                            unit2 = Results.FieldArray[itr + 1].Imaginary * incX;
                            double unit3 = Results.E2d_zInterfaceAirMod.Imaginary * incX;
                            g.DrawLine(
                                HI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                    }
                    else
                    {
                        unit = Results.FieldArray[itr].Imaginary * incX;
                        unit2 = Results.FieldArray[itr + 1].Imaginary * incX;
                    }
                }
                else if (Math.Abs(depthBottom) <= Math.Pow(10, -6))
                {
                    if (Results.E2d_zInterfaceAir.Real != double.PositiveInfinity)
                    {
                        if (depthTop < 0)
                        {
                            unit = Results.FieldArray[itr].Imaginary * incX;
                            unit2 = Results.E2d_zInterfaceAirMod.Imaginary * incX;
                        }
                        else
                        {
                            unit = Results.FieldArray[itr].Imaginary * incX;
                            unit2 = Results.FieldArray[itr + 1].Imaginary * incX;
                        }
                    }
                    else
                    {
                        unit = Results.FieldArray[itr].Imaginary * incX;
                        unit2 = Results.FieldArray[itr + 1].Imaginary * incX;
                    }
                }
                else
                {
                    unit = Results.FieldArray[itr].Imaginary * incX;
                    unit2 = Results.FieldArray[itr + 1].Imaginary * incX;
                }

                g.DrawLine(
                    HI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The Ex rows have no depth test, so these components never join to an interface
            // value.
            if (graphViz[1, 0])
            {
                unit = Results.FieldXArray[itr].Magnitude * incX;
                unit2 = Results.FieldXArray[itr + 1].Magnitude * incX;
                g.DrawLine(
                    Ex,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[1, 1])
            {
                unit = Results.FieldXArray[itr].Real * incX;
                unit2 = Results.FieldXArray[itr + 1].Real * incX;
                g.DrawLine(
                    ExR,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[1, 2])
            {
                unit = Results.FieldXArray[itr].Imaginary * incX;
                unit2 = Results.FieldXArray[itr + 1].Imaginary * incX;
                g.DrawLine(
                    ExI,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The Ey rows likewise draw only the plain segment between the two grid values.
            if (graphViz[2, 0])
            {
                unit = Results.FieldYArray[itr].Magnitude * incX;
                unit2 = Results.FieldYArray[itr + 1].Magnitude * incX;
                g.DrawLine(
                    Ey,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[2, 1])
            {
                unit = Results.FieldYArray[itr].Real * incX;
                unit2 = Results.FieldYArray[itr + 1].Real * incX;
                g.DrawLine(
                    EyR,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            if (graphViz[2, 2])
            {
                unit = Results.FieldYArray[itr].Imaginary * incX;
                unit2 = Results.FieldYArray[itr + 1].Imaginary * incX;
                g.DrawLine(
                    EyI,
                    (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The Ez magnitude uses the same interface logic as H but with the negated
            // E2d_zInterfaceAir, not the Mod value. Negation does not change magnitudes.
            if (graphViz[3, 0])
            {
                double depthTop = PlotDimensions.endX - PlotDimensions.deltaX * itr * Math.Sin(PlotDimensions.angle);
                double depthBottom = PlotDimensions.endX -
                                     PlotDimensions.deltaX * (itr + 1) * Math.Sin(PlotDimensions.angle);
                if (Math.Abs(depthTop) <= Math.Pow(10, -6))
                {
                    // This test reads the real part of the negated interface value, so its sign is
                    // opposite to the H rows' test. With a finite imaginary part, a stored real
                    // part of −infinity becomes +infinity and is excluded, while a stored
                    // +infinity passes.
                    if ((-1 * Results.E2d_zInterfaceAir).Real != double.PositiveInfinity)
                    {
                        if (depthBottom < 0)
                        {
                            // As in the H branch, the vertical line joins the negated
                            // FieldZArray[itr] to the negated interface value, and the main
                            // segment then starts from the interface value.
                            unit = ((-1) * Results.E2d_zInterfaceAir).Magnitude * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * incX;
                            double unit3 = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                            g.DrawLine(
                                Ez, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                        else
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * incX;
                            double unit3 = ((-1) * Results.E2d_zInterfaceAir).Magnitude * incX;
                            g.DrawLine(
                                Ez, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                    }
                    else
                    {
                        unit = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                        unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * incX;
                    }
                }
                else if (Math.Abs(depthBottom) <= Math.Pow(10, -6))
                {
                    if ((-1 * Results.E2d_zInterfaceAir).Real != double.PositiveInfinity)
                    {
                        if (depthTop < 0)
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                            // Node itr is at negative depth and node itr+1 is on the interface, so
                            // the Ez segment ends at the negated interface value.
                            unit2 = ((-1) * Results.E2d_zInterfaceAir).Magnitude * incX;
                        }
                        else
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * incX;
                        }
                    }
                    else
                    {
                        unit = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                        unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * incX;
                    }
                }
                else
                {
                    unit = ((-1) * Results.FieldZArray[itr]).Magnitude * incX;
                    unit2 = ((-1) * Results.FieldZArray[itr + 1]).Magnitude * incX;
                }

                g.DrawLine(
                    Ez, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // For the Ez real part, negation flips the sign of both the grid values and the
            // interface value before plotting. A stored interface real part of 0.5 is drawn at
            // −0.5·incX.
            if (graphViz[3, 1])
            {
                double depthTop = PlotDimensions.endX - PlotDimensions.deltaX * itr * Math.Sin(PlotDimensions.angle);
                double depthBottom = PlotDimensions.endX -
                                     PlotDimensions.deltaX * (itr + 1) * Math.Sin(PlotDimensions.angle);
                if (Math.Abs(depthTop) <= Math.Pow(10, -6))
                {
                    if ((-1 * Results.E2d_zInterfaceAir).Real != double.PositiveInfinity)
                    {
                        if (depthBottom < 0)
                        {
                            unit = ((-1) * Results.E2d_zInterfaceAir).Real * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * incX;
                            double unit3 = ((-1) * Results.FieldZArray[itr]).Real * incX;
                            g.DrawLine(
                                EzR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                        else
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Real * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * incX;
                            double unit3 = ((-1) * Results.E2d_zInterfaceAir).Real * incX;
                            g.DrawLine(
                                EzR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                    }
                    else
                    {
                        unit = ((-1) * Results.FieldZArray[itr]).Real * incX;
                        unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * incX;
                    }
                }
                else if (Math.Abs(depthBottom) <= Math.Pow(10, -6))
                {
                    if ((-1 * Results.E2d_zInterfaceAir).Real != double.PositiveInfinity)
                    {
                        if (depthTop < 0)
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Real * incX;
                            unit2 = ((-1) * Results.E2d_zInterfaceAir).Real * incX;
                        }
                        else
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Real * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * incX;
                        }
                    }
                    else
                    {
                        unit = ((-1) * Results.FieldZArray[itr]).Real * incX;
                        unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * incX;
                    }
                }
                else
                {
                    unit = ((-1) * Results.FieldZArray[itr]).Real * incX;
                    unit2 = ((-1) * Results.FieldZArray[itr + 1]).Real * incX;
                }

                g.DrawLine(
                    EzR, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // The Ez imaginary part uses the same structure with .Imaginary of the negated values.
            if (graphViz[3, 2])
            {
                double depthTop = PlotDimensions.endX - PlotDimensions.deltaX * itr * Math.Sin(PlotDimensions.angle);
                double depthBottom = PlotDimensions.endX -
                                     PlotDimensions.deltaX * (itr + 1) * Math.Sin(PlotDimensions.angle);
                if (Math.Abs(depthTop) <= Math.Pow(10, -6))
                {
                    if ((-1 * Results.E2d_zInterfaceAir).Real != double.PositiveInfinity)
                    {
                        if (depthBottom < 0)
                        {
                            unit = ((-1) * Results.E2d_zInterfaceAir).Imaginary * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * incX;
                            double unit3 = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                            g.DrawLine(
                                EzI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                        else
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * incX;
                            double unit3 = ((-1) * Results.E2d_zInterfaceAir).Imaginary * incX;
                            g.DrawLine(
                                EzI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit3 - x, 0),
                                (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                                Layers.endYPixel - (int)Math.Round(unit - x, 0));
                        }
                    }
                    else
                    {
                        unit = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                        unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * incX;
                    }
                }
                else if (Math.Abs(depthBottom) <= Math.Pow(10, -6))
                {
                    if ((-1 * Results.E2d_zInterfaceAir).Real != double.PositiveInfinity)
                    {
                        if (depthTop < 0)
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                            unit2 = ((-1) * Results.E2d_zInterfaceAir).Imaginary * incX;
                        }
                        else
                        {
                            unit = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                            unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * incX;
                        }
                    }
                    else
                    {
                        unit = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                        unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * incX;
                    }
                }
                else
                {
                    unit = ((-1) * Results.FieldZArray[itr]).Imaginary * incX;
                    unit2 = ((-1) * Results.FieldZArray[itr + 1]).Imaginary * incX;
                }

                g.DrawLine(
                    EzI, (int)Math.Round(itr * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit - x, 0),
                    (int)Math.Round((itr + 1) * PlotDimensions.deltaX * interNodeCount, 0),
                    Layers.endYPixel - (int)Math.Round(unit2 - x, 0));
            }

            // As in AbsorbFDMF, the extremes are updated only when logScale is 1 and minMax is not
            // null.
            if (logScale == 1)
            {
                if (minMax != null)
                {
                    // Dividing by incX gives back the raw component. If incX is 0, the result is
                    // NaN and NaN is stored. When an interface branch ran last, unit or unit2 may
                    // be the interface value. The vertical-line value unit3 never enters minMax.
                    minMax[0] = Math.Min(unit / incX, Math.Min(unit2 / incX, minMax[0]));
                    minMax[1] = Math.Max(unit / incX, Math.Max(unit2 / incX, minMax[1]));
                }
            }

            // Returns the caller's array, or null, unchanged in identity.
            return minMax;
        }

        /// <summary>
        /// Profile values at each grid point; returns the maximum and the minimum of the inner points
        /// and stores the coordinates of the maximum in xyD
        /// </summary>
        public static double[] ProfileValues(ref double[,] xyP, ref double[] xyD, int[,] xProf,
            SortedList<double, double> del_x, Complex[,] fields, double[,] xCoords, double[,] yCoords,
            TCX rao, Complex E2d_zTm, Standard standard, List<Limits> limits,
            List<CheckResult> checks)
        {
            // range[0] receives the maximum and range[1] the minimum.
            double[] range = new double[2];
            // These are sentinel starting values. An interior value replaces maxX only if it is at
            // least 1e-9, and replaces minX only if it is at most 1e9. If every interior value is
            // below 1e-9, or the grid has fewer than three rows or columns, range keeps the
            // sentinels and xyD is left as it was.
            double maxX = 0.000000001;
            double minX = 1000000000;
            // A null fields grid returns null before xyP or xyD are touched, so callers must
            // handle a null result.
            if (fields == null) { return null; }

            // iy is the row count (first index, i) and ix the column count. xyP, xCoords and
            // yCoords are indexed with the same [i, j] and must be at least iy by ix; xyD needs
            // two elements.
            int iy = fields.GetLength(0);
            int ix = fields.GetLength(1);

            for (int i = 0; i < iy; i++)
            {
                for (int j = 0; j < ix; j++)
                {
                    //Get field
                    Complex V2d = fields[i, j];

                    // EM is the difference between the single value E2d_zTm and this cell's value.
                    // ProfileValuesX turns it into the cell's number using xProf, del_x, rao.jy,
                    // standard, limits, checks and the cell indices.
                    Complex EM;
                    EM = E2d_zTm - V2d;
                    double x = ProfileValuesX(xProf, del_x, EM, rao.jy, standard, limits, checks, i, j);

                    // Only interior cells count toward the extremes. For iy = 4 and ix = 5 that
                    // means i in 1..2 and j in 1..3, six cells in all; border values are still
                    // stored in xyP.
                    if (i > 0 && j > 0 && i < iy - 1 && j < ix - 1)
                    {
                        // Using <= lets a later equal value replace an earlier one, so on ties xyD
                        // holds the coordinates of the last maximal cell in row-major order. A NaN
                        // value fails both comparisons and never becomes an extreme.
                        if (maxX <= x)
                        {
                            maxX = x;
                            xyD[0] = xCoords[i, j];
                            xyD[1] = yCoords[i, j];
                        }
                        // The minimum is tracked independently of the maximum, and no coordinates
                        // are recorded for it.
                        if (minX >= x)
                        {
                            minX = x;
                        }
                    }

                    // Every cell's value is written in place, including border cells and NaN
                    // results.
                    xyP[i, j] = x;
                }
            }
            // With no qualifying interior cell, these copy the sentinels 1e-9 and 1e9 into the
            // result.
            range[0] = maxX;
            range[1] = minX;
            return range;
        }
    }
}
