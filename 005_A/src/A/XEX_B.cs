/*
 * Draws segment markers and builds line pens for section and axonometric plots, converts between
 * model coordinates and picture-box pixels, and classifies grid cells into palette levels. Each
 * marker method picks one segment list and keeps only segments whose type is listed. It then
 * places circles at a segment's centre or at even steps along it, projecting each point
 * axonometrically or onto a section. The axonometric path rotates X,Y about a centre and then maps
 * them onto 30-degree screen axes; another method inverts that mapping. The cell classifiers read
 * or compute the four corner values of a cell and return one shared level or a negative code. The
 * field-computing classifier passes corner values between consecutive calls through ref
 * parameters, so it depends on the order of calls.
 */
namespace A;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Numerics;
using System.Windows.Forms;
using PRIROBEXLibrary.Classes.Graphics3D;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

public static partial class XEX
{
    /// <summary>
    /// Draws circle markers for the segments of EN or CN in the axonometric view; CN wins when both
    /// are non-null. The circle radius is a quarter of the unit, multiplied by IN.
    /// </summary>
    public static void O(int O, AxonometricParams AN, double NN, double XN, double FN, VolumeVisualization JN, List<JLX> EN, List<JLX> CN, PlotArea UN, Pen RN, Graphics VN, double IN, bool QN, List<string> BN, XGSLabModule PN, ChartSettings GN)
    {
        int steps;
        // The unit sets the spacing: segments shorter than four units get one centre marker, and
        // longer ones get markers about every three units.
        double unit = XEX.O(JN, GN.Units, false, false);
        double radius = unit / 4.0;
        double stepX;
        double stepY;
        double stepZ;
        LLX screenPoint;
        List<JLX> segments = new();
        if (EN != null)
        {
            segments = EN;
        }

        if (CN != null)
        {
            segments = CN;
        }

        foreach (JLX segment in segments)
        {
            // BN must be non-null; only segments whose fd it lists are drawn.
            if (!BN.Contains(segment.fd))
            {
                continue;
            }

            // The pen is rebuilt for each segment from that segment's own data.
            RN = XEX.O(GN, segment, PN, O, true, false, false, QN, false, false);
            if (segment.fa < (4.0 * unit))
            {
                // When this check returns true for the point, no marker is drawn there.
                if (XEX.O(JN, segment.Centre.X, segment.Centre.Y, segment.Centre.Z, 0.001, false, 0.0, 0.0, 0.0))
                {
                    continue;
                }

                // In the projection call, FN is the rotation angle, (NN, XN) is the rotation
                // centre, the Z coordinate is the height, and UN.NN flips the vertical axis.
                screenPoint = XEX.O(segment.Centre.X, segment.Centre.Y, segment.Centre.Z, FN, NN, XN, UN.NN, AN);
                VN.DrawEllipse(RN, new RectangleF((float) (screenPoint.X - (radius * IN)), (float) (screenPoint.Y - (radius * IN)), (float) (2.0 * radius * IN), (float) (2.0 * radius * IN)));
            }
            else
            {
                // Example: fa = 10 units gives round(3.33) = 3 steps, so markers sit at 1/3 and
                // 2/3; the ends get none. fa = 4 units gives one step, and the loop then draws
                // nothing. Because fa is at least 4 units here, steps is never 0.
                steps = (int) Math.Round(segment.fa / (3.0 * unit));
                stepX = (segment.End.X - segment.Start.X) / steps;
                stepY = (segment.End.Y - segment.Start.Y) / steps;
                stepZ = (segment.End.Z - segment.Start.Z) / steps;
                for (int index = 1; index < steps; ++index)
                {
                    if (XEX.O(JN, segment.Start.X + (index * stepX), segment.Start.Y + (index * stepY), segment.Start.Z + (index * stepZ), 0.001, false, 0.0, 0.0, 0.0))
                    {
                        continue;
                    }

                    screenPoint = XEX.O(segment.Start.X + (index * stepX), segment.Start.Y + (index * stepY), segment.Start.Z + (index * stepZ), FN, NN, XN, UN.NN, AN);
                    VN.DrawEllipse(RN, new RectangleF((float) (screenPoint.X - (radius * IN)), (float) (screenPoint.Y - (radius * IN)), (float) (2.0 * radius * IN), (float) (2.0 * radius * IN)));
                }
            }
        }
    }

    /// <summary>
    /// Uses the same marker layout as the overload above, but the circle scale comes from a BEX
    /// renderer built from GN rather than from a caller value.
    /// </summary>
    public static void O(int O, AxonometricParams AN, double NN, double XN, double FN, VolumeVisualization JN, List<JLX> EN, List<JLX> CN, PlotArea UN, Pen RN, Graphics VN, bool IN, bool QN, List<string> BN, XGSLabModule PN, ChartSettings GN)
    {
        double scale = 0.0;
        double unit = XEX.O(JN, GN.Units, false, false);
        double radius = unit / 4.0;
        List<JLX> segments = new();
        BEX renderer = new(GN);
        // scale starts at 0.0 and holds whatever renderer.O writes through ref for volume JN and
        // plot area UN.
        renderer.O(JN, UN, ref scale);
        if (EN != null)
        {
            segments = EN;
        }

        if (CN != null)
        {
            segments = CN;
        }

        foreach (JLX segment in segments)
        {
            if (!BN.Contains(segment.fd))
            {
                continue;
            }

            RN = XEX.O(GN, segment, PN, O, true, false, false, QN, false, false);
            if (segment.fa < (4.0 * unit))
            {
                if (XEX.O(JN, segment.Centre.X, segment.Centre.Y, segment.Centre.Z, 0.001, false, 0.0, 0.0, 0.0))
                {
                    continue;
                }

                LLX screenPoint = XEX.O(segment.Centre.X, segment.Centre.Y, segment.Centre.Z, FN, NN, XN, UN.NN, AN);
                VN.DrawEllipse(RN, new RectangleF((float) (screenPoint.X - (radius * scale)), (float) (screenPoint.Y - (radius * scale)), (float) (2.0 * radius * scale), (float) (2.0 * radius * scale)));
            }
            else
            {
                int steps = (int) Math.Round(segment.fa / (3.0 * unit));
                double stepX = (segment.End.X - segment.Start.X) / steps;
                double stepY = (segment.End.Y - segment.Start.Y) / steps;
                double stepZ = (segment.End.Z - segment.Start.Z) / steps;
                for (int index = 1; index < steps; ++index)
                {
                    if (XEX.O(JN, segment.Start.X + (index * stepX), segment.Start.Y + (index * stepY), segment.Start.Z + (index * stepZ), 0.001, false, 0.0, 0.0, 0.0))
                    {
                        continue;
                    }

                    LLX screenPoint = XEX.O(segment.Start.X + (index * stepX), segment.Start.Y + (index * stepY), segment.Start.Z + (index * stepZ), FN, NN, XN, UN.NN, AN);
                    VN.DrawEllipse(RN, new RectangleF((float) (screenPoint.X - (radius * scale)), (float) (screenPoint.Y - (radius * scale)), (float) (2.0 * radius * scale), (float) (2.0 * radius * scale)));
                }
            }
        }
    }

    /// <summary>
    /// Section-view variant: each marker point becomes three circles placed from the four
    /// coordinates that ProjectToSection returns.
    /// </summary>
    public static void O(List<JLX> O, List<JLX> AN, double NN, XGSLabModule XN, int FN, bool JN, List<string> EN, ChartSettings CN, VolumeVisualization UN, PlotArea RN, Graphics VN, Pen IN)
    {
        double[] screen = new double[4];
        double unit = XEX.O(UN, CN.Units, false, false);
        // markerSize is a half-width in whole pixels; e.g. NN = 8 and unit = 0.5 give round(1.0) =
        // 1.
        int markerSize = (int) Math.Round(((NN * unit) / 4.0));
        List<JLX> segments = new();
        if (O != null)
        {
            segments = O;
        }

        if (AN != null)
        {
            segments = AN;
        }

        foreach (JLX segment in segments)
        {
            if (!EN.Contains(segment.fd))
            {
                continue;
            }

            Pen color;
            // The pen choice follows O, not the drawn list: a non-null O gives a per-segment pen
            // even when AN replaced it as the list; otherwise IN colours everything.
            if (O != null)
            {
                color = XEX.O(CN, segment, XN, FN, true, false, false, JN, false, false);
            }
            else
            {
                color = IN;
            }

            if (segment.fa < (4.0 * unit))
            {
                if (XEX.O(UN, segment.Centre.X, segment.Centre.Y, segment.Centre.Z, 0.001, false, 0.0, 0.0, 0.0))
                {
                    continue;
                }

                screen = XEX.ProjectToSection(new LLX(segment.Centre.X, segment.Centre.Y, segment.Centre.Z), UN, NN, RN);
                // The circles sit at (screen[0],screen[2]), (screen[0],screen[3]) and
                // (screen[1],screen[2]); the pair (screen[1],screen[3]) is not drawn.
                VN.DrawEllipse(color, new RectangleF((float) (screen[0] - markerSize), (float) (screen[2] - markerSize), 2 * markerSize, 2 * markerSize));
                VN.DrawEllipse(color, new RectangleF((float) (screen[0] - markerSize), (float) (screen[3] - markerSize), 2 * markerSize, 2 * markerSize));
                VN.DrawEllipse(color, new RectangleF((float) (screen[1] - markerSize), (float) (screen[2] - markerSize), 2 * markerSize, 2 * markerSize));
            }
            else
            {
                // Uses the same step rule as the axonometric overloads.
                int steps = (int) Math.Round(segment.fa / (3.0 * unit));
                double stepX = (segment.End.X - segment.Start.X) / steps;
                double stepY = (segment.End.Y - segment.Start.Y) / steps;
                double stepZ = (segment.End.Z - segment.Start.Z) / steps;
                for (int index = 1; index < steps; ++index)
                {
                    if (XEX.O(UN, segment.Start.X + (index * stepX), segment.Start.Y + (index * stepY), segment.Start.Z + (index * stepZ), 0.001, false, 0.0, 0.0, 0.0))
                    {
                        continue;
                    }

                    screen = XEX.ProjectToSection(new LLX(segment.Start.X + (index * stepX), segment.Start.Y + (index * stepY), segment.Start.Z + (index * stepZ)), UN, NN, RN);
                    VN.DrawEllipse(color, new RectangleF((float) (screen[0] - markerSize), (float) (screen[2] - markerSize), 2 * markerSize, 2 * markerSize));
                    VN.DrawEllipse(color, new RectangleF((float) (screen[0] - markerSize), (float) (screen[3] - markerSize), 2 * markerSize, 2 * markerSize));
                    VN.DrawEllipse(color, new RectangleF((float) (screen[1] - markerSize), (float) (screen[2] - markerSize), 2 * markerSize, 2 * markerSize));
                }
            }
        }
    }

    /// <summary>
    /// Builds a pen for a NetworkLine. Width starts at 3 and stays 3 in the palette and gray cases;
    /// only the FN branch thins it to 1. FN takes priority over EN.
    /// </summary>
    public static Pen O(ChartSettings O, NetworkLine AN, XGSLabModule NN, int XN, bool FN, bool JN, bool EN = false)
    {
        Pen pen1 = new(Color.Blue);
        int colorIndex = 0;
        pen1.Width = 3f;
        if (!EN && !FN)
        {
            // The index wraps to ei minus a multiple of XN, with 0 replaced by 15. With XN = 14,
            // ei = 30 gives 30 - 2*14 = 2, and ei = 28 gives 0, which becomes 15. An ei equal to
            // XN is used unchanged. O.AN must hold an entry for every resulting index.
            colorIndex = AN.ei;
            if (AN.ei > XN)
            {
                colorIndex = (int) Math.Truncate((double) AN.ei / XN);
                colorIndex = AN.ei - (colorIndex * XN);
                if (colorIndex == 0)
                {
                    colorIndex = 15;
                }
            }

            pen1.Color = O.AN[colorIndex];
        }
        else if (FN)
        {
            pen1.Width = 1f;
            // Status colours: eh outranks eg, and the pen is blue when neither flag is set.
            if (AN.eh)
            {
                pen1.Color = Color.Red;
            }
            else if (AN.eg)
            {
                pen1.Color = Color.Orange;
            }
            else
            {
                pen1.Color = Color.Blue;
            }
        }
        else if (EN)
        {
            pen1.DashStyle = DashStyle.Solid;
            pen1.Color = Color.Gray;
        }

        return pen1;
    }

    /// <summary>
    /// Builds a pen for an XLX. Unlike the NetworkLine builder, the width is always 1 and an arrow
    /// end cap may be attached.
    /// </summary>
    public static Pen O(ChartSettings O, XLX AN, XGSLabModule NN, int XN, bool FN, bool JN, bool EN = false)
    {
        int colorIndex = 0;
        Pen pen1 = new(Color.Blue);
        pen1.Width = 1f;
        AdjustableArrowCap arrowCap;
        // The SIG module gets a larger arrow cap (width 5, height 7) than other modules (3 by 3).
        if (NN == XGSLabModule.SIG)
        {
            arrowCap = new(5f, 7f);
        }
        else
        {
            arrowCap = new(3f, 3f);
        }

        if (!EN && !FN)
        {
            // Uses the same wrapping as the NetworkLine pen, applied to eu.
            colorIndex = AN.eu;
            if (AN.eu > XN)
            {
                colorIndex = (int) Math.Truncate((double) AN.eu / XN);
                colorIndex = AN.eu - (colorIndex * XN);
                if (colorIndex == 0)
                {
                    colorIndex = 15;
                }
            }

            pen1.Width = 1f;
            // ey overrides the palette colour with dark orange.
            if (AN.ey)
            {
                pen1.Color = Color.DarkOrange;
            }
            else
            {
                pen1.Color = O.AN[colorIndex];
            }
        }
        else if (FN)
        {
            pen1.Width = 1f;
            // The FN branch always carries the arrow cap.
            pen1.CustomEndCap = arrowCap;
            if (AN.ep)
            {
                pen1.Color = Color.Red;
            }
            else if (AN.eo)
            {
                pen1.Color = Color.Orange;
            }
            else
            {
                pen1.Color = Color.Blue;
            }
        }
        else if (EN)
        {
            pen1.DashStyle = DashStyle.Solid;
            pen1.Color = Color.Gray;
        }

        // JN adds the arrow cap in any branch, including the palette and gray cases.
        if (JN)
        {
            pen1.CustomEndCap = arrowCap;
        }

        return pen1;
    }

    /// <summary>
    /// Writes up to three vertical text columns in the bitmap's bottom-right corner. The origin
    /// moves to the far corner and turns 180 degrees, so x = 5, 15, 25 and y = 5 count inward from
    /// the right and bottom edges, and the text reads bottom to top. The transform stays on O after
    /// the method returns.
    /// </summary>
    public static void O(Graphics O, Bitmap AN, ChartSettings NN)
    {
        SolidBrush brush = new(Color.Black);
        StringFormat format = new();
        format.FormatFlags = StringFormatFlags.DirectionVertical;
        O.TranslateTransform(AN.Width, AN.Height);
        O.RotateTransform(180f);
        O.DrawString(string.Concat(SIX.O(6105), NN.O, SIX.O(6120), NN.O.ToString()), new Font(SIX.O(2970), 7f), brush, 5f, 5f, format);
        O.DrawString(XL.AN(NN.Designation, 40, SIX.O(6133)), new Font(SIX.O(2970), 7f), brush, 15f, 5f, format);
        // The third column appears only when SymbolText is set.
        if (NN.SymbolText != null)
        {
            O.DrawString(XL.AN(NN.SymbolText, 40, SIX.O(6133)), new Font(SIX.O(2970), 7f), brush, 25f, 5f, format);
        }
    }

    /// <summary>
    /// The bounds are inclusive, so a point on a face of the volume counts as inside.
    /// </summary>
    public static bool O(LLX O, VolumeVisualization AN)
    {
        return (O.X >= AN.xd1) && (O.X <= AN.xd2) && (O.Y >= AN.yd1) && (O.Y <= AN.yd2) && (O.Z >= AN.zd1) && (O.Z <= AN.zd2);
    }

    /// <summary>
    /// This is the 2D version; only X and Y are tested.
    /// </summary>
    public static bool O(FLX O, AreaVisualization AN)
    {
        return (O.X >= AN.xd1) && (O.X <= AN.xd2) && (O.Y >= AN.yd1) && (O.Y <= AN.yd2);
    }

    /// <summary>
    /// Converts pixel to model X: divides by both scale factors, adds the origin xd1 and rounds to
    /// FN decimals. It inverts the AN(double, double, double, AreaVisualization) overload. Example:
    /// pixel 200, AN = 2, NN = 10, xd1 = 5 gives 200/2/10 + 5 = 15.
    /// </summary>
    public static double O(double O, double AN, double NN, AreaVisualization XN, int FN = 1)
    {
        return Math.Round((((O / AN) / NN) + XN.xd1), FN);
    }

    /// <summary>
    /// The volume version also shifts by zd1 - zd2, undoing the zd2 - zd1 offset that the int
    /// volume X converter adds before scaling.
    /// </summary>
    public static double O(double O, double AN, double NN, VolumeVisualization XN, int FN = 1)
    {
        return Math.Round(((((O / AN) / NN) - XN.zd2) + XN.zd1 + XN.xd1), FN);
    }

    /// <summary>
    /// Converts pixel to model Y with the axis flipped: (Height - pixel)/(AN*NN) + yd1. Example:
    /// Height 400, pixel 100, AN = 1, NN = 10, yd1 = 0 gives 30.
    /// </summary>
    public static double O(double O, double AN, double NN, AreaVisualization XN, PictureBox FN, int JN = 1)
    {
        return Math.Round((((((FN.Height / AN) - (O / AN))) / NN) + XN.yd1), JN);
    }

    /// <summary>
    /// Inverts the volume Y converter, with the same zd1 - zd2 shift as the X version.
    /// </summary>
    public static double O(double O, double AN, double NN, VolumeVisualization XN, PictureBox FN, int JN = 1)
    {
        return Math.Round(((((((FN.Height / AN) - (O / AN))) / NN) - XN.zd2) + XN.zd1 + XN.yd1), JN);
    }

    /// <summary>
    /// Uses the same formula as the overload above, under another name.
    /// </summary>
    public static double AN(double O, double AN, double NN, VolumeVisualization XN, PictureBox FN, int JN = 1)
    {
        return Math.Round(((((((FN.Height / AN) - (O / AN))) / NN) - XN.zd2) + XN.zd1 + XN.yd1), JN);
    }

    /// <summary>
    /// Converts model X to pixel, adding zd2 - zd1 to the coordinate before scaling and rounding to
    /// an integer.
    /// </summary>
    public static int O(double O, double AN, double NN, VolumeVisualization XN)
    {
        return (int) Math.Round((O + XN.zd2 - XN.zd1 - XN.xd1) * AN * NN, 0);
    }

    /// <summary>
    /// Converts 2D model X to pixel without rounding; it inverts the first pixel-to-model X
    /// converter.
    /// </summary>
    public static double AN(double O, double AN, double NN, AreaVisualization XN)
    {
        return ((O - XN.xd1) * AN * NN);
    }

    /// <summary>
    /// Converts volume model Y to pixel using the same z offset, measured up from the picture box's
    /// bottom edge.
    /// </summary>
    public static int O(double O, double AN, double NN, VolumeVisualization XN, PictureBox FN)
    {
        return (int) Math.Round(FN.Height - ((O + XN.zd2 - XN.zd1 - XN.yd1) * AN * NN), 0);
    }

    /// <summary>
    /// Converts 2D model Y to pixel without rounding; it inverts the 2D pixel-to-model Y converter.
    /// </summary>
    public static double O(double O, double AN, double NN, AreaVisualization XN, PictureBox FN)
    {
        return (FN.Height - ((O - XN.yd1) * AN * NN));
    }

    /// <summary>
    /// Projects model point (O, AN) at height NN. It rotates X,Y by -XN about (FN, JN), then maps
    /// them onto 30-degree axes around (co, cv) scaled by norm; EN - screenY flips the vertical.
    /// Example: rotated (1, 0) at height 0 with norm 10 gives screenX = co - 8.66 and screenY = cv
    /// - 5 before the flip.
    /// </summary>
    public static LLX O(double O, double AN, double NN, double XN, double FN, double JN, int EN, AxonometricParams CN)
    {
        Point3D rotated = XEX.O(O, AN, FN, JN, XN);
        double rotatedX = rotated.X;
        double rotatedY = rotated.Y;
        double screenX = CN.co - ((rotatedX - rotatedY) * CN.norm * Math.Cos(0.5235987755982988));
        double screenY = CN.cv - ((rotatedX + rotatedY + 2.0 * NN) * CN.norm * Math.Sin(0.5235987755982988));
        return new LLX(screenX, EN - screenY, 0.0);
    }

    /// <summary>
    /// Only X and Y are set and rotated; Z of the result keeps its default.
    /// </summary>
    public static Point3D O(double O, double AN, double NN, double XN, double FN)
    {
        Point3D point3D1 = new();
        point3D1.X = O;
        point3D1.Y = AN;
        return XEX.XN(point3D1, NN, XN, FN);
    }

    /// <summary>
    /// Rotates by -XN through polar form and returns the point relative to centre (AN, NN), without
    /// adding the centre back. Example: (1, 1) about (0, 0) with XN = π/2 gives r = √2 at angle
    /// -π/4, i.e. (1, -1).
    /// </summary>
    public static Point3D XN(Point3D O, double AN, double NN, double XN)
    {
        Point3D point3D1 = new();
        double angle = XEX.FN(O.X - AN, O.Y - NN);
        point3D1.X = Math.Sqrt(Math.Pow(O.X - AN, 2.0) + Math.Pow(O.Y - NN, 2.0)) * Math.Cos(angle - XN);
        point3D1.Y = Math.Sqrt(Math.Pow(O.X - AN, 2.0) + Math.Pow(O.Y - NN, 2.0)) * Math.Sin(angle - XN);
        return point3D1;
    }

    /// <summary>
    /// Inverts the axonometric projection for pixel (XN, FN) at height UN, with JN and EN scaling
    /// the pixel axes. It returns the distance from the rotation centre and writes alfa plus the
    /// polar angle to CN.
    /// </summary>
    public static double O(AxonometricParams O, PlotArea AN, VolumeVisualization NN, int XN, int FN, double JN, double EN, ref double CN, double UN)
    {
        // Subtracting 2*UN*norm*sin30, scaled by EN, cancels the height term so the solve below
        // treats the point as height zero. The int cast truncates to whole pixels.
        FN -= (int) (2.0 * UN * EN * O.norm * Math.Sin(0.5235987755982988));
        // With A = (x - co)/(norm cos30) = -(rx - ry) and B = (NN - y - cv)/(norm sin30) = -(rx +
        // ry), -(A + B)/2 gives rx and (A - B)/2 gives ry.
        double modelX = -((((XN / JN) - O.co) / (O.norm * Math.Cos(0.5235987755982988))) + ((AN.NN - (FN / EN) - O.cv) / (O.norm * Math.Sin(0.5235987755982988)))) / 2.0;
        double modelY = ((((XN / JN) - O.co) / (O.norm * Math.Cos(0.5235987755982988))) - ((AN.NN - (FN / EN) - O.cv) / (O.norm * Math.Sin(0.5235987755982988)))) / 2.0;
        CN = NN.alfa + XEX.FN(modelX, modelY);
        return Math.Sqrt(Math.Pow(modelX, 2.0) + Math.Pow(modelY, 2.0));
    }

    /// <summary>
    /// Returns the polar angle of (O, AN) between -π/2 and 3π/2. When |O| is below fu, it gives π/2
    /// for positive AN and 3π/2 otherwise, including AN = 0; negative O adds π. Example: (-1, -1)
    /// gives 5π/4, and (1, -1) gives -π/4.
    /// </summary>
    public static double FN(double O, double AN)
    {
        return Math.Abs(O) < fu ? 
            (AN > 0.0 ? 
                1.5707963267948966 : 
                4.71238898038469) : 
            (O > 0.0 ? 
                Math.Atan(AN / O) : 
                Math.PI + Math.Atan(AN / O));
    }

    /// <summary>
    /// Classifies cell (HN, MN) by its corners 00, 10, 01 and 11, which are offset by one in HN and
    /// MN. It returns the shared level; -1 when corners disagree or are rejected; -2 when no field
    /// is found or the values are all zero; and 0 after a logged exception. It writes corner fields
    /// to PN and corner values to VX, and raises AN.VtMax with its X,Y in QN.
    /// </summary>
    public static int O(TCX O, FD_AC_TSV AN, List<Complex> NN, SortedList<double, double> XN, List<Limits> FN, List<GPRItems> JN, Standard EN, AdmissibleVoltages CN, ColorCode UN, List<JLX> RN, List<URX> VN, double IN, ref double[] QN, double[,] BN, ref Complex[] PN, ref List<JLX> GN, ref List<JLX> ON, ref List<JLX> ZN, ref List<JLX> WN, double KN, int YN, int HN, int MN, int TN, int DN, int AX, double NX, bool XX, ref Complex FX, ref Complex JX, ref bool LX, ref bool EX, List<JLX> CX, List<JLX> UX, ref int RX, ref double[] VX, double IX)
    {
        try
        {
            Complex field00 = 0;
            Complex field10 = 0;
            Complex field01 = 0;
            Complex field11 = 0;
            GPRItems gprItem = null;
            int level10 = 0;
            int level01 = 0;
            int level11 = 0;
            double value00 = 0.0;
            double value10 = 0.0;
            double value01 = 0.0;
            double value11 = 0.0;
            bool compute00 = true;
            bool compute10 = true;
            bool compute01 = true;
            bool compute11 = true;
            // Half of this diagonal of O.VN and O.IN is passed to every corner field call.
            double diagonal = Math.Sqrt(Math.Pow(O.VN, 2.0) + Math.Pow(O.IN, 2.0));
            bool found00 = false;
            bool found10 = false;
            bool found01 = false;
            bool found11 = false;
            // border is the first row and column index; there the cached corners cannot be used.
            int border = (1 + YN);
            // In the precomputed case, BN supplies the four values directly; the fields stay zero,
            // and VtMax, VtMin and VX are left untouched.
            if ((!O.jw && !O.jx) || (O.jx && XX))
            {
                value00 = BN[HN, MN];
                value10 = BN[HN + 1, MN];
                value01 = BN[HN, MN + 1];
                value11 = BN[HN + 1, MN + 1];
            }
            else
            {
                if (O.jx && !XX)
                {
                    // Cache rule: corner 00 of cell (HN, MN) is corner 01 of the previous cell in
                    // the row, and corner 10 is its corner 11. FX/LX and JX/EX, set below,
                    // therefore carry them, so callers must step MN by one within each HN.
                    if (HN == border || MN == border)
                    {
                        field00 = XEX.O(AN.Xarray[HN, MN], AN.Yarray[HN, MN], AN.Zarray[HN, MN], NX, (diagonal / 2.0), NN, RN, ref found00, ref GN);
                    }
                    else
                    {
                        field00 = FX;
                        found00 = LX;
                        GN = CX;
                    }

                    // A corner with no field found keeps value 0 and is left out of the extremes.
                    if (!(found00))
                    {
                        compute00 = false;
                    }

                    if (HN == border || MN == border)
                    {
                        field10 = XEX.O(AN.Xarray[HN + 1, MN], AN.Yarray[HN + 1, MN], AN.Zarray[HN + 1, MN], NX, (diagonal / 2.0), NN, RN, ref found10, ref ON);
                    }
                    else
                    {
                        field10 = JX;
                        found10 = EX;
                        ON = UX;
                    }

                    if (!(found10))
                    {
                        compute10 = false;
                    }

                    field01 = XEX.O(AN.Xarray[HN, MN + 1], AN.Yarray[HN, MN + 1], AN.Zarray[HN, MN + 1], NX, (diagonal / 2.0), NN, RN, ref found01, ref ZN);
                    // Saved as the next cell's corner 00.
                    FX = field01;
                    LX = found01;
                    CX = ZN;

                    if (!(found01))
                    {
                        compute01 = false;
                    }

                    field11 = XEX.O(AN.Xarray[HN + 1, MN + 1], AN.Yarray[HN + 1, MN + 1], AN.Zarray[HN + 1, MN + 1], NX, (diagonal / 2.0), NN, RN, ref found11, ref WN);
                    JX = field11;
                    EX = found11;
                    UX = WN;

                    if (!(found11))
                    {
                        compute11 = false;
                    }
                }
                else if (O.jw)
                {
                    // Each corner's field is looked up from JN and KN. The four must all be equal;
                    // otherwise -1 returns before PN or VX are written.
                    XEX.O(ref field00, ref gprItem, AN.Xarray[HN, MN], AN.Yarray[HN, MN], AN.Zarray[HN, MN], JN, KN);
                    XEX.O(ref field10, ref gprItem, AN.Xarray[HN + 1, MN], AN.Yarray[HN + 1, MN], AN.Zarray[HN + 1, MN], JN, KN);
                    XEX.O(ref field01, ref gprItem, AN.Xarray[HN, MN + 1], AN.Yarray[HN, MN + 1], AN.Zarray[HN, MN + 1], JN, KN);
                    XEX.O(ref field11, ref gprItem, AN.Xarray[HN + 1, MN + 1], AN.Yarray[HN + 1, MN + 1], AN.Zarray[HN + 1, MN + 1], JN, KN);

                    if (field00 != field10 || (field00 != field01 || field00 != field11))
                    {
                        return -1;
                    }
                }

                if (compute00)
                {
                    // The value uses the magnitude of the field minus the FieldArray entry at the
                    // corner; a new maximum also stores that corner's X,Y in QN[0] and QN[1].
                    value00 = XEX.O(AN.IdZone, XN, (Complex) Complex.Abs(field00 - AN.FieldArray[HN, MN]), O.jy, EN, FN, VN, HN, MN);
                    if (value00 > AN.VtMax)
                    {
                        QN[0] = AN.Xarray[HN, MN];
                        QN[1] = AN.Yarray[HN, MN];
                        AN.VtMax = value00;
                    }

                    if (value00 < AN.VtMin)
                    {
                        AN.VtMin = value00;
                    }
                }

                if (compute10)
                {
                    value10 = XEX.O(AN.IdZone, XN, (Complex) Complex.Abs(field10 - AN.FieldArray[HN + 1, MN]), O.jy, EN, FN, VN, HN + 1, MN);
                    if (value10 > AN.VtMax)
                    {
                        QN[0] = AN.Xarray[HN + 1, MN];
                        QN[1] = AN.Yarray[HN + 1, MN];
                        AN.VtMax = value10;
                    }

                    if (value10 < AN.VtMin)
                    {
                        AN.VtMin = value10;
                    }
                }

                if (compute01)
                {
                    value01 = XEX.O(AN.IdZone, XN, (Complex) Complex.Abs(field01 - AN.FieldArray[HN, MN + 1]), O.jy, EN, FN, VN, HN, MN + 1);
                    if (value01 > AN.VtMax)
                    {
                        QN[0] = AN.Xarray[HN, MN + 1];
                        QN[1] = AN.Yarray[HN, MN + 1];
                        AN.VtMax = value01;
                    }

                    if (value01 < AN.VtMin)
                    {
                        AN.VtMin = value01;
                    }
                }

                if (compute11)
                {
                    value11 = XEX.O(AN.IdZone, XN, (Complex) Complex.Abs(field11 - AN.FieldArray[HN + 1, MN + 1]), O.jy, EN, FN, VN, HN + 1, MN + 1);
                    if (value11 > AN.VtMax)
                    {
                        QN[0] = AN.Xarray[HN + 1, MN + 1];
                        QN[1] = AN.Yarray[HN + 1, MN + 1];
                        AN.VtMax = value11;
                    }

                    if (value11 < AN.VtMin)
                    {
                        AN.VtMin = value11;
                    }
                }

                // The order 00, 01, 11, 10 walks the cell's perimeter.
                VX = new double[] { value00, value01, value11, value10 };
            }

            if (UN == ColorCode.IsRangeVisualization || UN == ColorCode.IsRangeVisualizationPositive)
            {
                // Levels are set only when HN < TN and MN < DN. Otherwise level10 to level11 stay
                // 0 and RX keeps its incoming value.
                if (HN < TN && MN < DN)
                {
                    // Values are shifted by IX, with IN as the step size and AX as the level
                    // count.
                    RX = XEX.O(value00 - IX, IN, AX, UN);
                    level10 = XEX.O(value10 - IX, IN, AX, UN);
                    level01 = XEX.O(value01 - IX, IN, AX, UN);
                    level11 = XEX.O(value11 - IX, IN, AX, UN);
                }
            }

            // Threshold mode gives 10 at or above CN.O and 8 below it.
            if (UN == ColorCode.IsFieldVisualizationThresholded)
            {
                RX = (value00 >= CN.O ? 10 : 8);
                level10 = (value10 >= CN.O ? 10 : 8);
                level01 = (value01 >= CN.O ? 10 : 8);
                level11 = (value11 >= CN.O ? 10 : 8);
            }

            PN[0] = field00;
            PN[1] = field10;
            PN[2] = field01;
            PN[3] = field11;

            if (O.jx && !XX)
            {
                if (!found00 && !found10 && !found01 && !found11)
                {
                    return -2;
                }

                // In field mode, a uniform level needs all four corners found and matching, and NX
                // above 33.3.
                if (RX == level01 && RX == level10 && RX == level11 && found00 && found10 && found01 && found11 && NX > 33.3)
                {
                    return RX;
                }

                return -1;
            }

            // Here jx implies XX. All-zero corners give -2, and a uniform level is accepted only
            // when jx is clear.
            if (value00 == 0.0 && value10 == 0.0 && value01 == 0.0 && value11 == 0.0 && O.jx)
            {
                return -2;
            }

            if (RX == level01 && RX == level10 && RX == level11 && RX > -1 && !O.jx)
            {
                return RX;
            }

            return -1;
        }
        catch (Exception ex)
        {
            // Any failure is logged, and the method then returns 0.
            VL.O(SIX.O(6136), ex, (XV) null);
        }

        return 0;
    }

    /// <summary>
    /// Classifies cell (JN, EN) of grid FN by the same level rules, but thresholded corners get 9
    /// or 8. The corners are read before the bounds test, so FN needs indexes JN+1 and EN+1 even
    /// for cells at or past CN or UN.
    /// </summary>
    public static int O(AdmissibleVoltages O, ColorCode AN, double NN, double XN, double[,] FN, int JN, int EN, int CN, int UN, int RN, ref int VN)
    {
        int level10 = -1;
        int level01 = -1;
        int level11 = -1;
        double value00 = FN[JN, EN];
        double value10 = FN[JN + 1, EN];
        double value01 = FN[JN, EN + 1];
        double value11 = FN[JN + 1, EN + 1];
        if (JN < CN && EN < UN)
        {
            if (AN == ColorCode.IsRangeVisualization || AN == ColorCode.IsRangeVisualizationPositive)
            {
                VN = XEX.O(value00 - XN, NN, RN, AN);
                level10 = XEX.O(value10 - XN, NN, RN, AN);
                level01 = XEX.O(value01 - XN, NN, RN, AN);
                level11 = XEX.O(value11 - XN, NN, RN, AN);
            }

            if (AN == ColorCode.IsFieldVisualizationThresholded)
            {
                VN = (value00 >= O.AN ? 9 : 8);
                level10 = (value10 >= O.AN ? 9 : 8);
                level01 = (value01 >= O.AN ? 9 : 8);
                level11 = (value11 >= O.AN ? 9 : 8);
            }
        }

        // Levels start at -1, so a cell outside the bounds, or with no matching mode, always
        // returns -1.
        if (VN == level01 && VN == level10 && VN == level11 && VN > -1)
        {
            return VN;
        }

        return -1;
    }

    /// <summary>
    /// Draws one legend row at height AN: a 30-pixel line from x = NN at AN + 12 in palette colour
    /// O, then label FN at (XN, AN). It then advances AN by 20. The pen and brush passed in keep
    /// the colours set here.
    /// </summary>
    public static void O(int O, ref int AN, int NN, int XN, string FN, Font JN, StringFormat EN, ChartSettings CN, Pen UN, SolidBrush RN, Graphics VN)
    {
        UN.Color = CN.AN[O];
        VN.DrawLine(UN, NN, AN + 12, NN + 30, AN + 12);
        RN.Color = CN.NN[5];
        VN.DrawString(FN, JN, RN, XN, AN, EN);
        AN += 20;
    }

    /// <summary>
    /// Maps a value to a palette index. The level is VL.AN(O / AN, 1.0) plus one, shifted so that
    /// level NN lands on topLevel (15 for positive range mode, 14 otherwise). Levels of 0 or less
    /// give 0, and results above 14 become 15.
    /// </summary>
    public static int O(double O, double AN, int NN, ColorCode XN)
    {
        int level = (int) VL.AN(O / AN, 1.0);
        ++level;
        int topLevel;
        if (XN == ColorCode.IsRangeVisualizationPositive)
        {
            topLevel = 15;
        }
        else
        {
            topLevel = 14;
        }

        if (level <= 0)
        {
            level = 0;
        }
        else
        {
            // Example: NN = 10 in non-positive mode maps level 10 to 14 and level 13 to 17, which
            // is clamped to 15. There is no lower clamp here, so NN = 20 and level 1 give -5.
            level = (topLevel - (NN - level));
        }

        if (level > 14)
        {
            level = 15;
        }

        return level;
    }
}
