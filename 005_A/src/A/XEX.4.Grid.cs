using System;

namespace A
{
    public static partial class XEX
    {
        // XEX.4's cell readers (the grid value at [row, column] "converted to screen values", XEX_001's
        // Cell projects the result as a point of the drawing) call these with two indices, the value,
        // a scale given twice and the grid's TCX. What they compute from them is shown nowhere (no
        // twin, no comment), so they are not supported.

        /// <summary>The x of a grid value (double grids); not supported, see above.</summary>
        public static double O(int row, int column, double value, double scaleX, double scaleY, TCX grid)
        {
            throw new NotSupportedException("XEX.O(int, int, double, double, double, TCX): the grid-to-drawing conversion is shown nowhere.");
        }

        /// <summary>The y of a grid value (double grids); not supported, see above.</summary>
        public static double NN(int row, int column, double value, double scaleX, double scaleY, TCX grid)
        {
            throw new NotSupportedException("XEX.NN(int, int, double, double, double, TCX): the grid-to-drawing conversion is shown nowhere.");
        }

        /// <summary>The x of a grid value (float grids); not supported, see above.</summary>
        public static float AN(int row, int column, float value, float scaleX, float scaleY, TCX grid)
        {
            throw new NotSupportedException("XEX.AN(int, int, float, float, float, TCX): the grid-to-drawing conversion is shown nowhere.");
        }

        /// <summary>The y of a grid value (float grids); not supported, see above.</summary>
        public static float XN(int row, int column, float value, float scaleX, float scaleY, TCX grid)
        {
            throw new NotSupportedException("XEX.XN(int, int, float, float, float, TCX): the grid-to-drawing conversion is shown nowhere.");
        }
    }
}
