/*
 * Clips line segments to a 3D box or a 2D rectangle, picks a grid step for a volume, and draws
 * vertical grid lines, tick marks and numeric labels. The two clippers overwrite the endpoint
 * coordinates of the line they are given. They test the lower bounds before the upper ones, so
 * each test sees coordinates already moved by the tests before it. The clippers and drawing
 * helpers log exceptions through VL and swallow them, and the clippers then return null; the
 * grid-step method logs and rethrows. VolViz keeps one volume in a static field shared by all
 * callers, with no locking.
 */
using System;
using System.Drawing;
using PRIROBEXLibrary.Enums;
using ValvoZa.Classes.Graphic;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Backing field for VolViz; it is static, so every caller reads and writes the same
        /// instance.
        /// </summary>
        private static VolumeVisualization fv;

        public static double fu = 0.000001;

        public static VolumeVisualization VolViz
        {
            get
            {
                return fv;
            }
            set
            {
                fv = value;
            }
        }

        /// <summary>
        /// Moves each endpoint of O that lies outside the box xd1..xd2, yd1..yd2, zd1..zd2 onto the
        /// face the segment crosses, using linear interpolation along the segment. A face only acts
        /// when the segment strictly crosses its plane, so a segment with both ends beyond the same
        /// face is left as it is. On any exception it returns null, so callers must check for null.
        /// </summary>
        public static JLX O(JLX O, VolumeVisualization AN)
        {
            try
            {
                // Lower faces use "< bound" for the outside end and ">= bound" for the inside end,
                // so the two X values always differ and the division below cannot be by zero.
                if (O.Start.X < AN.xd1)
                {
                    if (O.End.X >= AN.xd1)
                    {
                        // Example: Start (0,0,0), End (10,10,0), xd1 = 2 gives Start.Y =
                        // (0-10)/(0-10)*(2-10)+10 = 2, so Start becomes (2,2,0).
                        O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.X - O.End.X) * (AN.xd1 - O.End.X) + O.End.Y;

                        O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.X - O.End.X) * (AN.xd1 - O.End.X) + O.End.Z;

                        // X is assigned only after Y and Z, because both interpolations need the
                        // old Start.X.
                        O.Start.X = AN.xd1;
                    }
                }

                // The same cut as above with the roles swapped, for a segment that leaves the box
                // through xd1 at its End.
                if (O.End.X < AN.xd1 && O.Start.X >= AN.xd1)
                {
                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.X - O.Start.X) * (AN.xd1 - O.Start.X) + O.Start.Y;

                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.X - O.Start.X) * (AN.xd1 - O.Start.X) + O.Start.Z;

                    O.End.X = AN.xd1;
                }

                // This runs on the X-clipped coordinates, so a segment crossing two faces is cut
                // at both of them in turn.
                if (O.Start.Y < AN.yd1 && O.End.Y >= AN.yd1)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Y - O.End.Y) * (AN.yd1 - O.End.Y) + O.End.X;

                    O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.Y - O.End.Y) * (AN.yd1 - O.End.Y) + O.End.Z;

                    O.Start.Y = AN.yd1;
                }

                if (O.End.Y < AN.yd1 && O.Start.Y >= AN.yd1)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Y - O.Start.Y) * (AN.yd1 - O.Start.Y) + O.Start.X;

                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.Y - O.Start.Y) * (AN.yd1 - O.Start.Y) + O.Start.Z;

                    O.End.Y = AN.yd1;
                }

                if (O.Start.Z < AN.zd1 && O.End.Z >= AN.zd1)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Z - O.End.Z) * (AN.zd1 - O.End.Z) + O.End.X;

                    O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.Z - O.End.Z) * (AN.zd1 - O.End.Z) + O.End.Y;

                    O.Start.Z = AN.zd1;
                }

                if (O.End.Z < AN.zd1 && O.Start.Z >= AN.zd1)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Z - O.Start.Z) * (AN.zd1 - O.Start.Z) + O.Start.X;

                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.Z - O.Start.Z) * (AN.zd1 - O.Start.Z) + O.Start.Y;

                    O.End.Z = AN.zd1;
                }

                // On upper faces the outside end is the one ">= bound", so an endpoint lying
                // exactly on xd2 passes the test and is reassigned to the same X and Y it already
                // had.
                if (O.Start.X >= AN.xd2 && O.End.X < AN.xd2)
                {
                    O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.X - O.End.X) * (AN.xd2 - O.End.X) + O.End.Y;

                    O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.X - O.End.X) * (AN.xd2 - O.End.X) + O.End.Z;

                    O.Start.X = AN.xd2;
                }

                if (O.End.X >= AN.xd2 && O.Start.X < AN.xd2)
                {
                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.X - O.Start.X) * (AN.xd2 - O.Start.X) + O.Start.Y;

                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.X - O.Start.X) * (AN.xd2 - O.Start.X) + O.Start.Z;

                    O.End.X = AN.xd2;
                }

                if (O.Start.Y >= AN.yd2 && O.End.Y < AN.yd2)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Y - O.End.Y) * (AN.yd2 - O.End.Y) + O.End.X;

                    O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.Y - O.End.Y) * (AN.yd2 - O.End.Y) + O.End.Z;

                    O.Start.Y = AN.yd2;
                }

                if (O.End.Y >= AN.yd2 && O.Start.Y < AN.yd2)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Y - O.Start.Y) * (AN.yd2 - O.Start.Y) + O.Start.X;

                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.Y - O.Start.Y) * (AN.yd2 - O.Start.Y) + O.Start.Z;

                    O.End.Y = AN.yd2;
                }

                if (O.Start.Z >= AN.zd2 && O.End.Z < AN.zd2)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Z - O.End.Z) * (AN.zd2 - O.End.Z) + O.End.X;

                    O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.Z - O.End.Z) * (AN.zd2 - O.End.Z) + O.End.Y;

                    O.Start.Z = AN.zd2;
                }

                if (O.End.Z >= AN.zd2 && O.Start.Z < AN.zd2)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Z - O.Start.Z) * (AN.zd2 - O.Start.Z) + O.Start.X;

                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.Z - O.Start.Z) * (AN.zd2 - O.Start.Z) + O.Start.Y;

                    O.End.Z = AN.zd2;
                }

                // The result is a new JLX built from the clipped endpoints and the input's fields,
                // with an empty string, true and false passed as literal arguments.
                O = new JLX(O.Start, O.End, O.fb, O.fc, "", O.fd, O.fg, O.fh, O.FN, O.JN, O.EN, true, O.fj, O.fk, false);

                return O;
            }
            catch (Exception ex)
            {
                VL.NN("XGSLab exception: " + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Returns a grid spacing for the volume O from a 1-2-5 ladder of about one hundredth of
        /// its larger horizontal extent. NN and XN select an imperial conversion of the step, and
        /// XN also selects 0.25 for small volumes. When both flags are true, XN takes precedence.
        /// </summary>
        public static double O(VolumeVisualization O, ProjectUnits AN, bool NN = false, bool XN = false)
        {
            try
            {
                double step = 0.5;
                double fineStep = 0.25;
                bool isMetric = AN == ProjectUnits.Metric;
                // Clearing NN makes XN win, so at most one of the two imperial branches at the end
                // runs.
                if (NN && XN)
                {
                    NN = false;
                }
                // Each bound is passed through ImperialConversion.XN before measuring, with the
                // flag true only for non-metric projects; alfa is copied unchanged.
                VolumeVisualization volumeVisualization = new VolumeVisualization(ImperialConversion.XN(O.xd1, displayInImperialForImperial: !isMetric), ImperialConversion.XN(O.yd1, displayInImperialForImperial: !isMetric), ImperialConversion.XN(O.zd1, displayInImperialForImperial: !isMetric), ImperialConversion.XN(O.xd2, displayInImperialForImperial: !isMetric), ImperialConversion.XN(O.yd2, displayInImperialForImperial: !isMetric), ImperialConversion.XN(O.zd2, displayInImperialForImperial: !isMetric), O.alfa);

                double extent;
                // The larger of (dx+dz) and (dy+dz) is used, with X favoured only from a ratio of
                // 4/3 up. Example: dx=30, dy=10, dz=0 gives ratio 3, extent 30 and step 0.5. If
                // dy+dz is 0 the double division yields infinity (X chosen) or, when dx+dz is also
                // 0, NaN, which fails the test and leads to extent 0 and step 0.01.
                if ((volumeVisualization.xd2 - volumeVisualization.xd1 + volumeVisualization.zd2 - volumeVisualization.zd1) / (volumeVisualization.yd2 - volumeVisualization.yd1 + volumeVisualization.zd2 - volumeVisualization.zd1) >= 1.3333333333333333)
                {
                    extent = volumeVisualization.xd2 - volumeVisualization.xd1 + volumeVisualization.zd2 - volumeVisualization.zd1;
                }
                else
                {
                    extent = volumeVisualization.yd2 - volumeVisualization.yd1 + volumeVisualization.zd2 - volumeVisualization.zd1;
                }

                // Each band's step is roughly extent/100. Up to an extent of 20, XN replaces that
                // step with fineStep. Example: extent 15 gives 0.2, or 0.25 with XN.
                if (extent <= 1.0)
                {
                    step = XN ? fineStep : 0.01;
                }
                else if (extent <= 2.0)
                {
                    step = XN ? fineStep : 0.02;
                }
                else if (extent <= 5.0)
                {
                    step = XN ? fineStep : 0.05;
                }
                else if (extent <= 10.0)
                {
                    step = XN ? fineStep : 0.1;
                }
                else if (extent <= 20.0)
                {
                    step = XN ? fineStep : 0.2;
                }
                else if (extent <= 50.0)
                {
                    // From here on XN no longer changes the step; the ladder continues by factors
                    // 2, 2.5, 2 up to a cap of 2,000,000 beyond 100,000,000.
                    step = 0.5;
                }
                else if (extent <= 100.0)
                {
                    step = 1.0;
                }
                else if (extent <= 200.0)
                {
                    step = 2.0;
                }
                else if (extent <= 500.0)
                {
                    step = 5.0;
                }
                else if (extent <= 1000.0)
                {
                    step = 10.0;
                }
                else if (extent <= 2000.0)
                {
                    step = 20.0;
                }
                else if (extent <= 5000.0)
                {
                    step = 50.0;
                }
                else if (extent <= 10000.0)
                {
                    step = 100.0;
                }
                else if (extent <= 20000.0)
                {
                    step = 200.0;
                }
                else if (extent <= 50000.0)
                {
                    step = 500.0;
                }
                else if (extent <= 100000.0)
                {
                    step = 1000.0;
                }
                else if (extent <= 200000.0)
                {
                    step = 2000.0;
                }
                else if (extent <= 500000.0)
                {
                    step = 5000.0;
                }
                else if (extent <= 1000000.0)
                {
                    step = 10000.0;
                }
                else if (extent <= 2000000.0)
                {
                    step = 20000.0;
                }
                else if (extent <= 5000000.0)
                {
                    step = 50000.0;
                }
                else if (extent <= 10000000.0)
                {
                    step = 100000.0;
                }
                else if (extent <= 20000000.0)
                {
                    step = 200000.0;
                }
                else if (extent <= 50000000.0)
                {
                    step = 500000.0;
                }
                else if (extent <= 100000000.0)
                {
                    step = 1000000.0;
                }
                else
                {
                    step = 2000000.0;
                }

                // Only imperial projects convert the step; metric projects return the ladder value
                // as is.
                if (!isMetric && NN)
                {
                    step = ImperialConversion.O(step, displayInImperial: true);
                }
                if (!isMetric && XN)
                {
                    // With XN an imperial step is raised to at least 1 before conversion, so the
                    // 0.25 fine step becomes 1 here.
                    step = Math.Max(step, 1.0);
                    step = ImperialConversion.O(step, displayInImperial: true);
                }
                return step;
            }
            catch (Exception ex)
            {
                // Unlike the clippers, this method rethrows after logging, so the caller sees the
                // failure.
                VL.O("Generating a grid xex GenGridVolume" + Environment.NewLine + "XGSLab exception: ", ex);

                throw;
            }
        }

        /// <summary>
        /// 2D counterpart of the volume clipper for the rectangle xd1..xd2, yd1..yd2. It returns
        /// the same NetworkLine it was given, not a new one. ee is set when Start was moved and ef
        /// when End was moved.
        /// </summary>
        public static NetworkLine O(NetworkLine O, AreaVisualization AN)
        {
            try
            {
                // The flags are only ever set to true here, never cleared, so a flag left true
                // from an earlier call stays true.
                if (O.Start.X < AN.xd1)
                {
                    if (O.End.X >= AN.xd1)
                    {
                        O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.X - O.End.X) * (AN.xd1 - O.End.X) + O.End.Y;

                        O.Start.X = AN.xd1;

                        O.ee = true;
                    }
                }
                if (O.End.X < AN.xd1 && O.Start.X >= AN.xd1)
                {
                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.X - O.Start.X) * (AN.xd1 - O.Start.X) + O.Start.Y;

                    O.End.X = AN.xd1;

                    O.ef = true;
                }
                if (O.Start.Y < AN.yd1 && O.End.Y >= AN.yd1)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Y - O.End.Y) * (AN.yd1 - O.End.Y) + O.End.X;

                    O.Start.Y = AN.yd1;

                    O.ee = true;
                }
                if (O.End.Y < AN.yd1 && O.Start.Y >= AN.yd1)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Y - O.Start.Y) * (AN.yd1 - O.Start.Y) + O.Start.X;

                    O.End.Y = AN.yd1;

                    O.ef = true;
                }
                if (O.Start.X >= AN.xd2 && O.End.X < AN.xd2)
                {
                    O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.X - O.End.X) * (AN.xd2 - O.End.X) + O.End.Y;

                    O.Start.X = AN.xd2;

                    O.ee = true;
                }
                if (O.End.X >= AN.xd2 && O.Start.X < AN.xd2)
                {
                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.X - O.Start.X) * (AN.xd2 - O.Start.X) + O.Start.Y;

                    O.End.X = AN.xd2;

                    O.ef = true;
                }
                if (O.Start.Y >= AN.yd2 && O.End.Y < AN.yd2)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Y - O.End.Y) * (AN.yd2 - O.End.Y) + O.End.X;

                    O.Start.Y = AN.yd2;

                    O.ee = true;
                }
                if (O.End.Y >= AN.yd2 && O.Start.Y < AN.yd2)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Y - O.Start.Y) * (AN.yd2 - O.Start.Y) + O.Start.X;

                    O.End.Y = AN.yd2;

                    O.ef = true;
                }
                // A line with neither end moved comes back with its coordinates and flags
                // untouched.
                return O;
            }
            catch (Exception ex)
            {
                VL.NN("XGSLab exception: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Draws one vertical grid line for index O at x = (O - AN) * NN * XN. Multiples of 10
        /// always get a full line in EN[1] and major ticks in EN[0] at both ends. Other indices get
        /// minor ticks, plus a full line only when CN is set. EN needs at least two colours.
        /// </summary>
        private static void O(int O, int AN, double NN, double XN, PlotArea FN, System.Drawing.Graphics JN, System.Drawing.Color[] EN, bool CN = false, int UN = 0, int RN = 0)
        {
            try
            {
                Pen pen = new Pen(EN[0]);

                // Tick lengths scale with the average of the two PlotArea sizes: a 1% average for major
                // ticks and 0.5% for minor ones, so 600 and 400 give 5 and rounded 2.5.
                int majorTick = (int)Math.Round((FN.NN + FN.XN) / 2 / 100.0);

                int minorTick = (int)Math.Round((FN.NN + FN.XN) / 2 / 200.0);

                // A nonzero UN is measured from the PlotArea NN edge, so it becomes NN - UN before the
                // lines are drawn.
                if (UN != 0)
                {
                    UN = FN.NN - UN;
                }
                // Example: O=25, AN=5, NN=2, XN=1.5 gives x = 20*3 = 60.
                int position = (int)Math.Round((O - AN) * NN * XN, 0);
                // IEEERemainder returns 0 for exact multiples of 10, including 0 and negative ones
                // such as -20.
                if (Math.IEEERemainder(O, 10.0) == 0.0)
                {
                    pen.Color = EN[1];
                    // The full line runs from the bottom edge FN.NN - RN to the top UN - RN, so RN
                    // shifts the whole line up.
                    JN.DrawLine(pen, position, FN.NN - RN, position, UN - RN);
                    pen.Color = EN[0];
                    // The bottom tick goes up from the lower edge and the next one goes down from
                    // the top, so ticks point into the plot from both sides.
                    JN.DrawLine(pen, position, FN.NN - RN, position, FN.NN - majorTick - RN);
                    JN.DrawLine(pen, position, UN - RN + majorTick, position, UN - RN);
                }
                else
                {
                    if (CN)
                    {
                        pen.Color = EN[1];
                        JN.DrawLine(pen, position, FN.NN - RN, position, UN - RN);
                        pen.Color = EN[0];
                    }
                    JN.DrawLine(pen, position, FN.NN - RN, position, FN.NN - minorTick - RN);
                    JN.DrawLine(pen, position, UN - RN + minorTick, position, UN - RN);
                }
            }
            catch (Exception ex)
            {
                VL.O("xGS exec: ", ex);
            }
        }

        /// <summary>
        /// Draws a centred numeric label under or above grid index O, only for multiples of 10
        /// whose x lies more than EN+30 pixels inside both ends of the area width IN.XN. The label
        /// text is XL.AN of O*FN, optionally divided by 1000. BN[5] supplies the brush colour, so
        /// BN needs at least six entries.
        /// </summary>
        private static void O(int O, int AN, int NN, int XN, double FN, double JN, int EN, bool CN, double UN, double RN, System.Drawing.Font VN, PlotArea IN, System.Drawing.Graphics QN, System.Drawing.Color[] BN, int PN, bool GN = false)
        {
            try
            {
                StringFormat stringFormat = new StringFormat();

                SolidBrush brush = new SolidBrush(BN[5]);
                // The label is divided by 1000 only when GN is set and FN*AN exceeds 50000.
                // Example: FN=100, AN=600, O=30 gives 60000 > 50000 and a label value of 3.
                int divisor = 1;
                if (FN * AN > 50000.0 && GN)
                {
                    divisor = 1000;
                }
                // Same mapping as the grid-line helper, with NN as the origin index and FN*JN as
                // pixels per index.
                int position = (int)Math.Round((O - NN) * FN * JN, 0);
                // The 30-pixel margin beyond EN keeps labels clear of both horizontal ends of the
                // area.
                if (Math.IEEERemainder(O, 10.0) == 0.0 && position > EN + 30 && position < IN.XN - (EN + 30))
                {
                    string label = XL.AN(O * FN / divisor, XN);
                    stringFormat.Alignment = StringAlignment.Center;
                    if (CN)
                    {
                        // With CN the label's y is UN taken as a fraction of the area height
                        // IN.NN, then shifted up by PN.
                        QN.DrawString(label, VN, brush, position, (int)Math.Round(UN * IN.NN) - PN, stringFormat);
                    }
                    else
                    {
                        // Otherwise the offset from the bottom is 2.5*RN*UN. Example: IN.NN=400,
                        // RN=10, UN=1 gives 400*(1-0.0625) = 375, minus PN.
                        QN.DrawString(label, VN, brush, position, (int)Math.Round(IN.NN * (1.0 - 2.5 * (RN / IN.NN) * UN)) - PN, stringFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O("xGS exec: ", ex);
            }
        }

        /// <summary>
        /// Draws a decade line for a logarithmic axis at x = (O - AN) * NN, always as a full line
        /// with major ticks. With XN it adds lines with minor ticks at O + log10(i) for i from 2 to
        /// 9, which places them in true log spacing inside the decade.
        /// </summary>
        private static void O(int O, double AN, double NN, bool XN, PlotArea FN, System.Drawing.Graphics JN, System.Drawing.Color[] EN)
        {
            try
            {
                Pen pen = new Pen(EN[0]);

                int majorTick = (int)Math.Round((FN.NN + FN.XN) / 2 / 100.0);

                int minorTick = (int)Math.Round((FN.NN + FN.XN) / 2 / 200.0);

                // Unlike the linear helper there is no second scale factor: NN is pixels per
                // decade.
                int position = (int)Math.Round((O - AN) * NN, 0);
                pen.Color = EN[1];
                // The line spans the full height from FN.NN to 0, with no vertical offsets.
                JN.DrawLine(pen, position, FN.NN, position, 0);
                pen.Color = EN[0];
                JN.DrawLine(pen, position, FN.NN, position, FN.NN - majorTick);
                JN.DrawLine(pen, position, majorTick, position, 0);
                if (XN)
                {
                    for (int i = 2; i < 10; i = i + 1)
                    {
                        // Example: O=2, AN=1, NN=100 puts the decade at x=100, and i=2 lands at
                        // (1+0.301)*100, rounded to 130.
                        int minorPosition = (int)Math.Round((O + Math.Log10(i) - AN) * NN, 0);
                        pen.Color = EN[1];
                        JN.DrawLine(pen, minorPosition, FN.NN, minorPosition, 0);
                        pen.Color = EN[0];
                        JN.DrawLine(pen, minorPosition, FN.NN, minorPosition, FN.NN - minorTick);
                        JN.DrawLine(pen, minorPosition, minorTick, minorPosition, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O("xGS exec: ", ex);
            }
        }
    }
}
