using System;

namespace PRIROBEXLibrary.Classes.Matrix
{
    /// <summary>One node (row, column) of a compact matrix with its coordinates.</summary>
    [Serializable]
    public class CompactMatrixCoord
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public double[] Value { get; set; }

        public CompactMatrixCoord() { }

        public CompactMatrixCoord(int row, int column, double[] value)
        {
            Row = row;
            Column = column;
            Value = value;
        }
    }
}
