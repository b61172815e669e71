/*
 * Draws chart parts with GDI+ for graphs built on ChartBase. Static helpers turn a data range into
 * axis limits and a tick step, and scale helpers turn data extents into pixels per unit. Instance
 * methods draw the grid, axes, symbols, logo and rows of panel text. Symbol methods take an anchor
 * point and a size factor, pass most offsets through XEX.agh with an angle, and change the width,
 * dash or end cap of the pen they are given; the caller's pen keeps those changes. Most text
 * methods write a label at x = gu and a value at x = gw, then advance a ref row position by 20 or
 * 30 px, so callers thread one row variable through the calls in the order the rows should appear.
 * Several text methods convert values and swap label parts when the unit setting ht is not MW.
 */
using System;
using System.Linq;

namespace A
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Numerics;
    using XGSLabGlobals.Enums;

    /// <summary>
    /// Declares no fields. Every other member it reads, such as hb, gu, gw, ht and ha, is used
    /// unqualified and so comes from the base type.
    /// </summary>
    public class BEX : ChartBase

    {
        /// <summary>
        /// Passes the settings straight to ChartBase and does no construction work of its own.
        /// </summary>
        public BEX(ChartSettings O) : base(O)
        {
        }

        /// <summary>
        /// Chooses axis limits for the range O to AN with about FN labels. The raw step is snapped
        /// up to a preferred value, XN is placed one step above AN and NN about a quarter step
        /// below O, and both are rounded to a digit count from the digit helper at the end of the
        /// class. Example: O = 0, AN = 100 and FN = 11 give step 10, niceStep 12.5, XN = 112.5 and
        /// NN = −3.1.
        /// </summary>
        public static void O(double O, double AN, ref double NN, ref double XN, int FN)
        {
            double scale = 0d;
            double niceStep = 0d;
            double step = 0d;

            // Dividing by FN − 1 gives the gap between FN labels. Math.Max keeps the divisor at
            // least 1, so an FN of 0, 1 or less never divides by zero or flips the sign. Math.Abs
            // makes the order of O and AN irrelevant here.
            step = Math.Abs((AN - O) / Math.Max(1, FN - 1));
            if (step > 0d)
            {
                // scale is 10 raised to one more than the truncated base-10 logarithm, so a step
                // of 1 or more is normalised into (0.1, 1]: step 10 gives scale 100 and 0.1, and
                // step 99 gives scale 100 and 0.99. Below 1, Math.Truncate moves the logarithm
                // toward zero, so the normalised step lands under 0.1; step 0.5 gives scale 10 and
                // 0.05, hence niceStep 1.25. The guard keeps Log10 away from zero, and scale then
                // stays 0.
                scale = Math.Pow(10d, 1d + Math.Truncate(Math.Log10(step)));
                step /= scale;
            }
            // The ten candidates 0.125, 0.16, 0.2, 0.25, 0.315, 0.4, 0.5, 0.63, 0.8 and 1 are the
            // R10 preferred numbers divided by ten, each 1.25 to 1.28 times the one before. The
            // normalised step is rounded up to the first candidate not smaller than it. Every step
            // at or below 0.125, including a zero step, takes this first branch.
            if (step <= 0.125)
            {
                niceStep = 0.125;
            }
            else if (step > 0.125 && step <= 0.16)
            {
                niceStep = 0.16;
            }
            else if (step > 0.16 && step <= 0.2)
            {
                niceStep = 0.2;
            }
            else if (step > 0.2 && step <= 0.25)
            {
                niceStep = 0.25;
            }
            else if (step > 0.25 && step <= 0.315)
            {
                niceStep = 0.315;
            }
            else if (step > 0.315 && step <= 0.4)
            {
                niceStep = 0.4;
            }
            else if (step > 0.4 && step <= 0.5)
            {
                niceStep = 0.5;
            }
            else if (step > 0.5 && step <= 0.63)
            {
                niceStep = 0.63;
            }
            else if (step > 0.63 && step <= 0.8)
            {
                niceStep = 0.8;
            }
            else if (step > 0.8 && step <= 1d)
            {
                niceStep = 1d;
            }
            // The step is scaled back only when it was normalised. A zero step keeps the bare
            // 0.125, which is the value the AN == O case at the end works with.
            if (step > 0d)
            {
                niceStep *= scale;
            }
            // The digit helper gives the fewest decimals, at least one, that keep four significant
            // digits: 112.5 gives 1 and 3.125 gives 3. It is applied to the same expressions that
            // XN and NN are built from, so the rounding fits the values being rounded.
            int upperDigits = BEX.O((Math.Truncate(AN / niceStep) + 1d) * niceStep, 4);
            int lowerDigits;
            // The lower expression depends on the sign of O. For O ≥ 0 it sits a quarter step
            // below the multiple of niceStep that truncation gives. For negative O the digit count
            // is taken from the truncated multiple plus a quarter step.
            if (O >= 0d)
            {
                lowerDigits = BEX.O((Math.Truncate(O / niceStep) - 0.25) * niceStep, 4);
            }
            else
            {
                lowerDigits = BEX.O((Math.Truncate(O / niceStep) + 0.25) * niceStep, 4);
            }
            // Math.Min of the two digit counts keeps the coarser rounding. The cap of 15 stays
            // within the 0 to 15 decimals Math.Round accepts; the helper returns 309 for a zero
            // value. XN is always one whole step past the truncated multiple of AN, even when AN
            // is an exact multiple: AN = 100 with niceStep 12.5 gives 9 × 12.5 = 112.5.
            XN = Math.Round((Math.Truncate(AN / niceStep) + 1d) * niceStep, Math.Min(Math.Min(upperDigits, lowerDigits), 15));
            if (O >= 0d)
            {
                // Example: O = 0 with niceStep 12.5 gives −0.25 × 12.5 = −3.125, which is rounded
                // to one decimal as −3.1. O = 30 gives (2 − 0.25) × 12.5 = 21.875.
                NN = Math.Round((Math.Truncate(O / niceStep) - 0.25) * niceStep, Math.Min(Math.Min(upperDigits, lowerDigits), 15));
            }
            else
            {
                // For negative O, a quarter step is added to the magnitude and rounded up to whole
                // steps, so the limit lies at least a quarter step below O. O = −30 with niceStep
                // 12.5 gives ceiling(2.65) = 3 and NN = −37.5.
                NN = Math.Round(-(Math.Ceiling(Math.Abs(O / niceStep) + 0.25) * niceStep), Math.Min(Math.Min(upperDigits, lowerDigits), 15));
            }

            // With a zero range, NN is overwritten as the mirror of XN about AN. AN = O = 5 gives
            // XN = 41 × 0.125 = 5.125 and NN = 4.875.
            if (AN == O)
            {
                NN = AN - Math.Abs(XN - AN);
            }
        }

        /// <summary>
        /// Sets NN to the pixels per data unit that fit either the x+z extent across the plot width
        /// or the y+z extent across its height, whichever is tighter. Extents are rounded up to
        /// whole units with Math.Ceiling. Example: width 800, height 600, x extent 10, y extent 8
        /// and z extent 5 give 15/800 = 0.01875 against 13/600 ≈ 0.0217, so the height governs and
        /// NN = 600/13 ≈ 46.15. A null O leaves NN as the caller set it.
        /// </summary>
        public void O(ValvoZa.Classes.Graphic.VolumeVisualization O, PlotArea AN, ref double NN)
        {
            if ((O == null))
            {
                return;
            }
            // The z extent is added to both sums, so it counts against both the width and the
            // height. The side with the larger extent per pixel is the one that limits the scale.
            if ((O.xd2 - O.xd1 + O.zd2 - O.zd1) / (AN.XN - AN.AN) >= (O.yd2 - O.yd1 + O.zd2 - O.zd1) / (AN.NN - AN.O))
            {
                NN = (AN.XN - AN.AN) / (Math.Ceiling(O.xd2 - O.xd1) + Math.Ceiling(O.zd2 - O.zd1));
            }
            else
            {
                NN = (AN.NN - AN.O) / (Math.Ceiling(O.yd2 - O.yd1) + Math.Ceiling(O.zd2 - O.zd1));
            }
        }

        /// <summary>
        /// The two-axis form of the method above. The tighter of x extent per width and y extent
        /// per height sets NN, again from extents rounded up with Math.Ceiling. An x extent of 0.4
        /// counts as 1, so across an 800 px width NN becomes 800.
        /// </summary>
        public void O(ValvoZa.Classes.Graphic.AreaVisualization O, PlotArea AN, ref double NN)
        {
            if ((O == null))
            {
                return;
            }
            // The horizontal span is AN.XN - AN.AN, and the vertical span used here is AN.NN -
            // AN.O.
            if ((O.xd2 - O.xd1) / (AN.XN - AN.AN) >= (O.yd2 - O.yd1) / (AN.NN - AN.O))
            {
                NN = (AN.XN - AN.AN) / Math.Ceiling(O.xd2 - O.xd1);
            }
            else
            {
                NN = (AN.NN - AN.O) / Math.Ceiling(O.yd2 - O.yd1);
            }
            // 0/0, which occurs when both the chosen span and its rounded extent are zero,
            // produces NaN, and the factor then falls back to 1.
            if (double.IsNaN(NN))
            {
                NN = 1d;
            }
            // A zero rounded extent over a nonzero span divides to infinity. When A.XL.XN of the
            // result is positive infinity, the factor is also reset to 1.
            if (A.XL.XN(NN) == double.PositiveInfinity)
            {
                NN = 1d;
            }
        }

        /// <summary>
        /// Draws the background grid for an area visualisation. Vertical lines are spaced every JN
        /// data units across the x extent and horizontal lines every JN units up the y extent, each
        /// FN × JN pixels apart, starting from the corner at NN.AN, NN.NN. Example: an x extent of
        /// 10 with JN = 2 gives columnCount 5, so there are six vertical lines at 0, 2, …, 10
        /// units.
        /// </summary>
        public void O(double O, double AN, PlotArea NN, ValvoZa.Classes.Graphic.AreaVisualization XN, double FN, int JN, System.Drawing.Graphics EN, System.Drawing.Bitmap CN)
        {
            System.Drawing.Pen gridPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            gridPen.Color = ha.NN[1];
            int column, row;
            // Truncation drops a partial last cell: an extent of 9.5 with JN = 2 gives a count of
            // 4.
            int columnCount = (int)(Math.Truncate((XN.xd2 - XN.xd1) / JN));
            int rowCount = (int)(Math.Truncate((XN.yd2 - XN.yd1) / JN));
            // Both tests must exceed 10 before any line is drawn. When either test fails, the
            // method draws nothing.
            if (FN * NN.NN / O > 10d)
            {
                if (FN * NN.XN / AN > 10d)
                {
                    // The loops run to the count inclusive, so lines bound both ends. Vertical
                    // lines reach rowCount + 1 cells up and horizontal lines columnCount + 1 cells
                    // across, one cell past the last line in each direction, with y decreasing
                    // upward from NN.NN.
                    for (column = 0; column <= columnCount; column++)
                    {
                        EN.DrawLine(gridPen, (int)(Math.Round(NN.AN + FN * column * JN, 0)), (int)(Math.Round((double)NN.NN, 0)), (int)(Math.Round(NN.AN + FN * column * JN, 0)), (int)(Math.Round(NN.NN - FN * (rowCount + 1) * JN, 0)));
                    }
                    for (row = 0; row <= rowCount; row++)
                    {
                        EN.DrawLine(gridPen, (int)(Math.Round((double)NN.AN, 0)), (int)(Math.Round(NN.NN - FN * row * JN, 0)), (int)(Math.Round(NN.AN + FN * (columnCount + 1) * JN, 0)), (int)(Math.Round(NN.NN - FN * row * JN, 0)));
                    }
                }
            }
        }

        /// <summary>
        /// Draws the two axes from the plot corner O.AN, O.NN with arrow heads: the horizontal one
        /// ends at O.XN and the vertical one ends up at O.O. It then writes the JU and EU labels
        /// near the tips with the brush colour taken from ha.NN[5].
        /// </summary>
        public void AN(PlotArea O, ValvoZa.Classes.Graphic.AreaVisualization AN, double NN, int XN, double FN, double JN, System.Drawing.Graphics EN, System.Drawing.Bitmap CN)
        {
            System.Drawing.Pen axisPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            // AdjustableArrowCap(4, 7) sets the head's width and height in pen-width units. As the
            // CustomEndCap it appears only at each line's second point, so both axes are drawn
            // from the corner outward to put the head at the tip.
            System.Drawing.Drawing2D.AdjustableArrowCap arrowCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4.0F, 7.0F);
            axisPen.CustomEndCap = arrowCap;
            this.O(O, FN, JN);
            System.Drawing.SolidBrush labelBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            EN.DrawLine(axisPen, (int)(Math.Round((double)O.AN, 0)), (int)(Math.Round((double)O.NN, 0)), O.XN, (int)(Math.Round((double)O.NN, 0)));
            EN.DrawLine(axisPen, (int)(Math.Round((double)O.AN, 0)), (int)(Math.Round((double)O.NN, 0)), (int)(Math.Round((double)O.AN, 0)), O.O);
            // The offsets scale with the font height. With a 12 px font, the first label sits 15
            // px above the horizontal axis and 20 px left of its tip. The second starts 6 px right
            // of the vertical axis and 10 px below its tip.
            double labelOffsetX = 0.5 * ChartBase.hj.Height;
            double labelOffsetY = -1.25 * ChartBase.hj.Height;
            labelBrush.Color = ha.NN[5];
            EN.DrawString(JU, ChartBase.hj, labelBrush, O.XN - 20, (int)(Math.Round((double)O.NN, 0)) + (int)(labelOffsetY));
            EN.DrawString(EU, ChartBase.hj, labelBrush, (int)(Math.Round((double)O.AN, 0)) + (int)(labelOffsetX), O.O + 10);
        }

        /// <summary>
        /// Picks a tick step FN from a 1-2-5 table of range bands and sets XN and NN to multiples
        /// of it just outside AN and O. Unless JN is true, a non-positive O and a non-negative AN
        /// are first widened by 2%. Example: O = −3 and AN = 47 become −3.06 and 47.94; the range
        /// 51 falls in (50, 100], so FN = 1, XN = 48 and NN = −4.
        /// </summary>
        public static void O(double O, double AN, ref double NN, ref double XN, ref double FN, bool JN = false)
        {
            // Multiplying by 1.02 widens the range away from zero only in these sign cases. A
            // positive O or a negative AN is left as passed, and a zero end stays zero.
            if (!JN)
            {
                if (O <= 0d)
                {
                    O *= 1.02;
                }
                if (AN >= 0d)
                {
                    AN *= 1.02;
                }
            }

            // Each band maps a range up to 1, 2 or 5 times a power of ten to one hundredth of that
            // bound, so the range covers from 40 to 100 steps; above 2e9 the step stays 5e+07. A
            // NaN range matches no band, and FN keeps the value the caller passed in.
            if (Math.Abs(AN - O) <= 0.1)
            {
                FN = 0.001;
            }
            else if (Math.Abs(AN - O) > 0.1 && Math.Abs(AN - O) <= 0.2)
            {
                FN = 0.002;
            }
            else if (Math.Abs(AN - O) > 0.2 && Math.Abs(AN - O) <= 0.5)
            {
                FN = 0.005;
            }
            else if (Math.Abs(AN - O) > 0.5 && Math.Abs(AN - O) <= 1d)
            {
                FN = 0.01;
            }
            else if (Math.Abs(AN - O) > 1d && Math.Abs(AN - O) <= 2d)
            {
                FN = 0.02;
            }
            else if (Math.Abs(AN - O) > 2d && Math.Abs(AN - O) <= 5d)
            {
                FN = 0.05;
            }
            else if (Math.Abs(AN - O) > 5d && Math.Abs(AN - O) <= 10d)
            {
                FN = 0.1;
            }
            else if (Math.Abs(AN - O) > 10d && Math.Abs(AN - O) <= 20d)
            {
                FN = 0.2;
            }
            else if (Math.Abs(AN - O) > 20d && Math.Abs(AN - O) <= 50d)
            {
                FN = 0.5;
            }
            else if (Math.Abs(AN - O) > 50d && Math.Abs(AN - O) <= 100d)
            {
                FN = 1d;
            }
            else if (Math.Abs(AN - O) > 100d && Math.Abs(AN - O) <= 200d)
            {
                FN = 2d;
            }
            else if (Math.Abs(AN - O) > 200d && Math.Abs(AN - O) <= 500d)
            {
                FN = 5d;
            }
            else if (Math.Abs(AN - O) > 500d && Math.Abs(AN - O) <= 1000d)
            {
                FN = 10d;
            }
            else if (Math.Abs(AN - O) > 1000d && Math.Abs(AN - O) <= 2000d)
            {
                FN = 20d;
            }
            else if (Math.Abs(AN - O) > 2000d && Math.Abs(AN - O) <= 5000d)
            {
                FN = 50d;
            }
            else if (Math.Abs(AN - O) > 5000d && Math.Abs(AN - O) <= 10000d)
            {
                FN = 100d;
            }
            else if (Math.Abs(AN - O) > 10000d && Math.Abs(AN - O) <= 20000d)
            {
                FN = 200d;
            }
            else if (Math.Abs(AN - O) > 20000d && Math.Abs(AN - O) <= 50000d)
            {
                FN = 500d;
            }
            else if (Math.Abs(AN - O) > 50000d && Math.Abs(AN - O) <= 100000d)
            {
                FN = 1000d;
            }
            else if (Math.Abs(AN - O) > 100000d && Math.Abs(AN - O) <= 200000d)
            {
                FN = 2000d;
            }
            else if (Math.Abs(AN - O) > 200000d && Math.Abs(AN - O) <= 500000d)
            {
                FN = 5000d;
            }
            else if (Math.Abs(AN - O) > 500000d && Math.Abs(AN - O) <= 1e+06)
            {
                FN = 10000d;
            }
            else if (Math.Abs(AN - O) > 1e+06 && Math.Abs(AN - O) <= 2e+06)
            {
                FN = 20000d;
            }
            else if (Math.Abs(AN - O) > 2e+06 && Math.Abs(AN - O) <= 5e+06)
            {
                FN = 50000d;
            }
            else if (Math.Abs(AN - O) > 5e+06 && Math.Abs(AN - O) <= 1e+07)
            {
                FN = 100000d;
            }
            else if (Math.Abs(AN - O) > 1e+07 && Math.Abs(AN - O) <= 2e+07)
            {
                FN = 200000d;
            }
            else if (Math.Abs(AN - O) > 2e+07 && Math.Abs(AN - O) <= 5e+07)
            {
                FN = 500000d;
            }
            else if (Math.Abs(AN - O) > 5e+07 && Math.Abs(AN - O) <= 1e+08)
            {
                FN = 1e+06;
            }
            else if (Math.Abs(AN - O) > 1e+08 && Math.Abs(AN - O) <= 2e+08)
            {
                FN = 2e+06;
            }
            else if (Math.Abs(AN - O) > 2e+08 && Math.Abs(AN - O) <= 5e+08)
            {
                FN = 5e+06;
            }
            else if (Math.Abs(AN - O) > 5e+08 && Math.Abs(AN - O) <= 1e+09)
            {
                FN = 1e+07;
            }
            else if (Math.Abs(AN - O) > 1e+09 && Math.Abs(AN - O) <= 2e+09)
            {
                FN = 2e+07;
            }
            else if (Math.Abs(AN - O) > 2e+09)
            {
                FN = 5e+07;
            }

            // Math.Truncate rounds toward zero, so adding one step before truncating puts XN past
            // AN and subtracting one puts NN past O, whatever their sign. AN = 47.94 gives
            // trunc(48.94) = 48, and O = −3.06 gives trunc(−4.06) = −4. For a positive O such as
            // 3.5 with FN = 1, NN = trunc(2.5) = 2.
            XN = Math.Truncate(AN / FN + 1d) * FN;
            NN = Math.Truncate(O / FN - 1d) * FN;
        }

        /// <summary>
        /// Runs the same tick search as the method above, with bands reaching down to ranges of
        /// 1e-8 and without the 2% widening. Instead, both ends are first moved outward by 1% of
        /// the larger of A.XL.XN(AN) and A.XL.XN(O).
        /// </summary>
        public static void O(double O, double AN, ref double NN, ref double XN, ref double FN)
        {
            O -= Math.Max(A.XL.XN(AN), A.XL.XN(O)) * 0.01;
            AN += Math.Max(A.XL.XN(AN), A.XL.XN(O)) * 0.01;
            // The bands run from 1E-10 for a range up to 1e-8 to 2e+07 for anything above 1e9,
            // each step one hundredth of its band's bound where the 1-2-5 pattern holds. A range
            // of 0.3 falls in (0.2, 0.5] and gets FN = 0.005.
            if (Math.Abs(AN - O) <= 1e-08)
            {
                FN = 1E-10;
            }
            else if (Math.Abs(AN - O) > 1e-08 && Math.Abs(AN - O) <= 2e-08)
            {
                FN = 2E-10;
            }
            else if (Math.Abs(AN - O) > 2e-08 && Math.Abs(AN - O) <= 5e-08)
            {
                FN = 5E-10;
            }
            else if (Math.Abs(AN - O) > 5e-08 && Math.Abs(AN - O) <= 1e-07)
            {
                FN = 1E-09;
            }
            else if (Math.Abs(AN - O) > 1e-07 && Math.Abs(AN - O) <= 2e-07)
            {
                FN = 2E-09;
            }
            else if (Math.Abs(AN - O) > 2e-07 && Math.Abs(AN - O) <= 5e-07)
            {
                FN = 5E-09;
            }
            else if (Math.Abs(AN - O) > 5e-07 && Math.Abs(AN - O) <= 1e-06)
            {
                FN = 1E-08;
            }
            else if (Math.Abs(AN - O) > 1e-06 && Math.Abs(AN - O) <= 2e-06)
            {
                FN = 2E-08;
            }
            else if (Math.Abs(AN - O) > 2e-06 && Math.Abs(AN - O) <= 5e-06)
            {
                FN = 5E-08;
            }
            else if (Math.Abs(AN - O) > 5e-06 && Math.Abs(AN - O) <= 1e-05)
            {
                FN = 1E-07;
            }
            else if (Math.Abs(AN - O) > 1e-05 && Math.Abs(AN - O) <= 2e-05)
            {
                FN = 2E-07;
            }
            else if (Math.Abs(AN - O) > 2e-05 && Math.Abs(AN - O) <= 5e-05)
            {
                FN = 5E-07;
            }
            else if (Math.Abs(AN - O) > 5e-05 && Math.Abs(AN - O) <= 0.0001)
            {
                FN = 1E-06;
            }
            else if (Math.Abs(AN - O) > 0.0001 && Math.Abs(AN - O) <= 0.0002)
            {
                FN = 2E-06;
            }
            else if (Math.Abs(AN - O) > 0.0002 && Math.Abs(AN - O) <= 0.0005)
            {
                FN = 5E-06;
            }
            else if (Math.Abs(AN - O) > 0.0005 && Math.Abs(AN - O) <= 0.001)
            {
                FN = 1E-05;
            }
            else if (Math.Abs(AN - O) > 0.001 && Math.Abs(AN - O) <= 0.002)
            {
                FN = 2E-05;
            }
            else if (Math.Abs(AN - O) > 0.002 && Math.Abs(AN - O) <= 0.005)
            {
                FN = 5E-05;
            }
            else if (Math.Abs(AN - O) > 0.005 && Math.Abs(AN - O) <= 0.01)
            {
                FN = 0.0001;
            }
            else if (Math.Abs(AN - O) > 0.01 && Math.Abs(AN - O) <= 0.02)
            {
                FN = 0.0002;
            }
            else if (Math.Abs(AN - O) > 0.02 && Math.Abs(AN - O) <= 0.05)
            {
                FN = 0.0005;
            }
            else if (Math.Abs(AN - O) > 0.05 && Math.Abs(AN - O) <= 0.1)
            {
                FN = 0.001;
            }
            else if (Math.Abs(AN - O) > 0.1 && Math.Abs(AN - O) <= 0.2)
            {
                FN = 0.002;
            }
            else if (Math.Abs(AN - O) > 0.2 && Math.Abs(AN - O) <= 0.5)
            {
                FN = 0.005;
            }
            else if (Math.Abs(AN - O) > 0.5 && Math.Abs(AN - O) <= 1d)
            {
                FN = 0.01;
            }
            else if (Math.Abs(AN - O) > 1d && Math.Abs(AN - O) <= 2d)
            {
                FN = 0.02;
            }
            else if (Math.Abs(AN - O) > 2d && Math.Abs(AN - O) <= 5d)
            {
                FN = 0.05;
            }
            else if (Math.Abs(AN - O) > 5d && Math.Abs(AN - O) <= 10d)
            {
                FN = 0.1;
            }
            else if (Math.Abs(AN - O) > 10d && Math.Abs(AN - O) <= 20d)
            {
                FN = 0.2;
            }
            else if (Math.Abs(AN - O) > 20d && Math.Abs(AN - O) <= 50d)
            {
                FN = 0.5;
            }
            else if (Math.Abs(AN - O) > 50d && Math.Abs(AN - O) <= 100d)
            {
                FN = 1d;
            }
            else if (Math.Abs(AN - O) > 100d && Math.Abs(AN - O) <= 200d)
            {
                FN = 2d;
            }
            else if (Math.Abs(AN - O) > 200d && Math.Abs(AN - O) <= 500d)
            {
                FN = 5d;
            }
            else if (Math.Abs(AN - O) > 500d && Math.Abs(AN - O) <= 1000d)
            {
                FN = 10d;
            }
            else if (Math.Abs(AN - O) > 1000d && Math.Abs(AN - O) <= 2000d)
            {
                FN = 20d;
            }
            else if (Math.Abs(AN - O) > 2000d && Math.Abs(AN - O) <= 5000d)
            {
                FN = 50d;
            }
            else if (Math.Abs(AN - O) > 5000d && Math.Abs(AN - O) <= 10000d)
            {
                FN = 100d;
            }
            else if (Math.Abs(AN - O) > 10000d && Math.Abs(AN - O) <= 20000d)
            {
                FN = 200d;
            }
            else if (Math.Abs(AN - O) > 20000d && Math.Abs(AN - O) <= 50000d)
            {
                FN = 500d;
            }
            else if (Math.Abs(AN - O) > 50000d && Math.Abs(AN - O) <= 100000d)
            {
                FN = 1000d;
            }
            else if (Math.Abs(AN - O) > 100000d && Math.Abs(AN - O) <= 200000d)
            {
                FN = 2000d;
            }
            else if (Math.Abs(AN - O) > 200000d && Math.Abs(AN - O) <= 500000d)
            {
                FN = 5000d;
            }
            else if (Math.Abs(AN - O) > 500000d && Math.Abs(AN - O) <= 1e+06)
            {
                FN = 10000d;
            }
            else if (Math.Abs(AN - O) > 1e+06 && Math.Abs(AN - O) <= 2e+06)
            {
                FN = 20000d;
            }
            else if (Math.Abs(AN - O) > 2e+06 && Math.Abs(AN - O) <= 5e+06)
            {
                FN = 50000d;
            }
            else if (Math.Abs(AN - O) > 5e+06 && Math.Abs(AN - O) <= 1e+07)
            {
                FN = 100000d;
            }
            else if (Math.Abs(AN - O) > 1e+07 && Math.Abs(AN - O) <= 2e+07)
            {
                FN = 200000d;
            }
            else if (Math.Abs(AN - O) > 2e+07 && Math.Abs(AN - O) <= 5e+07)
            {
                FN = 500000d;
            }
            else if (Math.Abs(AN - O) > 5e+07 && Math.Abs(AN - O) <= 1e+08)
            {
                FN = 1e+06;
            }
            else if (Math.Abs(AN - O) > 1e+08 && Math.Abs(AN - O) <= 2e+08)
            {
                FN = 2e+06;
            }
            else if (Math.Abs(AN - O) > 2e+08 && Math.Abs(AN - O) <= 5e+08)
            {
                FN = 5e+06;
            }
            else if (Math.Abs(AN - O) > 5e+08 && Math.Abs(AN - O) <= 1e+09)
            {
                FN = 1e+07;
            }
            else if (Math.Abs(AN - O) > 1e+09 && Math.Abs(AN - O) <= 2e+09)
            {
                FN = 2e+07;
            }
            else if (Math.Abs(AN - O) > 2e+09)
            {
                FN = 2e+07;
            }

            // The outward rounding is the same as above. With FN = 0.5, AN = 7.25 gives
            // trunc(15.5) × 0.5 = 7.5, and O = −3.25 gives trunc(−7.5) × 0.5 = −3.5.
            XN = Math.Truncate(AN / FN + 1d) * FN;
            NN = Math.Truncate(O / FN - 1d) * FN;
        }

        /// <summary>
        /// Computes pixels per unit from tick counts: XN for x and FN for y. The x span runs from
        /// tick IN to tick O in steps of JN units against |RN − VN| pixels. The y span runs between
        /// ticks AN and NN in steps of EN units against |CN − UN| pixels. Example: O = 5, IN = 1,
        /// JN = 20 and |RN − VN| = 400 give a span of 80 and XN = 5.
        /// </summary>
        public static void O(int O, int AN, int NN, ref double XN, ref double FN, double JN, double EN, int CN, int UN, int RN, int VN, int IN = 0)
        {
            double spanStartX = O * JN;
            double spanOffsetX = IN * JN;
            double spanStartY = AN * EN;
            double spanEndY = NN * EN;
            // O and IN are whole numbers, so 10 × span / JN is a multiple of ten up to rounding
            // error, and the remainder truncates to 0, which selects the exact span. If the test
            // fails, the span is rounded to whole ticks and one extra tick is added.
            if ((int)(Math.Truncate(Math.IEEERemainder(10d * (spanStartX - spanOffsetX) / JN, 10d))) == 0)
            {
                XN = Math.Abs(RN - VN) / (spanStartX - spanOffsetX);
            }
            else
            {
                XN = Math.Abs(RN - VN) / (JN * ((int)(Math.Round((spanStartX - spanOffsetX) / JN, 0)) + 1));
            }
            // The y test rounds the remainder instead of truncating it, so anything within ±0.5 of
            // a multiple of ten passes. Example: AN = 2, NN = 7 and EN = 10 give a span of 50, and
            // 10 × 50 / 10 = 50 has remainder 0, so FN = |CN − UN| / 50. Equal AN and NN make the
            // span zero, and the division yields infinity, or NaN when CN equals UN.
            if ((int)(Math.Round(Math.IEEERemainder(10d * Math.Abs(spanStartY - spanEndY) / EN, 10d), 0)) == 0)
            {
                FN = Math.Abs(CN - UN) / Math.Abs(spanStartY - spanEndY);
            }
            else
            {
                // The fallback divides by one tick more than the rounded tick count: a span of 3.4
                // ticks of 10 becomes 4 × 10 = 40.
                FN = Math.Abs(CN - UN) / (EN * ((int)(Math.Round(Math.Abs(spanStartY - spanEndY) / EN, 0)) + 1));
            }
        }

        /// <summary>
        /// Applies the same scale computation to both axes with absolute spans. For x, the span
        /// between ticks O and AN of EN units is set against |VN − IN| pixels and the result goes
        /// to FN. For y, the span between ticks NN and XN of CN units is set against |UN − RN|
        /// pixels and the result goes to JN.
        /// </summary>
        public static void AN(int O, int AN, int NN, int XN, ref double FN, ref double JN, double EN, double CN, int UN, int RN, int VN, int IN)
        {
            double spanStartX = O * EN;
            double spanEndX = AN * EN;
            double spanStartY = NN * CN;
            double spanEndY = XN * CN;
            if ((int)(Math.Round(Math.IEEERemainder(10d * Math.Abs(spanStartX - spanEndX) / EN, 10d), 0)) == 0)
            {
                FN = Math.Abs(VN - IN) / Math.Abs(spanStartX - spanEndX);
            }
            else
            {
                FN = Math.Abs(VN - IN) / (EN * ((int)(Math.Round(Math.Abs(spanStartX - spanEndX) / EN, 0)) + 1));
            }
            if ((int)(Math.Round(Math.IEEERemainder(10d * Math.Abs(spanStartY - spanEndY) / CN, 10d), 0)) == 0)
            {
                JN = Math.Abs(UN - RN) / Math.Abs(spanStartY - spanEndY);
            }
            else
            {
                JN = Math.Abs(UN - RN) / (CN * ((int)(Math.Round(Math.Abs(spanStartY - spanEndY) / CN, 0)) + 1));
            }

        }

        /// <summary>
        /// Draws an X centred on the rounded point (O, AN): four strokes from the centre to the
        /// corners of a square of half-size 5 × NN. NN = 1 gives a 10 × 10 px cross.
        /// </summary>
        public void O(double O, double AN, double NN, System.Drawing.Pen XN, System.Drawing.Graphics FN)
        {
            FN.DrawLine(XN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0) - 5d * NN), (int)(Math.Round(AN, 0) - 5d * NN));
            FN.DrawLine(XN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0) - 5d * NN), (int)(Math.Round(AN, 0) + 5d * NN));
            FN.DrawLine(XN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0) + 5d * NN), (int)(Math.Round(AN, 0) + 5d * NN));
            FN.DrawLine(XN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0) + 5d * NN), (int)(Math.Round(AN, 0) - 5d * NN));
        }
        /// <summary>
        /// Draws a five-stroke mark whose anchor (O, AN) is its lowest point. Strokes from the
        /// anchor go up 9·FN, to (14, −24)·FN and to (9, −5)·FN. A stroke then drops from (14, −24)
        /// to (14, −13), and the last runs from there to (27, −34), all in FN units. The key below
        /// calls it with FN = 0.5, which reaches 17 px up and 13.5 px right.
        /// </summary>
        public void AN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN)
        {
            XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN - 9d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O + 14d * FN, 0)), (int)(Math.Round(Math.Round(AN, 0) - 24d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(Math.Round(O, 0) + 9d * FN, 0)), (int)(Math.Round(AN - 5d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(Math.Round(O, 0) + 14d * FN, 0)), (int)(Math.Round(AN - 24d * FN, 0)), (int)(Math.Round(O + 14d * FN, 0)), (int)(Math.Round(AN - 13d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(Math.Round(O, 0) + 14d * FN, 0)), (int)(Math.Round(AN - 13d * FN, 0)), (int)(Math.Round(O + 27d * FN, 0)), (int)(Math.Round(AN - 34d * FN, 0)));

        }

        /// <summary>
        /// Draws a flag on a pole, scaled by JN. The flag is a 22 × 15 rectangle, filled and then
        /// outlined, whose top-left corner is at x = O and 30 units above AN. The pole runs from
        /// the anchor up 15 units to the flag's bottom edge. Filling before outlining keeps the
        /// border on top. With JN = 0.4 the flag is 9 × 6 px and its top is 12 px above the anchor.
        /// </summary>
        public void O(double O, double AN, System.Drawing.Pen NN, System.Drawing.Brush XN, System.Drawing.Graphics FN, double JN)
        {
            System.Drawing.Rectangle flag;
            flag = new System.Drawing.Rectangle();
            flag.X = (int)(Math.Round(O, 0));
            flag.Y = (int)(Math.Round(Math.Round(AN, 0) - 30d * JN, 0));
            flag.Width = (int)(Math.Round(22d * JN, 0));
            flag.Height = (int)(Math.Round(15d * JN, 0));
            FN.FillRectangle(XN, flag);
            FN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(Math.Round(AN, 0) - 15d * JN, 0)));
            FN.DrawRectangle(NN, flag);
        }
        /// <summary>
        /// Draws a circle of diameter 10·FN whose bounding box starts at (O, AN), so the point
        /// passed is the top-left corner, not the centre.
        /// </summary>
        public void NN(int O, int AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN)
        {
            XN.DrawEllipse(NN, O, AN, (int)(Math.Round(10d * FN, 0)), (int)(Math.Round(10d * FN, 0)));
        }
        /// <summary>
        /// Draws two circles of diameter 20/3·FN centred 5/3·FN above and below the anchor, each
        /// centre passed through XEX.agh with the anchor and JN. The offsets put the centres
        /// 10/3·FN apart, which equals the radius. The caller's pen is left at width 2.
        /// </summary>
        public void O(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            NN.Width = 2f;
            FLX upperCircle = XEX.agh(O, AN, O, AN - 5.0 / 3.0 * FN, JN);
            FLX lowerCircle = XEX.agh(O, AN, O, AN + 5.0 / 3.0 * FN, JN);
            XN.DrawEllipse(NN, (int)(Math.Round(upperCircle.X - 3.3333333333333335 * FN, 0)), (int)(Math.Round(upperCircle.Y - 3.3333333333333335 * FN, 0)), (int)((double)(6.666666666666667) * FN), (int)((double)(6.666666666666667) * FN));
            XN.DrawEllipse(NN, (int)(Math.Round(lowerCircle.X - 3.3333333333333335 * FN, 0)), (int)(Math.Round(lowerCircle.Y - 3.3333333333333335 * FN, 0)), (int)((double)(6.666666666666667) * FN), (int)((double)(6.666666666666667) * FN));
        }
        /// <summary>
        /// Draws three circles of diameter 16/3·FN at the corners of an equilateral triangle around
        /// the anchor with circumradius 7/3·FN, since 15 − 2 × circleSize = 7. It writes the
        /// SIX.O(12336) and SIX.O(12341) texts to the left of the lower two. The font size is
        /// Math.Round(1.5·FN), so FN = 10 gives 15; an FN of 1/3 or less rounds the size to 0,
        /// which the Font constructor rejects.
        /// </summary>
        public void AN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            FLX topCircle, leftCircle, rightCircle;
            double fontScale = 1.5;
            System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(NN.Color);
            System.Drawing.Font textFont = new System.Drawing.Font(SIX.O(2970), Convert.ToInt32(Math.Round(fontScale * FN)));
            // 1.33 times the font size stands in for a line height and is halved; drawing text
            // that far above a circle centre puts the text's middle at the centre. FN = 10 gives
            // textHalfHeight 10 and a left shift of 17.5 px.
            int textHalfHeight = (int)(Math.Round(fontScale * FN * 1.33 * 0.5));
            NN.Width = 2f;
            double circleSize = 4;
            topCircle = XEX.agh(O, AN, O, AN - 1.0 / 3.0 * (15d - 2 * circleSize) * FN, JN);
            leftCircle = XEX.agh(O, AN, O - Math.Sqrt(3) / 6 * (15d - 2 * circleSize) * FN, AN + 1.0 / 6.0 * (15d - 2 * circleSize) * FN, JN);
            rightCircle = XEX.agh(O, AN, O + Math.Sqrt(3) / 6 * (15d - 2 * circleSize) * FN, AN + 1.0 / 6.0 * (15d - 2 * circleSize) * FN, JN);


            XN.DrawEllipse(NN, (int)(Math.Round(topCircle.X - 0.6666666666666666 * circleSize * FN, 0)), (int)(Math.Round(topCircle.Y - 0.6666666666666666 * circleSize * FN, 0)), (int)(1.3333333333333333 * circleSize * FN), (int)(1.3333333333333333 * circleSize * FN));
            XN.DrawEllipse(NN, (int)(Math.Round(leftCircle.X - 0.6666666666666666 * circleSize * FN, 0)), (int)(Math.Round(leftCircle.Y - 0.6666666666666666 * circleSize * FN, 0)), (int)(1.3333333333333333 * circleSize * FN), (int)(1.3333333333333333 * circleSize * FN));
            XN.DrawEllipse(NN, (int)(Math.Round(rightCircle.X - 0.6666666666666666 * circleSize * FN, 0)), (int)(Math.Round(rightCircle.Y - 0.6666666666666666 * circleSize * FN, 0)), (int)(1.3333333333333333 * circleSize * FN), (int)(1.3333333333333333 * circleSize * FN));

            XN.DrawString(SIX.O(12336), textFont, textBrush, (int)(Math.Round(leftCircle.X - 1.75 * textHalfHeight)), (int)(Math.Round(leftCircle.Y - textHalfHeight)));
            XN.DrawString(SIX.O(12341), textFont, textBrush, (int)(Math.Round(rightCircle.X - 1.75 * textHalfHeight)), (int)(Math.Round(rightCircle.Y - textHalfHeight)));
        }
        /// <summary>
        /// Draws a circle of radius 5·FN around the anchor and a point-symmetric curve through it.
        /// The 14 table points are used once as offsets to the left and up, and once mirrored to
        /// the right and down. This gives 29 points from (−10/3, 0)·FN through the anchor to
        /// (+10/3, 0)·FN, joined by 28 segments.
        /// </summary>
        public void NN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            NN.Width = 2f;
            FLX circleCenter = XEX.agh(O, AN, O, AN, JN);
            XN.DrawEllipse(NN, (int)(Math.Round(circleCenter.X - 5d * FN, 0)), (int)(Math.Round(circleCenter.Y - 5d * FN, 0)), (int)(10d * FN), (int)(10d * FN));

            double[] waveX = { 3.333333333333333, 2.96725, 2.57465, 2.30545, 2.1571499999999997, 2.0263, 1.83775, 1.67825, 1.5188, 1.33025, 1.19935, 1.0511, 0.7818999999999999, 0.3893 };
            double[] waveY = { 0d, 0.80985, 1.5887000000000002, 2.0191999999999997, 2.2068, 2.3377999999999997, 2.46175, 2.4998, 2.46175, 2.3278, 2.2068, 2.0191999999999997, 1.5887000000000002, 0.80985 };
            // wave[k] fills from the front and its mirror from the back, and the middle slot,
            // index 14, holds the anchor itself, so the curve runs in order from the left end
            // through the anchor to the right end.
            FLX[] wave = new FLX[2 * waveX.Length + 1];
            for (int k = 0; k < waveX.Length; k++)
            {
                wave[k] = XEX.agh(O, AN, O - waveX[k] * FN, AN - waveY[k] * FN, JN);
                wave[wave.Length - 1 - k] = XEX.agh(O, AN, O + waveX[k] * FN, AN + waveY[k] * FN, JN);
            }
            wave[waveX.Length] = XEX.agh(O, AN, O, AN, JN);

            for (int k = 1; k < wave.Length; k++)
            {
                XN.DrawLine(NN, (int)(Math.Round(wave[k - 1].X, 0)), (int)(Math.Round(wave[k - 1].Y, 0)), (int)(Math.Round(wave[k].X, 0)), (int)(Math.Round(wave[k].Y, 0)));
            }
        }

        /// <summary>
        /// Draws a circle of radius 5·FN around the anchor and an arrow from 4·FN below it to 4·FN
        /// above it. The cap size is (int)(0.7·FN), so an FN below 10/7 truncates it to 0. The pen
        /// is left at width 2 with the arrow cap set, and later lines drawn with it keep that head.
        /// </summary>
        public void XN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            NN.Width = 2f;

            FLX circleCenter, arrowTail, arrowHead;
            System.Drawing.Drawing2D.AdjustableArrowCap arrowCap = new System.Drawing.Drawing2D.AdjustableArrowCap((int)(0.7 * FN), (int)(0.7 * FN));

            circleCenter = XEX.agh(O, AN, O, AN, JN);
            XN.DrawEllipse(NN, (int)(Math.Round(circleCenter.X - 5d * FN, 0)), (int)(Math.Round(circleCenter.Y - 5d * FN, 0)), (int)(10d * FN), (int)(10d * FN));

            NN.CustomEndCap = arrowCap;
            arrowHead = XEX.agh(O, AN, O, AN - 4 * FN, JN);
            arrowTail = XEX.agh(O, AN, O, AN + 4 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(arrowTail.X, 0)), (int)(Math.Round(arrowTail.Y, 0)), (int)(Math.Round(arrowHead.X, 0)), (int)(Math.Round(arrowHead.Y, 0)));
        }
        /// <summary>
        /// Draws a 10·FN square at width 2, then switches to width 1 for a cross-hatch of ten
        /// lines: five parallel to each diagonal, joining points that divide the sides into thirds.
        /// The pen stays at width 1 afterwards.
        /// </summary>
        public void FN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            NN.Width = 2f;
            FLX topLeft, bottomLeft, bottomRight, topRight;
            topLeft = XEX.agh(O, AN, O - 5 * FN, AN - 5 * FN, JN);
            bottomLeft = XEX.agh(O, AN, O - 5 * FN, AN + 5 * FN, JN);
            bottomRight = XEX.agh(O, AN, O + 5 * FN, AN + 5 * FN, JN);
            topRight = XEX.agh(O, AN, O + 5 * FN, AN - 5 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)), (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            FLX top1, top2, left1, left2, bottom1, bottom2, right2, right1;
            top1 = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN - 5 * FN, JN);
            top2 = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN - 5 * FN, JN);
            left1 = XEX.agh(O, AN, O - 5 * FN, AN - 5.0 / 3.0 * FN, JN);
            left2 = XEX.agh(O, AN, O - 5 * FN, AN + 5.0 / 3.0 * FN, JN);
            bottom1 = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN + 5 * FN, JN);
            bottom2 = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN + 5 * FN, JN);
            right2 = XEX.agh(O, AN, O + 5 * FN, AN + 5.0 / 3.0 * FN, JN);
            right1 = XEX.agh(O, AN, O + 5 * FN, AN - 5.0 / 3.0 * FN, JN);

            NN.Width = 1f;
            XN.DrawLine(NN, (int)(Math.Round(left1.X, 0)), (int)(Math.Round(left1.Y, 0)), (int)(Math.Round(top1.X, 0)), (int)(Math.Round(top1.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(left2.X, 0)), (int)(Math.Round(left2.Y, 0)), (int)(Math.Round(top2.X, 0)), (int)(Math.Round(top2.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottom1.X, 0)), (int)(Math.Round(bottom1.Y, 0)), (int)(Math.Round(right1.X, 0)), (int)(Math.Round(right1.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottom2.X, 0)), (int)(Math.Round(bottom2.Y, 0)), (int)(Math.Round(right2.X, 0)), (int)(Math.Round(right2.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(left2.X, 0)), (int)(Math.Round(left2.Y, 0)), (int)(Math.Round(bottom1.X, 0)), (int)(Math.Round(bottom1.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(left1.X, 0)), (int)(Math.Round(left1.Y, 0)), (int)(Math.Round(bottom2.X, 0)), (int)(Math.Round(bottom2.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(top1.X, 0)), (int)(Math.Round(top1.Y, 0)), (int)(Math.Round(right2.X, 0)), (int)(Math.Round(right2.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(top2.X, 0)), (int)(Math.Round(top2.Y, 0)), (int)(Math.Round(right1.X, 0)), (int)(Math.Round(right1.Y, 0)));
        }
        /// <summary>
        /// Draws a dashed vertical stroke at width 3 from 5·FN above the anchor to 5·FN below it.
        /// DashPattern entries are multiples of the pen width, so { 3, 2 } gives 9 px dashes and 6
        /// px gaps. The pen is left wide and dashed, and UN restores it after calling this method.
        /// </summary>
        public void JN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            FLX top, bottom;
            top = XEX.agh(O, AN, O, AN - 5 * FN, JN);
            bottom = XEX.agh(O, AN, O, AN + 5 * FN, JN);
            NN.Width = 3;
            NN.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            NN.DashPattern = new float[2] { 3, 2 };
            XN.DrawLine(NN, (int)(Math.Round(top.X, 0)), (int)(Math.Round(top.Y, 0)), (int)(Math.Round(bottom.X, 0)), (int)(Math.Round(bottom.Y, 0)));
        }
        /// <summary>
        /// Draws a stroke from 5·FN above the anchor down to 10/3·FN above it, a diagonal to (−5/6,
        /// 1)·FN, a short horizontal to (5/6, 1)·FN and a last stroke to 5·FN below. Only the last
        /// stroke gets the arrow cap, because CustomEndCap is set just before it. EN multiplies the
        /// cap size after truncation: FN = 10 gives 7 × EN. The cap stays on the pen afterwards.
        /// </summary>
        public void O(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN, int EN = 1)
        {
            FLX top, upperBend, leftKnee, rightKnee, bottom;
            System.Drawing.Drawing2D.AdjustableArrowCap arrowCap = new System.Drawing.Drawing2D.AdjustableArrowCap((int)(0.7 * FN) * EN, (int)(0.7 * FN) * EN);
            top = XEX.agh(O, AN, O, AN - 5 * FN, JN);
            upperBend = XEX.agh(O, AN, O, AN - 10.0 / 3.0 * FN, JN);
            leftKnee = XEX.agh(O, AN, O - 5 * FN / 6, AN + 1 * FN, JN);
            rightKnee = XEX.agh(O, AN, O + 5 * FN / 6, AN + 1 * FN, JN);
            bottom = XEX.agh(O, AN, O, AN + 5 * FN, JN);
            NN.Width = 2;
            XN.DrawLine(NN, (int)(Math.Round(top.X, 0)), (int)(Math.Round(top.Y, 0)), (int)(Math.Round(upperBend.X, 0)), (int)(Math.Round(upperBend.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(upperBend.X, 0)), (int)(Math.Round(upperBend.Y, 0)), (int)(Math.Round(leftKnee.X, 0)), (int)(Math.Round(leftKnee.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(leftKnee.X, 0)), (int)(Math.Round(leftKnee.Y, 0)), (int)(Math.Round(rightKnee.X, 0)), (int)(Math.Round(rightKnee.Y, 0)));
            NN.CustomEndCap = arrowCap;
            XN.DrawLine(NN, (int)(Math.Round(rightKnee.X, 0)), (int)(Math.Round(rightKnee.Y, 0)), (int)(Math.Round(bottom.X, 0)), (int)(Math.Round(bottom.Y, 0)));
        }
        /// <summary>
        /// Draws a vertical stub from 5·FN above the anchor to 2.5·FN above it, and a slanted
        /// stroke from (2.5, −2)·FN to 2.5·FN below the anchor. A second stub runs from 5·FN below
        /// up to that same point. The slanted stroke meets the lower stub but leaves a gap below
        /// the upper one.
        /// </summary>
        public void EN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            FLX top, upperMid, switchEnd, lowerMid, bottom;
            top = XEX.agh(O, AN, O, AN - 5 * FN, JN);
            upperMid = XEX.agh(O, AN, O, AN - 2.5 * FN, JN);
            switchEnd = XEX.agh(O, AN, O + 2.5 * FN, AN - 2 * FN, JN);
            lowerMid = XEX.agh(O, AN, O, AN + 2.5 * FN, JN);
            bottom = XEX.agh(O, AN, O, AN + 5 * FN, JN);
            NN.Width = 2;
            XN.DrawLine(NN, (int)(Math.Round(top.X, 0)), (int)(Math.Round(top.Y, 0)), (int)(Math.Round(upperMid.X, 0)), (int)(Math.Round(upperMid.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(switchEnd.X, 0)), (int)(Math.Round(switchEnd.Y, 0)), (int)(Math.Round(lowerMid.X, 0)), (int)(Math.Round(lowerMid.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottom.X, 0)), (int)(Math.Round(bottom.Y, 0)), (int)(Math.Round(lowerMid.X, 0)), (int)(Math.Round(lowerMid.Y, 0)));
        }

        /// <summary>
        /// Draws two triangles meeting tip to tip. The upper one has its base 5·FN above the anchor
        /// and its tip 2·FN above it; the lower one has its base 5·FN below and its tip 2·FN below.
        /// Each base has a half-width of 10/(3√3)·FN ≈ 1.92·FN. A solid width-3 stroke joins the
        /// two tips. The first six strokes use whatever dash style the pen already has, and the pen
        /// is left at width 3 and solid.
        /// </summary>
        public void CN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {

            FLX midTop, midBottom, topLeft, topRight, bottomLeft, bottomRight;
            int size = 10;
            topLeft = XEX.agh(O, AN, O - 1 / (Math.Sqrt(3) * 3) * size * FN, AN - 1.0 / 2.0 * size * FN, JN);
            topRight = XEX.agh(O, AN, O + 1 / (Math.Sqrt(3) * 3) * size * FN, AN - 1.0 / 2.0 * size * FN, JN);
            midTop = XEX.agh(O, AN, O, AN - 1.0 / 5 * size * FN, JN);
            midBottom = XEX.agh(O, AN, O, AN + 1.0 / 5 * size * FN, JN);
            bottomLeft = XEX.agh(O, AN, O - 1 / (Math.Sqrt(3) * 3) * size * FN, AN + 1.0 / 2.0 * size * FN, JN);
            bottomRight = XEX.agh(O, AN, O + 1 / (Math.Sqrt(3) * 3) * size * FN, AN + 1.0 / 2.0 * size * FN, JN);
            NN.Width = 2;
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(midTop.X, 0)), (int)(Math.Round(midTop.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)), (int)(Math.Round(midTop.X, 0)), (int)(Math.Round(midTop.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)), (int)(Math.Round(midBottom.X, 0)), (int)(Math.Round(midBottom.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)), (int)(Math.Round(midBottom.X, 0)), (int)(Math.Round(midBottom.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)), (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)));
            NN.Width = 3; NN.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            XN.DrawLine(NN, (int)(Math.Round(midTop.X, 0)), (int)(Math.Round(midTop.Y, 0)), (int)(Math.Round(midBottom.X, 0)), (int)(Math.Round(midBottom.Y, 0)));
        }
        /// <summary>
        /// Draws the CN figure twice, shifted 2.35·FN to either side of the anchor along (cos JN,
        /// −sin JN), then the JN method's dashed stroke in the middle. With JN = 0 the two copies
        /// sit 2.35·FN to the left and right. The JN method leaves the pen at width 3 and dashed,
        /// so the last two lines put it back to width 1 and solid.
        /// </summary>
        public void UN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN)
        {
            double sideOffset = FN * 2.35;
            CN(O + sideOffset * Math.Sin(JN + Math.PI / 2), AN + sideOffset * Math.Cos(JN + Math.PI / 2), NN, XN, FN, JN);
            CN(O + sideOffset * Math.Sin(JN - Math.PI / 2), AN + sideOffset * Math.Cos(JN - Math.PI / 2), NN, XN, FN, JN);
            this.JN(O, AN, NN, XN, FN, JN);
            NN.Width = 1;
            NN.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        }
        /// <summary>
        /// Draws a 10/3·FN by 6·FN rectangle around the anchor, with a lead from its top to 5·FN
        /// above and a lead from its bottom to 15/4·FN below. Three bars of widths 5, 10/3 and
        /// 5/3·FN sit below at 15/4, 35/8 and 5·FN, the first touching the lower lead. When EN is
        /// true, two strokes join the centre to the top corners.
        /// </summary>
        public void O(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN, bool EN)
        {
            NN.Width = 2f;
            FLX topLeft, bottomLeft, bottomRight, topRight;
            topLeft = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN - 3 * FN, JN);
            bottomLeft = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN + 3 * FN, JN);
            bottomRight = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN + 3 * FN, JN);
            topRight = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN - 3 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)), (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)), (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)));
            FLX wideBarLeft, wideBarRight, midBarLeft, midBarRight, shortBarLeft, shortBarRight, leadTopStart, leadTopEnd, leadBottomStart, leadBottomEnd;
            wideBarLeft = XEX.agh(O, AN, O - 5.0 / 2.0 * FN, AN + 15.0 / 4.0 * FN, JN);
            wideBarRight = XEX.agh(O, AN, O + 5.0 / 2.0 * FN, AN + 15.0 / 4.0 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(wideBarLeft.X, 0)), (int)(Math.Round(wideBarLeft.Y, 0)), (int)(Math.Round(wideBarRight.X, 0)), (int)(Math.Round(wideBarRight.Y, 0)));
            midBarLeft = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN + 35.0 / 8.0 * FN, JN);
            midBarRight = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN + 35.0 / 8.0 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(midBarLeft.X, 0)), (int)(Math.Round(midBarLeft.Y, 0)), (int)(Math.Round(midBarRight.X, 0)), (int)(Math.Round(midBarRight.Y, 0)));
            shortBarLeft = XEX.agh(O, AN, O - 5.0 / 6.0 * FN, AN + 5 * FN, JN);
            shortBarRight = XEX.agh(O, AN, O + 5.0 / 6.0 * FN, AN + 5 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(shortBarLeft.X, 0)), (int)(Math.Round(shortBarLeft.Y, 0)), (int)(Math.Round(shortBarRight.X, 0)), (int)(Math.Round(shortBarRight.Y, 0)));
            leadTopStart = XEX.agh(O, AN, O, AN - 3 * FN, JN);
            leadTopEnd = XEX.agh(O, AN, O, AN - 5 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(leadTopStart.X, 0)), (int)(Math.Round(leadTopStart.Y, 0)), (int)(Math.Round(leadTopEnd.X, 0)), (int)(Math.Round(leadTopEnd.Y, 0)));
            leadBottomStart = XEX.agh(O, AN, O, AN + 3 * FN, JN);
            leadBottomEnd = XEX.agh(O, AN, O, AN + 15.0 / 4.0 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(leadBottomStart.X, 0)), (int)(Math.Round(leadBottomStart.Y, 0)), (int)(Math.Round(leadBottomEnd.X, 0)), (int)(Math.Round(leadBottomEnd.Y, 0)));
            if (EN == true)
            {
                FLX center;
                center = XEX.agh(O, AN, O, AN, JN);
                XN.DrawLine(NN, (int)(Math.Round(center.X, 0)), (int)(Math.Round(center.Y, 0)), (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)));
                XN.DrawLine(NN, (int)(Math.Round(center.X, 0)), (int)(Math.Round(center.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            }
        }
        /// <summary>
        /// Draws the same rectangle and optional corner-to-centre strokes as the method above, but
        /// with equal leads out to 5·FN above and below and no bars.
        /// </summary>
        public void AN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, double JN, bool EN)
        {
            NN.Width = 2f;
            FLX topLeft, bottomLeft, bottomRight, topRight, center;
            topLeft = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN - 3 * FN, JN);
            bottomLeft = XEX.agh(O, AN, O - 5.0 / 3.0 * FN, AN + 3 * FN, JN);
            bottomRight = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN + 3 * FN, JN);
            topRight = XEX.agh(O, AN, O + 5.0 / 3.0 * FN, AN - 3 * FN, JN);
            center = XEX.agh(O, AN, O, AN, JN);
            XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomLeft.X, 0)), (int)(Math.Round(bottomLeft.Y, 0)), (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(bottomRight.X, 0)), (int)(Math.Round(bottomRight.Y, 0)), (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)));
            XN.DrawLine(NN, (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)), (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)));
            if (EN == true)
            {
                XN.DrawLine(NN, (int)(Math.Round(topLeft.X, 0)), (int)(Math.Round(topLeft.Y, 0)), (int)(Math.Round(center.X, 0)), (int)(Math.Round(center.Y, 0)));
                XN.DrawLine(NN, (int)(Math.Round(topRight.X, 0)), (int)(Math.Round(topRight.Y, 0)), (int)(Math.Round(center.X, 0)), (int)(Math.Round(center.Y, 0)));
            }
            FLX leadTopStart, leadTopEnd, leadBottomStart, leadBottomEnd;
            leadTopStart = XEX.agh(O, AN, O, AN - 3 * FN, JN);
            leadTopEnd = XEX.agh(O, AN, O, AN - 5 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(leadTopStart.X, 0)), (int)(Math.Round(leadTopStart.Y, 0)), (int)(Math.Round(leadTopEnd.X, 0)), (int)(Math.Round(leadTopEnd.Y, 0)));
            leadBottomStart = XEX.agh(O, AN, O, AN + 3 * FN, JN);
            leadBottomEnd = XEX.agh(O, AN, O, AN + 5 * FN, JN);
            XN.DrawLine(NN, (int)(Math.Round(leadBottomStart.X, 0)), (int)(Math.Round(leadBottomStart.Y, 0)), (int)(Math.Round(leadBottomEnd.X, 0)), (int)(Math.Round(leadBottomEnd.Y, 0)));
        }
        /// <summary>
        /// Draws a circle of diameter 20·FN whose bounds start 10·FN left of and 28·FN above the
        /// anchor, so its centre is 18·FN above it. A 10·FN horizontal stroke runs 19·FN above the
        /// anchor, one unit above the centre. With JN true, a stem rises 10·FN from the anchor and
        /// ends 2·FN inside the circle's bottom, which is at 8·FN.
        /// </summary>
        public void O(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, bool JN = false)
        {
            System.Drawing.Rectangle circleBounds;
            circleBounds = new System.Drawing.Rectangle();
            circleBounds.X = (int)(Math.Round(Math.Round(O - 18d * FN + 8d * FN, 0), 0));
            circleBounds.Y = (int)(Math.Round(Math.Round(AN - 36d * FN + 8d * FN, 0), 0));
            circleBounds.Width = (int)(Math.Round(20d * FN, 0));
            circleBounds.Height = (int)(Math.Round(20d * FN, 0));
            XN.DrawLine(NN, (int)(Math.Round(Math.Round(O, 0) + 5 * FN, 0)), (int)(Math.Round(Math.Round(AN, 0) - 19 * FN, 0)), (int)(Math.Round(Math.Round(O, 0) - 5 * FN, 0)), (int)(Math.Round(Math.Round(AN, 0) - 19 * FN, 0)));
            XN.DrawEllipse(NN, circleBounds);
            if (JN == true)
            {
                XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(Math.Round(AN, 0) - 10 * FN, 0)));
            }
        }
        /// <summary>
        /// Draws a 22·FN by 11·FN box centred on x = O with its top 15·FN below the anchor. A stem
        /// from the anchor down to the box is drawn only when JN is false, so the default of true
        /// leaves the box detached, as the key uses it.
        /// </summary>
        public void AN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, bool JN = true)
        {
            System.Drawing.Rectangle box;
            box = new System.Drawing.Rectangle();
            box.X = (int)(Math.Round(O - 11d * FN, 0));
            box.Y = (int)(Math.Round(Math.Round(AN, 0) + 15d * FN, 0));
            box.Width = (int)(Math.Round(22d * FN, 0));
            box.Height = (int)(Math.Round(11d * FN, 0));
            if (JN == false)
            {
                XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 15d * FN, 0)));
            }
            XN.DrawRectangle(NN, box);
        }
        /// <summary>
        /// Draws an 11·FN by 22·FN box starting 5·FN left of O and 9·FN below the anchor, so its
        /// bottom is at 31·FN. Below it, a stem runs to 38·FN, with three bars of widths 18, 12 and
        /// 6·FN at 38, 42 and 46·FN. When JN is false, a stem also joins the anchor to the box top.
        /// </summary>
        public void NN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, bool JN = true)
        {
            System.Drawing.Rectangle box;
            box = new System.Drawing.Rectangle();
            box.X = (int)(Math.Round(O - 5d * FN, 0));
            box.Y = (int)(Math.Round(Math.Round(AN, 0) + 9d * FN, 0));
            box.Width = (int)(Math.Round(11d * FN, 0));
            box.Height = (int)(Math.Round(22d * FN, 0));
            if (JN == false)
            {
                XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 9d * FN, 0)));
            }
            XN.DrawRectangle(NN, box);
            XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 31d * FN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 38d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O - 9d * FN, 0)), (int)(Math.Round(AN + 38d * FN, 0)), (int)(Math.Round(O + 9d * FN, 0)), (int)(Math.Round(AN + 38d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O - 6d * FN, 0)), (int)(Math.Round(AN + 42d * FN, 0)), (int)(Math.Round(O + 6d * FN, 0)), (int)(Math.Round(AN + 42d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O - 3d * FN, 0)), (int)(Math.Round(AN + 46d * FN, 0)), (int)(Math.Round(O + 3d * FN, 0)), (int)(Math.Round(AN + 46d * FN, 0)));
        }
        /// <summary>
        /// The box of the 22 × 11 method, with two more strokes from its left corners that meet at
        /// its centre.
        /// </summary>
        public void XN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, bool JN = true)
        {
            System.Drawing.Rectangle box;
            box = new System.Drawing.Rectangle();
            double boxWidth;
            double boxHeight;
            box.X = (int)(Math.Round(O - 11d * FN, 0));
            box.Y = (int)(Math.Round(Math.Round(AN, 0) + 15d * FN, 0));
            boxWidth = 22d * FN;
            boxHeight = 11d * FN;
            box.Width = (int)(Math.Round(boxWidth, 0));
            box.Height = (int)(Math.Round(boxHeight, 0));

            if (JN == false)
            {
                XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 15d * FN, 0)));
            }
            XN.DrawRectangle(NN, box);
            XN.DrawLine(NN, box.X, box.Y, box.X + (int)(Math.Round(boxWidth * .5, 0)), box.Y + (int)(Math.Round(boxHeight * .5, 0)));
            XN.DrawLine(NN, box.X, box.Y + box.Height, box.X + (int)(Math.Round(boxWidth * .5, 0)), box.Y + (int)(Math.Round(boxHeight * .5, 0)));
        }
        /// <summary>
        /// The box, stem and bars of the 11 × 22 method, with two strokes from the box's top
        /// corners that meet at its centre.
        /// </summary>
        public void FN(double O, double AN, System.Drawing.Pen NN, System.Drawing.Graphics XN, double FN, bool JN = true)
        {
            System.Drawing.Rectangle box;
            box = new System.Drawing.Rectangle();
            double boxWidth;
            double boxHeight;
            box.X = (int)(Math.Round(O - 5d * FN, 0));
            box.Y = (int)(Math.Round(Math.Round(AN, 0) + 9d * FN, 0));
            boxWidth = 11d * FN;
            boxHeight = 22d * FN;
            box.Width = (int)(Math.Round(boxWidth, 0));
            box.Height = (int)(Math.Round(boxHeight, 0));
            if (JN == false)
            {
                XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 9d * FN, 0)));
            }
            XN.DrawRectangle(NN, box);
            XN.DrawLine(NN, box.X, box.Y, box.X + (int)(Math.Round(boxWidth * .5, 0)), box.Y + (int)(Math.Round(boxHeight * .5, 0)));
            XN.DrawLine(NN, box.X + box.Width, box.Y, box.X + (int)(Math.Round(boxWidth * .5, 0)), box.Y + (int)(Math.Round(boxHeight * .5, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 31d * FN, 0)), (int)(Math.Round(O, 0)), (int)(Math.Round(AN + 38d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O - 9d * FN, 0)), (int)(Math.Round(AN + 38d * FN, 0)), (int)(Math.Round(O + 9d * FN, 0)), (int)(Math.Round(AN + 38d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O - 6d * FN, 0)), (int)(Math.Round(AN + 42d * FN, 0)), (int)(Math.Round(O + 6d * FN, 0)), (int)(Math.Round(AN + 42d * FN, 0)));
            XN.DrawLine(NN, (int)(Math.Round(O - 3d * FN, 0)), (int)(Math.Round(AN + 46d * FN, 0)), (int)(Math.Round(O + 3d * FN, 0)), (int)(Math.Round(AN + 46d * FN, 0)));
        }
        /// <summary>
        /// Draws the logo image ha.ImageIcon1 (the logo GraphForm hands ChartSettings first among its images) in
        /// the lower-left corner at 110% size. Any failure is logged through VL.NN and drawing goes
        /// on without the logo.
        /// </summary>
        public void O(System.Drawing.Graphics O, System.Drawing.Bitmap AN)
        {
            try
            {
                System.Drawing.Bitmap logo = null;
                logo = new System.Drawing.Bitmap(ha.ImageIcon1);

                // The image's top sits 80 px above the bitmap's bottom edge and 35 px from its
                // left. At 110% scale, a logo taller than about 72 px reaches past the bottom.
                O.DrawImage(logo, 35f, AN.Height - 80, 1.1f * logo.Width, 1.1f * logo.Height);

            }
            catch (System.Exception exc)
            {
                A.VL.NN(SIX.O(12346) + exc.Message);
            }

        }

        /// <summary>
        /// Projects four points through XEX.O with ZN, QN, BN, GN.NN and PN and writes them to WN,
        /// KN, YN and HN. In the default path, each point's third value (NN, JN, UN and IN) goes
        /// into the projection. With TN true, the points are projected at 0 and that value is then
        /// subtracted from the result's Y, so it shifts the point only along Y and by its raw
        /// amount.
        /// </summary>
        public void O(double O, double AN, double NN, double XN, double FN, double JN, double EN, double CN, double UN, double RN, double VN, double IN, double QN, double BN, ValvoZa.Classes.Graphic.AxonometricParams PN, PlotArea GN, ValvoZa.Classes.Graphic.VolumeVisualization ON, double ZN, ref LLX WN,
            ref LLX KN, ref LLX YN, ref LLX HN, bool MN = false, bool TN = false)
        {
            if (TN)
            {
                WN = XEX.O(O, AN, 0d, ZN, QN, BN, GN.NN, PN);
                KN = XEX.O(XN, FN, 0d, ZN, QN, BN, GN.NN, PN);
                YN = XEX.O(EN, CN, 0d, ZN, QN, BN, GN.NN, PN);
                HN = XEX.O(RN, VN, 0d, ZN, QN, BN, GN.NN, PN);
                ((devDept.Geometry.Point2D)WN).Y = ((devDept.Geometry.Point2D)WN).Y - NN;
                ((devDept.Geometry.Point2D)KN).Y = ((devDept.Geometry.Point2D)KN).Y - JN;
                ((devDept.Geometry.Point2D)YN).Y = ((devDept.Geometry.Point2D)YN).Y - UN;
                ((devDept.Geometry.Point2D)HN).Y = ((devDept.Geometry.Point2D)HN).Y - IN;
            }
            else
            {

                WN = XEX.O(O, AN, NN, ZN, QN, BN, GN.NN, PN);
                KN = XEX.O(XN, FN, JN, ZN, QN, BN, GN.NN, PN);
                YN = XEX.O(EN, CN, UN, ZN, QN, BN, GN.NN, PN);
                HN = XEX.O(RN, VN, IN, ZN, QN, BN, GN.NN, PN);

            }
        }
        /// <summary>
        /// Writes one row at y = EN only for the RF module when JN is true and FN is exactly 0: a
        /// translated label at gu and XN at gw. EN is passed by value, so the caller's row position
        /// does not move.
        /// </summary>
        public void O(System.Drawing.Graphics O, XGSLabGlobals.Enums.XGSLabModule AN, System.Drawing.SolidBrush NN, double XN, double FN, bool JN, int EN)
        {
            if (AN == XGSLabModule.RF && JN == true)
            {
                if (FN == 0d)
                {
                    O.DrawString(ha.O.O(SIX.O(12375)), hb, NN, gu, EN, ChartBase.hg);
                    O.DrawString(XN.ToString(), hb, NN, gw, EN, ChartBase.hg);
                }
            }
        }

        /// <summary>
        /// Writes A.XL.O(AN, 4) and its label only when AN is not exactly 1. Only then does the row
        /// advance by 20, so a value of 1 leaves no gap.
        /// </summary>
        public void O(System.Drawing.Graphics O, double AN, ref int NN)
        {
            if (AN != 1d)
            {
                System.Drawing.SolidBrush textBrush;
                textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                O.DrawString(A.XL.O(AN, 4), hb, textBrush, gw, NN, ChartBase.hg);
                O.DrawString(ha.O.O(SIX.O(12398)), hb, textBrush, gu, NN, ChartBase.hg);
                NN += 20;
            }
        }

        /// <summary>
        /// Writes three rows: the FU heading, then AN with XN, then NN with FN, each value passed
        /// through A.XL.O(…, 4) into the gw column. The row advances by 20, 20 and then 30, 70 px
        /// in all, which leaves a gap before the next block.
        /// </summary>
        public void O(System.Drawing.Graphics O, string AN, string NN, double XN, double FN, ref int JN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(FU, hb, textBrush, gu, JN, ChartBase.hg);
            JN += 20;
            O.DrawString(AN, hb, textBrush, gu, JN, ChartBase.hg);
            O.DrawString(A.XL.O(XN, 4), hb, textBrush, gw, JN, ChartBase.hg);
            JN += 20;
            O.DrawString(NN, hb, textBrush, gu, JN, ChartBase.hg);
            O.DrawString(A.XL.O(FN, 4), hb, textBrush, gw, JN, ChartBase.hg);
            JN += 30;
        }

        /// <summary>
        /// Writes hk at the current row in the colour from ha.NN[5] and moves down 20.
        /// </summary>
        public void AN(System.Drawing.Graphics O, ref int AN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            textBrush.Color = ha.NN[5];
            O.DrawString(hk, hb, textBrush, gu, AN, ChartBase.hg);
            AN += 20;
        }

        /// <summary>
        /// Passes the title through A.XL.AN with 26 and SIX.O(6133), upper-cases it with the
        /// current culture's rules and writes it as one row.
        /// </summary>
        public void O(System.Drawing.Graphics O, string AN, ref int NN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            textBrush.Color = ha.NN[5];
            O.DrawString(A.XL.AN(AN, 26, SIX.O(6133)).ToUpper(), hb, textBrush, gu, NN, ChartBase.hg);
            NN += 20;
        }

        /// <summary>
        /// Builds one line from a translated label, AN and NN, joined by the SIX.O(12444) and
        /// SIX.O(12449) texts, and moves down 20.
        /// </summary>
        public void NN(System.Drawing.Graphics O, string AN, string NN, ref int XN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            textBrush.Color = ha.NN[5];
            O.DrawString(ha.O.O(SIX.O(12421)) + SIX.O(12444) + AN + SIX.O(12449) + NN, hb, textBrush, gu, XN, ChartBase.hg);
            XN += 20;
        }

        /// <summary>
        /// Builds one line from two enum values. The first part is a translated text for VF, DF or
        /// UF; the SIX.O(7753) separator follows only when the first value is not WF; the last part
        /// is a translated text for UF or SF. WF, TF and any value without a case add nothing, so
        /// WF with TF writes an empty row and still moves down 20.
        /// </summary>
        public void O(System.Drawing.Graphics O, ComplexPart AN, UF NN, ref int XN)
        {
            string description = "";
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            switch (AN)
            {
                case A.ComplexPart.VF:
                    description += ha.O.O(SIX.O(12454));
                    break;
                case A.ComplexPart.DF:
                    description += ha.O.O(SIX.O(12477));
                    break;
                case A.ComplexPart.UF:
                    description += ha.O.O(SIX.O(12500));
                    break;
                case A.ComplexPart.WF:
                    break;
            }
            if (AN != A.ComplexPart.WF)
            {
                description += SIX.O(7753);
            }
            switch (NN)
            {
                case A.UF.UF:
                    description += ha.O.O(SIX.O(12523));
                    break;
                case A.UF.SF:
                    description += ha.O.O(SIX.O(12546));
                    break;
                case A.UF.TF:
                    break;
            }
            textBrush.Color = ha.NN[5];
            O.DrawString(description, hb, textBrush, gu, XN, ChartBase.hg);
            XN += 20;
        }

        /// <summary>
        /// Writes a key of symbols with labels: one 20 px row per enabled entry, each a small
        /// symbol near gw with a translated label at gu, then 10 px more at the end. For the XF
        /// module nothing is drawn and GN does not move. The symbols reuse the drawing methods
        /// above at scale 0.5 or 0.4, with the anchor y shifted per symbol so each fits its row.
        /// </summary>
        public void O(System.Drawing.Graphics O, XGSLabGlobals.Enums.XGSLabModule AN, System.Drawing.Pen NN, System.Drawing.Pen XN, System.Drawing.SolidBrush FN, System.Drawing.Pen JN, System.Drawing.SolidBrush EN, bool CN, bool UN, bool RN, bool VN, bool IN, bool QN, bool BN, bool PN, ref int GN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen symbolPen;
            symbolPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            System.Drawing.SolidBrush symbolBrush;
            symbolBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            if (AN != XGSLabModule.XF)
            {
                if (CN == true)
                {

                    // The five-stroke mark rises 34 units above its anchor, so at scale 0.5 an
                    // anchor at GN + 13 puts its highest point at GN − 4.
                    this.AN(gw + 5, 13 + GN, XN, O, .5);
                    O.DrawString(ha.O.O(SIX.O(12231)), hb, textBrush, gu, GN);
                    GN += 20;
                }

                // A non-null JN adds this second mark drawn with NN. It also switches the flag
                // entry below to JN and EN and adds a second flag drawn with NN and FN.
                if ((JN != null))
                {
                    this.AN(gw + 5, 13 + GN, NN, O, .5);
                    O.DrawString(ha.O.O(SIX.O(12208)), hb, textBrush, gu, GN);
                    GN += 20;
                }


                if (UN == true)
                {
                    // The flag defaults to NN and FN and switches to JN and EN when JN is given,
                    // so with two flag entries the first uses the JN set and the second the NN
                    // set. At scale 0.4 and anchor GN + 13, the flag's top is at GN + 1.
                    symbolPen = NN;
                    symbolBrush = FN;
                    if ((JN != null))
                    {
                        symbolPen = JN;
                        symbolBrush = EN;
                    }
                    this.O(gw + 5, 13 + GN, symbolPen, symbolBrush, O, .4);
                    O.DrawString(ha.O.O(SIX.O(12569)), hb, textBrush, gu, GN);
                    GN += 20;
                }
                if ((JN != null))
                {
                    this.O(gw + 5, 13 + GN, NN, FN, O, .4);
                    O.DrawString(ha.O.O(SIX.O(12254)), hb, textBrush, gu, GN);
                    GN += 20;
                }
                if (RN == true)
                {
                    // Box symbols hang below their anchor, with the top 15 units (7.5 px here)
                    // down, so an anchor at GN − 1 puts the box top about 6 px into the row.
                    // Passing true omits the stem.
                    this.AN(gw + 9, GN - 1, XN, O, .5, true);
                    O.DrawString(ha.O.O(SIX.O(6800)), hb, textBrush, gu, GN);
                    GN += 20;
                }

                if (VN == true)
                {
                    this.NN((double)(gw + 9), (double)(GN - 1), XN, O, .5, true);
                    O.DrawString(ha.O.O(SIX.O(6616)), hb, textBrush, gu, GN);
                    GN += 20;
                }

                if (PN == true)
                {
                    // The circle's bounds start 28 units above the anchor, which is 14 px at this
                    // scale, so an anchor at GN + 18 puts the circle's top at GN + 4. Passing
                    // false omits the stem.
                    this.O(gw + 9, 18 + GN, XN, O, .5, false);
                    O.DrawString(ha.O.O(SIX.O(12592)), hb, textBrush, gu, GN);
                    GN += 20;
                }

                if (IN == true)
                {
                    this.XN(gw + 9, GN - 1, XN, O, .5, true);
                    O.DrawString(ha.O.O(SIX.O(6777)), hb, textBrush, gu, GN);
                    GN += 20;
                }
                if (QN == true)
                {
                    this.FN(gw + 9, GN - 1, XN, O, .5, true);
                    O.DrawString(ha.O.O(SIX.O(6593)), hb, textBrush, gu, GN);
                    GN += 20;
                }
                if (BN == true)
                {
                    // DU is written in a new 20 pt bold red font, 5 px above the row's y.
                    O.DrawString(DU, new System.Drawing.Font(SIX.O(12294), 20f, System.Drawing.FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.Red), gw, GN - 5);
                    O.DrawString(ha.O.O(SIX.O(12615)), hb, textBrush, gu, GN);
                    GN += 20;
                }
                // The closing 10 px separates the key from the next block.
                GN += 10;
            }
        }

        /// <summary>
        /// Writes the result heading, then NN and the complex value XN. For XF, NN is shown through
        /// A.XL.AN with 7, and XN's magnitude and phase follow on their own rows. Otherwise the hs
        /// label comes first, and the same three values follow only when FN and JN are both false;
        /// FN true shows one fixed text instead and takes precedence over JN. The row advances 90
        /// px when values are shown and 50 px otherwise.
        /// </summary>
        public void O(System.Drawing.Graphics O, XGSLabGlobals.Enums.XGSLabModule AN, string NN, System.Numerics.Complex XN, bool FN, bool JN, ref int EN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(ha.O.O(SIX.O(12638)), hb, textBrush, gu, EN, ChartBase.hg);
            EN += 20;

            if (AN == XGSLabModule.XF)
            {
                O.DrawString(RN, hb, textBrush, gu, EN, ChartBase.hg);
                O.DrawString(A.XL.AN(NN, 7, SIX.O(6133)), hb, textBrush, gw, EN, ChartBase.hg);
                EN += 20;
                O.DrawString(ha.O.O(SIX.O(7971)) + SIX.O(9370), hb, textBrush, gu, EN, ChartBase.hg);
                O.DrawString(A.XL.O(XN.Magnitude, 4), hb, textBrush, gw, EN, ChartBase.hg);
                EN += 20;
                O.DrawString(ha.O.O(SIX.O(7400)) + SIX.O(7994), hb, textBrush, gu, EN, ChartBase.hg);
                O.DrawString(A.XL.O(A.XL.NN(A.XL.O(XN.Phase)), 4), hb, textBrush, gw, EN, ChartBase.hg);
            }
            else
            {
                O.DrawString(hs, hb, textBrush, gu, EN, ChartBase.hg);

                if (FN == false && JN == false)
                {
                    O.DrawString(A.XL.AN(NN, 9, SIX.O(6133)), hb, textBrush, gw, EN, ChartBase.hg);
                    EN += 20;
                    O.DrawString(ha.O.O(SIX.O(7971)) + SIX.O(9370), hb, textBrush, gu, EN, ChartBase.hg);
                    O.DrawString(A.XL.O(XN.Magnitude, 4), hb, textBrush, gw, EN, ChartBase.hg);
                    EN += 20;
                    O.DrawString(ha.O.O(SIX.O(7400)) + SIX.O(7994), hb, textBrush, gu, EN, ChartBase.hg);
                    O.DrawString(A.XL.O(A.XL.NN(A.XL.O(XN.Phase)), 4), hb, textBrush, gw, EN, ChartBase.hg);
                }
                else if (FN == true)
                {
                    O.DrawString(ha.O.O(SIX.O(12661)), hb, textBrush, gw, EN, ChartBase.hg);
                }
                else if (JN == true)
                {
                    O.DrawString(ha.O.O(SIX.O(8176)), hb, textBrush, gw, EN, ChartBase.hg);
                }
            }
            EN += 30;
        }

        /// <summary>
        /// Writes a translated label and, in the gw column, one of two translated texts chosen by
        /// AN, then moves down 30.
        /// </summary>
        public void O(System.Drawing.Graphics O, bool AN, ref int NN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(ha.O.O(SIX.O(12684)), hb, textBrush, gu, NN, ChartBase.hg);
            if (AN == true)
            {
                O.DrawString(ha.O.O(SIX.O(12707)), hb, textBrush, gw, NN, ChartBase.hg);
            }
            else
            {
                O.DrawString(ha.O.O(SIX.O(12730)), hb, textBrush, gw, NN, ChartBase.hg);
            }
            NN += 30;
        }

        /// <summary>
        /// Writes a value with its label. Outside the MW unit system, the value is converted by
        /// ImperialConversion.AN and one substring of the label is replaced. The brush passed in is replaced with
        /// black and never used.
        /// </summary>
        public void O(System.Drawing.Graphics O, System.Drawing.SolidBrush AN, double NN, ref int XN)
        {
            bool isMetric = ht == PRIROBEXLibrary.Enums.ProjectUnits.MW;
            string label = SIX.O(12753);

            AN = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(isMetric ? A.XL.O(NN, 4) : A.XL.O(A.ImperialConversion.AN(NN), 4), hb, AN, gw, XN, ChartBase.hg);
            O.DrawString(isMetric ? label : label.Replace(SIX.O(12770), SIX.O(12779)), hb, AN, gu, XN, ChartBase.hg);
            XN = XN + 20;
        }

        /// <summary>
        /// The same as above, but with the ImperialConversion.XN conversion and a different label substring.
        /// </summary>
        public void AN(System.Drawing.Graphics O, System.Drawing.SolidBrush AN, double NN, ref int XN)
        {
            bool isMetric = ht == PRIROBEXLibrary.Enums.ProjectUnits.MW;
            string label = ha.O.O(SIX.O(12788));
            AN = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(isMetric ? A.XL.O(NN, 4) : A.XL.O(A.ImperialConversion.XN(NN, true), 4), hb, AN, gw, XN, ChartBase.hg);
            O.DrawString(isMetric ? label : label.Replace(SIX.O(6452), SIX.O(6459)), hb, AN, gu, XN, ChartBase.hg);
            XN = XN + 20;
        }

        /// <summary>
        /// Writes the GX heading in the colour from ha.NN[5], moves down 20 and hands NN's fields
        /// to the result-block overload. X, AN and NN go in as the first three values, A.XL.O of XN
        /// and FN as the next two, JN as CN and EN as RN, with 0 for both UN and IN. Because IN is
        /// 0, only the labels follow the unit system, the values are shown as given, and the UN
        /// slot is not printed.
        /// </summary>
        public void O(System.Drawing.Graphics O, XGSLabGlobals.Enums.EnumPPRes AN, WUX NN, ref int XN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            textBrush.Color = ha.NN[5];
            O.DrawString(GX, hb, textBrush, gu, XN, ChartBase.hg);
            XN += 20;

            this.O(O, AN, NN.X, NN.AN, NN.NN, A.XL.O(NN.XN), A.XL.O(NN.FN), NN.JN, 0d, NN.EN, ref XN, 0d);
        }

        /// <summary>
        /// Writes one source description. Exactly one true flag among FN, JN and EN selects VF, DF
        /// or UF; none or more than one selects WF. It then calls the title line, the two-string
        /// line, the enum description line and the value-unless-1 line in that order on the same
        /// row variable, and adds 20. The block is 100 px tall, or 80 px when UN is exactly 1.
        /// </summary>
        public void O(System.Drawing.Graphics O, string AN, string NN, string XN, bool FN, bool JN, bool EN, UF CN, double UN, ref int RN)
        {
            ComplexPart sourceType;
            if ((FN == true && JN == false && EN == false))
            {
                sourceType = A.ComplexPart.VF;
            }
            else if ((FN == false && JN == true && EN == false))
            {
                sourceType = A.ComplexPart.DF;
            }
            else if ((FN == false && JN == false && EN == true))
            {
                sourceType = A.ComplexPart.UF;
            }
            else
            {
                sourceType = A.ComplexPart.WF;
            }
            this.O(O, AN, ref RN);
            this.NN(O, NN, XN, ref RN);
            this.O(O, sourceType, CN, ref RN);
            this.O(O, UN, ref RN);
            RN += 20;
        }

        /// <summary>
        /// Writes a point's X, Y and Z. Outside MW, each coordinate is converted by ImperialConversion.XN and a
        /// different unit label is used.
        /// </summary>
        public void O(System.Drawing.Graphics O, LLX AN, ref int NN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            textBrush.Color = ha.NN[5];
            O.DrawString(PX, hb, textBrush, ChartBase.gu, NN, ChartBase.hg);
            NN += 20;
            bool isMetric = ht == PRIROBEXLibrary.Enums.ProjectUnits.MW;
            string unitLabel = isMetric ? SIX.O(11683) : SIX.O(12877);

            O.DrawString(SIX.O(12888) + unitLabel, hb, textBrush, ChartBase.gu, NN, ChartBase.hg);
            // X and Y are read through a cast of AN to devDept.Geometry.Point2D, while Z is read
            // from AN directly.
            O.DrawString(isMetric ? A.XL.O(((devDept.Geometry.Point2D)AN).X, 4) : A.XL.O(A.ImperialConversion.XN(((devDept.Geometry.Point2D)AN).X, true), 4), hb, textBrush, ChartBase.gw, NN, ChartBase.hg);
            NN += 20;
            O.DrawString(SIX.O(12891) + unitLabel, hb, textBrush, ChartBase.gu, NN, ChartBase.hg);
            O.DrawString(isMetric ? A.XL.O(((devDept.Geometry.Point2D)AN).Y, 4) : A.XL.O(A.ImperialConversion.XN(((devDept.Geometry.Point2D)AN).Y, true), 4), hb, textBrush, ChartBase.gw, NN, ChartBase.hg);
            NN += 20;
            O.DrawString(SIX.O(12894) + unitLabel, hb, textBrush, ChartBase.gu, NN, ChartBase.hg);
            O.DrawString(isMetric ? A.XL.O(AN.Z, 4) : A.XL.O(A.ImperialConversion.XN(AN.Z, true), 4), hb, textBrush, ChartBase.gw, NN, ChartBase.hg);
            // The four rows (heading, X, Y and Z) advance by 20, 20, 20 and then 30.
            NN += 30;
        }

        /// <summary>
        /// Writes BU and draws a plus sign with 5 px arms centred 15 px right of gx and 9 px below
        /// the row's y using a width-2 pen, then moves down 30.
        /// </summary>
        public void XN(System.Drawing.Graphics O, ref int AN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen crossPen;
            crossPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            crossPen.Width = 2;
            O.DrawString(BU, hb, textBrush, gu, AN, ChartBase.hg);
            O.DrawLine(crossPen, gx + 15, AN + 9, gx + 15 + 5, AN + 9);
            O.DrawLine(crossPen, gx + 15, AN + 9, gx + 15, AN + 9 + 5);
            O.DrawLine(crossPen, gx + 15, AN + 9, gx + 15 - 5, AN + 9);
            O.DrawLine(crossPen, gx + 15, AN + 9, gx + 15, AN + 9 - 5);
            AN += 30;
        }

        /// <summary>
        /// Writes a result block. When IN is non-zero, length values are converted by ImperialConversion.XN outside
        /// MW and the extra NE and FE lines appear. When IN is zero, only the labels change for the
        /// unit system.
        /// </summary>
        public void O(System.Drawing.Graphics O, XGSLabGlobals.Enums.EnumPPRes AN, double NN, double XN, double FN, double JN, double EN, double CN, double UN, double RN, ref int VN, double IN = 0)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            bool isMetric = ht == PRIROBEXLibrary.Enums.ProjectUnits.MW;
            // The SIX.O(5735) text sits in the value column of the heading row.
            O.DrawString(SIX.O(5735), hb, textBrush, gw, VN, ChartBase.hg);
            O.DrawString(ZX, hb, textBrush, gu, VN, ChartBase.hg);
            VN += 20;
            // Rows written: the heading, four value rows, one more for LF or OF, two rows (NE and
            // AE) or one (AE), two rows (XE and FE) or one (XE), then 10 px. That is 150 px when
            // IN is zero without LF or OF, and 210 px when IN is nonzero with LF.
            if (IN != 0)
            {
                O.DrawString(isMetric ? SX : SX.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(isMetric ? A.XL.O(NN, 4) : A.XL.O(A.ImperialConversion.XN(NN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(isMetric ? WX : WX.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(isMetric ? A.XL.O(XN, 4) : A.XL.O(A.ImperialConversion.XN(XN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(isMetric ? KX : KX.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(isMetric ? A.XL.O(FN, 4) : A.XL.O(A.ImperialConversion.XN(FN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(TL, hb, textBrush, gu, VN, ChartBase.hg);
                // The JN value under TL is written unconverted in both branches.
                O.DrawString(A.XL.O(JN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            else
            {
                O.DrawString(isMetric ? SX : SX.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(NN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(isMetric ? WX : WX.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(XN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(isMetric ? KX : KX.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(FN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(TL, hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(JN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            if (AN == XGSLabGlobals.Enums.EnumPPRes.LF || AN == XGSLabGlobals.Enums.EnumPPRes.OF)
            {
                O.DrawString(DL, hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(EN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            if (IN != 0)
            {
                // In this branch UN fills the NE row and CN the AE row.
                O.DrawString(isMetric ? NE : NE.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(isMetric ? A.XL.O(UN, 4) : A.XL.O(A.ImperialConversion.XN(UN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(isMetric ? AE : AE.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(isMetric ? A.XL.O(CN, 4) : A.XL.O(A.ImperialConversion.XN(CN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            else
            {
                O.DrawString(isMetric ? AE : AE.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(CN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            if (IN != 0)
            {
                O.DrawString(isMetric ? XE : XE.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(isMetric ? A.XL.O(RN, 4) : A.XL.O(A.ImperialConversion.XN(RN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
                O.DrawString(isMetric ? FE : FE.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                // The FE row shows IN itself, so a nonzero IN both selects these branches and is
                // printed as a length.
                O.DrawString(isMetric ? A.XL.O(IN, 4) : A.XL.O(A.ImperialConversion.XN(IN, true), 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            else
            {
                O.DrawString(isMetric ? XE : XE.Replace(SIX.O(6452), SIX.O(6459)), hb, textBrush, gu, VN, ChartBase.hg);
                O.DrawString(A.XL.O(RN, 4), hb, textBrush, gw, VN, ChartBase.hg);
                VN += 20;
            }
            VN += 10;
        }

        /// <summary>
        /// Writes AN and NN in two columns, each preceded by the SIX.O(7753) text 20 or 25 px to
        /// its left, with no leading label, and moves down 20.
        /// </summary>
        public void FN(System.Drawing.Graphics O, string AN, string NN, ref int XN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(SIX.O(7753), hb, textBrush, gv - 20, XN, ChartBase.hg);
            O.DrawString(AN, hb, textBrush, gv, XN, ChartBase.hg);
            O.DrawString(SIX.O(7753), hb, textBrush, gw - 25, XN, ChartBase.hg);
            O.DrawString(NN, hb, textBrush, gw - 5, XN, ChartBase.hg);
            XN += 20;
        }

        /// <summary>
        /// The same two-column row with label AN at gu. NN is formatted directly, and XN after
        /// first passing through A.XL.O.
        /// </summary>
        public void AN(System.Drawing.Graphics O, string AN, double NN, double XN, ref int FN)
        {
            System.Drawing.SolidBrush textBrush;
            textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            O.DrawString(AN, hb, textBrush, gu, FN, ChartBase.hg);
            O.DrawString(SIX.O(7753), hb, textBrush, gv - 20, FN, ChartBase.hg);
            O.DrawString(A.XL.O(NN, 4), hb, textBrush, gv, FN, ChartBase.hg);
            O.DrawString(SIX.O(7753), hb, textBrush, gw - 25, FN, ChartBase.hg);
            O.DrawString(A.XL.O(A.XL.O(XN), 4), hb, textBrush, gw - 5, FN, ChartBase.hg);
            FN += 20;
        }
        /// <summary>
        /// Counts decimals for rounding: starting from 1, NN grows until |O| × 10^NN reaches 1000,
        /// so 112.5 gives 1, 3.125 gives 3, and any |O| of 1000 or more gives 1. For 0 the product
        /// stays 0 until 10^NN overflows to infinity at 309; 0 × ∞ is NaN, the comparison fails and
        /// 309 is returned. A NaN O returns 1.
        /// </summary>
        public static int O(double O, int AN)
        {
            int NN = 0;
            double magnitude;
            double factor;
            do
            {
                NN += 1;
                magnitude = System.Math.Abs(O);
                factor = System.Math.Pow(10d, NN);
            } while (magnitude * factor < 1000d);

            return NN;
        }
    }
}
