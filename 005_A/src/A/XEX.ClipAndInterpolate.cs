/*
 * Helpers for line segments, rectangular bounds and a grid of complex samples, all working in a
 * shared cell convention: a cell at [row, col] has its column neighbour [row, col + 1] along x
 * (width spacing) and its row neighbour [row + 1, col] along y. The four-corner Complex O overload
 * does bilinear interpolation within one such cell, and both node-difference methods call it for
 * two opposite points around a grid node. Other members clip a 3D segment to XY bounds, split it
 * into equal pieces, test points against bounds, compute bilinear coefficients of magnitude or
 * distance surfaces, and scale bitmaps and rectangles.
 */
using System;
using System.Drawing;
using System.Numerics;
namespace A
{
public static partial class XEX
{
    #region Methods

    #region Public
    /// <summary>
    /// Clips the segment O to the X range [xd1, xd2] and Y range [yd1, yd2] of AN, moving an
    /// endpoint onto the crossed bound and interpolating its other two coordinates linearly; O is
    /// changed in place, returned, and fi is set to true when any endpoint moved. Each test sees
    /// the coordinates left by the earlier ones, so the order of the eight tests matters. The
    /// branch conditions put the two endpoints on opposite sides of the bound, so the slope
    /// denominators are never zero.
    /// </summary>
    public static JLX AN(JLX O, ValvoZa.Classes.Graphic.VolumeVisualization AN)
    {
        try
        {
            // Example: Start (0, 5), End (10, 15), xd1 = 4 gives Start.Y = (5 - 15) / (0 - 10) *
            // (4 - 10) + 15 = 9 and Start.X = 4.
            if(O.Start.X < AN.xd1 && O.End.X >= AN.xd1)
            {
                O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.X - O.End.X) * (AN.xd1 - O.End.X) + O.End.Y;
                O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.X - O.End.X) * (AN.xd1 - O.End.X) + O.End.Z;
                O.Start.X = AN.xd1;
                O.fi = true;
            }
            if(O.End.X < AN.xd1)
            {
                if(O.Start.X >= AN.xd1)
                {
                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.X - O.Start.X) * (AN.xd1 - O.Start.X) + O.Start.Y;
                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.X - O.Start.X) * (AN.xd1 - O.Start.X) + O.Start.Z;
                    O.End.X = AN.xd1;
                    O.fi = true;
                }
            }
            if(O.Start.Y < AN.yd1)
            {
                if(O.End.Y >= AN.yd1)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Y - O.End.Y) * (AN.yd1 - O.End.Y) + O.End.X;
                    O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.Y - O.End.Y) * (AN.yd1 - O.End.Y) + O.End.Z;
                    O.Start.Y = AN.yd1;
                    O.fi = true;
                }
            }
            if(O.End.Y < AN.yd1 && O.Start.Y >= AN.yd1)
            {
                O.End.X = (O.End.X - O.Start.X) / (O.End.Y - O.Start.Y) * (AN.yd1 - O.Start.Y) + O.Start.X;
                O.End.Z = (O.End.Z - O.Start.Z) / (O.End.Y - O.Start.Y) * (AN.yd1 - O.Start.Y) + O.Start.Z;
                O.End.Y = AN.yd1;
                O.fi = true;
            }
            if(O.Start.X >= AN.xd2 && O.End.X < AN.xd2)
            {
                O.Start.Y = (O.Start.Y - O.End.Y) / (O.Start.X - O.End.X) * (AN.xd2 - O.End.X) + O.End.Y;
                O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.X - O.End.X) * (AN.xd2 - O.End.X) + O.End.Z;
                O.Start.X = AN.xd2;
                O.fi = true;
            }
            if(O.End.X >= AN.xd2)
            {
                if(O.Start.X < AN.xd2)
                {
                    O.End.Y = (O.End.Y - O.Start.Y) / (O.End.X - O.Start.X) * (AN.xd2 - O.Start.X) + O.Start.Y;
                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.X - O.Start.X) * (AN.xd2 - O.Start.X) + O.Start.Z;
                    O.End.X = AN.xd2;
                    O.fi = true;
                }
            }
            if(O.Start.Y >= AN.yd2)
            {
                if(O.End.Y < AN.yd2)
                {
                    O.Start.X = (O.Start.X - O.End.X) / (O.Start.Y - O.End.Y) * (AN.yd2 - O.End.Y) + O.End.X;
                    O.Start.Z = (O.Start.Z - O.End.Z) / (O.Start.Y - O.End.Y) * (AN.yd2 - O.End.Y) + O.End.Z;
                    O.Start.Y = AN.yd2;
                    O.fi = true;
                }
            }
            if(O.End.Y >= AN.yd2)
            {
                if(O.Start.Y < AN.yd2)
                {
                    O.End.X = (O.End.X - O.Start.X) / (O.End.Y - O.Start.Y) * (AN.yd2 - O.Start.Y) + O.Start.X;
                    O.End.Z = (O.End.Z - O.Start.Z) / (O.End.Y - O.Start.Y) * (AN.yd2 - O.Start.Y) + O.Start.Z;
                    O.End.Y = AN.yd2;
                    O.fi = true;
                }
            }
            return O;
        }
        catch(Exception ex)
        {
            // On any exception the message is logged with a prefix and null is returned, so
            // callers must check for null.
            VL.NN(SIX.O(6296)+ex.Message);
            return null;
        }
    }
    /// <summary>
    /// Returns the largest magnitude difference between interpolated values at two points on
    /// opposite ends of a diameter of length 1 centred on grid node (XN, FN), checked at 16 angles
    /// from 0 to 15π/16. AN is the x (column) spacing and NN the y (row) spacing, and rows XN - 1
    /// to XN + 1 and columns FN - 1 to FN + 1 must exist.
    /// </summary>
    public static double O
    (
        Complex[,] O,
        double AN, double NN,
        int XN, int FN
    )
    {
        double step;
        int row1 = 0; int col1 = 0; int row2 = 0; int col2 = 0;
        double y, z;
        Complex value2;
        double x1 = 0, y1 = 0, x2 = 0, y2 = 0; z = 0;
        for(step = 0; step < 16; step++)
        {
            y = step * Math.PI / 16;
            // Below π/2 the first point lies in the cell whose origin is the node and the second
            // in the cell whose far corner is the node; from π/2 on, the column offsets swap.
            if(y >= 0 && y < Math.PI / 2)
            {row1 = XN; col1 = FN; row2 = XN - 1; col2 = FN - 1;}
            if(y >= Math.PI / 2 && y < Math.PI)
            {row1 = XN; col1 = FN - 1; row2 = XN - 1; col2 = FN;}
            if(y >= -Math.PI / 2 && y < Math.PI / 2)
            {
                // Local coordinates inside each chosen cell. For y = 0, the first point is (0.5,
                // 0) from the node cell's origin and the second is (AN - 0.5, NN) in cell (XN - 1,
                // FN - 1), both half a unit from the node.
                x1 = 0.5 * Math.Cos(y);
                x2 = AN - 0.5 * Math.Cos(y);
            }
            else
            {
                x1 = AN + 0.5 * Math.Cos(y);
                x2 = -0.5 * Math.Cos(y);
            }
            if(y >= 0 && y < Math.PI)
            {
                y1 = 0.5 * Math.Sin(y);
                y2 = NN - 0.5 * Math.Sin(y);
            }
            else
            {
                y1 = NN + 0.5 * Math.Sin(y);
                y2 = -0.5 * Math.Sin(y);
            }
            Complex value1 = XEX.O(O[row1, col1], O[row1, col1 + 1], O[row1 + 1, col1], O[row1 + 1, col1 + 1], AN, NN, x1, y1);
            value2 = XEX.O(O[row2, col2], O[row2, col2 + 1], O[row2 + 1, col2], O[row2 + 1, col2 + 1], AN, NN, x2, y2);
            y = Complex.Abs(value1 - value2);
            // Keeps the running maximum; z starts at 0, so the result is never negative.
            if(z <= y)
            {z = y;}
        }
        return z;
    }
    /// <summary>
    /// Same measure as the previous method, for spacing AN, which may be below 0.5, so a point half
    /// a unit away can fall two cells from the node. The local offsets use AN on both axes, and
    /// rows XN - 2 to XN + 2 and columns FN - 2 to FN + 2 must exist.
    /// </summary>
    public static double AN
    (
        Complex[,] O,
        double AN, double NN,
        int XN, int FN
    )
    {
        int step;
        double y, z;
        double spacing = AN;
        Complex value2;
        int row1 = 0, col1 = 0, row2 = 0, col2 = 0;
        double x1, y1, x2, y2;
        double limit;
        // limit is the angle at which the half-unit point crosses one spacing. Example: AN = 0.4
        // is at least 0.354, so limit = acos(0.8) ≈ 0.644 rad.
        if(spacing >= 0.5 / Math.Sqrt(2))
        {limit = Math.Acos(spacing / 0.5);}
        else{limit = Math.Asin(spacing / 0.5);}
        z = 0;
        for(step = 0; step < 16; step++)
        {
            y = step * Math.PI / 16;
            if(y >= 0 && y < limit)
            {
                row1 = XN; col1 = FN + 1;
                row2 = XN - 1; col2 = FN - 2;
            }
            if(y >= limit && y < Math.PI / 2 - limit)
            {
                if(spacing >= 0.5 / Math.Sqrt(2))
                {
                	row1 = XN; col1 = FN; row2 = XN - 1; col2 = FN - 1;
                }
                else
                {
                	row1 = XN + 1; col1 = FN + 1; row2 = XN - 2; col2 = FN - 2;
                }
            }
            if(y >= Math.PI / 2 - limit && y < Math.PI / 2)
            {row1 = XN + 1; col1 = FN; row2 = XN - 2; col2 = FN - 1;}
            if(y >= Math.PI / 2 && y < Math.PI / 2 + limit)
            {row1 = XN + 1; col1 = FN - 1; row2 = XN - 2; col2 = FN;}
            if(y >= Math.PI / 2 + limit && y < Math.PI - limit)
            {
                if(spacing >= 0.5 / Math.Sqrt(2))
                {
                	row1 = XN; col1 = FN - 1; row2 = XN - 1; col2 = FN;
                }
                else
                {
                	row1 = XN + 1; col1 = FN - 2; row2 = XN - 2; col2 = FN + 1;
                }
            }
            if(y >= Math.PI - limit && y < Math.PI)
            {
            	row1 = XN; col1 = FN - 2; row2 = XN - 1; col2 = FN + 1;
            }
            if(y >= -Math.PI / 2 && y < Math.PI / 2)
            {
                // Example with AN = 0.4 and y = π/16: x1 = 0.490 - 0.4 = 0.090 and y1 = 0.098 in
                // column FN + 1, while x2 = 0.8 - 0.490 = 0.310 and y2 = 0.4 - 0.098 = 0.302 in
                // cell (XN - 1, FN - 2).
                x1 = 0.5 * Math.Cos(y) - (col1 - FN) * spacing;
                x2 = (FN - col2) * spacing - 0.5 * Math.Cos(y);
            }
            else
            {
            	x1 = (FN - col1) * spacing + 0.5 * Math.Cos(y);
            	x2 = -0.5 * Math.Cos(y) + (FN - col2) * spacing;
            }
            if(y >= 0 && y < Math.PI)
            {
            	y1 = 0.5 * Math.Sin(y) - (row1 - XN) * spacing;
            	y2 = (XN - row2) * spacing - 0.5 * Math.Sin(y);
            }
            else
            {
            	y1 = (XN - row1) * spacing + 0.5 * Math.Sin(y);
            	y2 = -0.5 * Math.Sin(y) + (row2 - XN) * spacing;
            }
            Complex value1 = XEX.O(O[row1, col1], O[row1, col1 + 1], O[row1 + 1, col1], O[row1 + 1, col1 + 1], AN, NN, x1, y1);
            value2 = XEX.O(O[row2, col2], O[row2, col2 + 1], O[row2 + 1, col2], O[row2 + 1, col2 + 1], AN, NN, x2, y2);
            y = Complex.Abs(value1 - value2);
            if(z <= y)
            {z = y;}
        }
        return z;
    }
    /// <summary>
    /// Splits segment IN into RN equal pieces and returns the centre (O, AN, NN), start (XN, FN,
    /// JN) and end (EN, CN, UN) of piece VN, counted from 1. Example: X from 0 to 10 with RN = 5
    /// and VN = 1 gives centre 1, start 0 and end 2. With RN = 0 the double division yields
    /// infinities or NaN instead of throwing.
    /// </summary>
    public static void O(ref double O, ref double AN, ref double NN, ref double XN, ref double FN, ref double JN, ref double EN, ref double CN, ref double UN, int RN, int VN, JLX IN)
    {
        O = IN.Start.X + (IN.End.X - IN.Start.X) / RN * (VN - 0.5);
        AN = IN.Start.Y + (IN.End.Y - IN.Start.Y) / RN * (VN - 0.5);
        NN = IN.Start.Z + (IN.End.Z - IN.Start.Z) / RN * (VN - 0.5);
        XN = O - (IN.End.X - IN.Start.X) / (2 * RN);
        FN = AN - (IN.End.Y - IN.Start.Y) / (2 * RN);
        JN = NN - (IN.End.Z - IN.Start.Z) / (2 * RN);
        EN = O + (IN.End.X - IN.Start.X) / (2 * RN);
        CN = AN + (IN.End.Y - IN.Start.Y) / (2 * RN);
        UN = NN + (IN.End.Z - IN.Start.Z) / (2 * RN);
    }
    /// <summary>
    /// Returns false only when the 2x2 block from [AN, NN] to [AN + 1, NN + 1] holds one value in
    /// all four entries; both next indices must exist.
    /// </summary>
    public static bool O(int[,] O, int AN, int NN)
    {
        if(O[AN, NN] == O[AN + 1, NN] && O[AN, NN] == O[AN, NN + 1] && O[AN, NN] == O[AN + 1, NN + 1]){return false;}
        return true;
    }
    public static int XN(int O, double AN, double NN)
    {
        // Math.Round rounds halves to even: O = 5, AN = 1, NN = 2 gives 2.5, which becomes 2.
        return (int) (Math.Round(O * AN / NN));
    }
    /// <summary>
    /// Returns a resized copy whose size is scaled by AN and truncated: 100x50 at 0.75 becomes
    /// 75x37.
    /// </summary>
    public static Bitmap RN(Bitmap O, double AN)
    {
        Size ay = new Size((int)(O.Width * AN), (int)(O.Height * AN));
        return new Bitmap(O, ay);
    }
    /// <summary>
    /// Scales only the size, truncating the same way; the location stays unchanged.
    /// </summary>
    public static Rectangle VN(Rectangle O, double AN)
    {
        Size ay = new Size((int)(O.Width * AN), (int)(O.Height * AN));
        return new Rectangle(O.Location, ay);
    }
    /// <summary>
    /// Bilinear interpolation in one cell with corners O at (0, 0), AN at (FN, 0), NN at (0, JN)
    /// and XN at (FN, JN), evaluated at (EN, CN). At (FN, JN) the terms add up to exactly XN, so
    /// each corner is reproduced.
    /// </summary>
    public static Complex O
    (
        Complex O, Complex AN, Complex NN,
        Complex XN, double FN, double JN,
        double EN, double CN
    )
    {
        Complex origin = O;
        Complex slopeX = (AN - O) / FN;
        Complex slopeY = (NN - O) / JN;
        Complex twist = (O + XN - NN - AN) / (FN * JN);
        return origin + slopeX * EN + slopeY * CN + twist * EN * CN;
    }
    /// <summary>
    /// Computes per-unit scale factors: XN is the integer span |RN - VN| divided by the X distance
    /// from index IN to index O at step JN, and FN is |CN - UN| divided by the Y distance between
    /// indices AN and NN at step EN. When the remainder test fails, one extra step is added to the
    /// divisor.
    /// </summary>
    public static void O(int O, int AN, int NN, ref double XN, ref double FN, double JN, double EN, int CN, int UN, int RN, int VN, int IN=0)
    {
        double startX = O * JN;
        double offsetX = IN * JN;
        double startY = AN * EN;
        double endY = NN * EN;
        // Example: O = 10, IN = 0 and JN = 0.5 give a distance of 5; 10 * 5 / 0.5 = 100 has
        // remainder 0, so XN = |RN - VN| / 5, which is 80 for a span of 400.
        if(Math.Truncate(Math.IEEERemainder(10 * (startX - offsetX) / JN, 10)) == 0)
        {XN = Math.Abs(RN - VN) / (startX - offsetX);}
        else{XN = Math.Abs(RN - VN) / (JN * ((startX - offsetX) / JN + 1));}
        if(Math.Round(Math.IEEERemainder(10 * Math.Abs(startY - endY) / EN, 10), 0) == 0)
        {FN = Math.Abs(CN - UN) / Math.Abs(startY - endY);}
        else{FN = Math.Abs(CN - UN) / (EN * (Math.Abs(startY - endY) / EN + 1));}
    }
    /// <summary>
    /// Bounds test with margin EN. Without VN it is true when point (CN, UN) lies outside [O - EN,
    /// XN + EN] by [AN - EN, FN + EN]. With VN it is true when both points (CN, UN, RN) and (IN,
    /// QN, BN) lie past the same face of the expanded box O..XN, AN..FN, NN..JN.
    /// </summary>
    public static bool IN
    (
        double O, double AN, double NN,
        double XN, double FN, double JN,
        double EN, double CN, double UN,
        double RN, bool VN=false, double IN=0, double QN=0, double BN=0
    )
    {
        try
        {
            bool result = false;
            // && binds tighter than ||, so each pair of comparisons tests one face for both
            // points.
            if(VN)
            {result = CN <= O - EN && IN <= O - EN || CN >= XN + EN && IN >= XN + EN || UN <= AN - EN && QN <= AN - EN || UN >= FN + EN && QN >= FN + EN || RN <= NN - EN && BN <= NN - EN || RN > JN + EN && BN > JN + EN;}
            else
            {result = CN < O - EN || CN > XN + EN || UN < AN - EN || UN > FN + EN;}
            return result;
        }
        catch(Exception ex)
        {
            VL.NN(SIX.O(5854)+ex.Message);
            return false;
        }
    }
    /// <summary>
    /// Bilinear coefficients of the distance from AN to the four samples of cell [FN, JN]: EN is
    /// the base value, CN the slope along the row index over NN, UN the slope along the column
    /// index over XN, and RN the cross term over NN * XN.
    /// </summary>
    public static void O
    (
        Complex[,] O, Complex AN,
        double NN, double XN,
        int FN, int JN,
        ref double EN, ref double CN,
        ref double UN, ref double RN
    )
    {
        EN = Complex.Abs(AN - O[FN, JN]);
        CN = (Complex.Abs(AN - O[FN + 1, JN]) - Complex.Abs(AN - O[FN, JN])) / NN;
        UN = (Complex.Abs(AN - O[FN, JN + 1]) - Complex.Abs(AN - O[FN, JN])) / XN;
        RN = (Complex.Abs(AN - O[FN, JN]) + Complex.Abs(AN - O[FN + 1, JN + 1]) - Complex.Abs(AN - O[FN + 1, JN]) - Complex.Abs(AN - O[FN, JN + 1])) / (NN * XN);
    }
    /// <summary>
    /// Same four coefficients for the magnitudes of given corners, laid out as in the bilinear
    /// evaluator: AN at distance FN, NN at distance JN and XN diagonal.
    /// </summary>
    public static void AN
    (
        Complex O, Complex AN,
        Complex NN, Complex XN,
        double FN, double JN,
        ref double EN, ref double CN,
        ref double UN, ref double RN
    )
    {
        EN = O.Magnitude;
        CN = (AN.Magnitude - O.Magnitude) / FN;
        UN = (NN.Magnitude - O.Magnitude) / JN;
        RN = (O.Magnitude + XN.Magnitude - AN.Magnitude - NN.Magnitude) / (FN * JN);
    }
    /// <summary>
    /// Magnitude coefficients for cell [XN, FN], with EN along the first index over AN and CN along
    /// the second over NN; RN = true reads the array transposed as [FN, XN].
    /// </summary>
    public static void O
    (
        Complex[,] O, double AN, double NN,
        int XN, int FN, ref double JN, ref double EN,
        ref double CN, ref double UN,
        bool RN=false
    )
    {
        if(!RN)
        {
            JN = O[XN, FN].Magnitude;
            EN = (O[XN + 1, FN].Magnitude - O[XN, FN].Magnitude) / AN;
            CN = (O[XN, FN + 1].Magnitude - O[XN, FN].Magnitude) / NN;
            UN = (O[XN, FN].Magnitude + O[XN + 1, FN + 1].Magnitude - O[XN + 1, FN].Magnitude - O[XN, FN + 1].Magnitude) / (AN * NN);
        }
        else
        {
            JN = O[FN, XN].Magnitude;
            EN = (O[FN + 1, XN].Magnitude - O[FN, XN].Magnitude) / AN;
            CN = (O[FN, XN + 1].Magnitude - O[FN, XN].Magnitude) / NN;
            UN = (O[FN, XN].Magnitude + O[FN + 1, XN + 1].Magnitude - O[FN + 1, XN].Magnitude - O[FN, XN + 1].Magnitude) / (AN * NN);
        }
    }
    #endregion

    #endregion
}
}
