using System;
using System.Numerics;

namespace PRIROBEXLibrary.Classes.Matrix
{
    /// <summary>One entry (row, column, complex value) of a matrix kept in compact form.</summary>
    [Serializable]
    public class CompactMatrix
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public Complex Value { get; set; }

        public CompactMatrix() { }

        public CompactMatrix(int row, int column, Complex value)
        {
            Row = row;
            Column = column;
            Value = value;
        }
    }
}
