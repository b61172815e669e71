using System;
using System.Numerics;

namespace A
{
    /// <summary>Sparse matrix in coordinate form: entry k is Value[k] at (Row[k], Column[k]); iNonZeros entries are in use.</summary>
    public class SparseMatrix
    {
        /// <summary>Room for capacity entries (the arrays grow when more are added); order is the matrix order, 0 when it grows with the entries.</summary>
        public SparseMatrix(int capacity, int order)
        {
            Row = new int[capacity];
            Column = new int[capacity];
            Value = new Complex[capacity];
            Order = order;
        }

        public int[] Row;
        public int[] Column;
        public Complex[] Value;
        public int iNonZeros;
        public int Order;

        /// <summary>Adds the entry value at (row, column).</summary>
        public void O(int row, int column, Complex value)
        {
            if (iNonZeros == Row.Length)
            {
                int size = Math.Max(1, Row.Length * 2);
                Array.Resize(ref Row, size);
                Array.Resize(ref Column, size);
                Array.Resize(ref Value, size);
            }
            Row[iNonZeros] = row;
            Column[iNonZeros] = column;
            Value[iNonZeros] = value;
            iNonZeros++;
        }
    }
}
