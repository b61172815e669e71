using System.Drawing;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Draws a NETS cell's symbol with BEX's markers, for CEX, as the readable
        /// WorkBench.DrawSymbol does it (WorkBench is left out: its chart types are in no file).
        /// Marker size is zoom·size/5; known symbols draw at point[0], point[1] with the angle, any
        /// other falls back to marker C at the integer x, y without rotation. The twin's markers A, B
        /// and C are BEX's O, AN and NN: only these names carry the twin's extra overloads (A: plain,
        /// filled and style; B: plain and filled; C: plain and integer corner). D to I follow the
        /// same name order: XN, FN, JN, EN, CN, UN.
        /// </summary>
        public static void O(BEX painter, double[] point, Pen pen, Graphics g, int x, int y, int symbol, int variant, double size, double angle, double zoom, bool filled = false, int style = 1)
        {
            var markerSize = zoom * (size / 5d);
            switch (symbol)
            {
                case 5:
                    painter.JN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 8:
                    if (variant == 0)
                    {
                        painter.AN(point[0], point[1], pen, g, markerSize, angle, filled);
                        return;
                    }
                    painter.EN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 6:
                    painter.CN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 10:
                    painter.UN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 7:
                    painter.O(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 9:
                    painter.AN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 1:
                    painter.FN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 4:
                    if (variant == 0)
                    {
                        painter.O(point[0], point[1], pen, g, markerSize, angle, filled);
                        return;
                    }
                    painter.O(point[0], point[1], pen, g, markerSize, angle, style);
                    return;
                case 2:
                    painter.NN(point[0], point[1], pen, g, markerSize, angle);
                    return;
                case 3:
                    painter.XN(point[0], point[1], pen, g, markerSize, angle);
                    return;
            }
            painter.NN(x, y, pen, g, markerSize);
        }
    }
}
