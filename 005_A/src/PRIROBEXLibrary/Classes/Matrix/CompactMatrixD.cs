using System;

namespace PRIROBEXLibrary.Classes.Matrix
{
    /// <summary>One entry (row, column, real value) of a matrix kept in compact form.</summary>
    [Serializable]
    public class CompactMatrixD
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public double Value { get; set; }

        public CompactMatrixD() { }

        public CompactMatrixD(int row, int column, double value)
        {
            Row = row;
            Column = column;
            Value = value;
        }
    }
}
