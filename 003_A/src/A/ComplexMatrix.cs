using System.Numerics;

namespace A
{
    /// <summary>
    /// Complex matrix with 1-based row and column indexes (this[row, col], get_O/set_O(row, col))
    /// and 0-based access to its stored elements (get_O/set_O(index), O elements in all).
    /// </summary>
    public class ComplexMatrix
    {
        private readonly Complex[] values;
        private readonly long columns;

        public ComplexMatrix(long rows, long columns)
        {
            this.columns = columns;
            this.values = new Complex[rows * columns];
        }

        /// <summary>Number of stored elements.</summary>
        public long O
        {
            get { return values.LongLength; }
        }

        public Complex this[long row, long column]
        {
            get { return values[(row - 1) * columns + column - 1]; }
            set { values[(row - 1) * columns + column - 1] = value; }
        }

        public Complex get_O(long row, long column)
        {
            return this[row, column];
        }

        public void set_O(long row, long column, Complex value)
        {
            this[row, column] = value;
        }

        public Complex get_O(long index)
        {
            return values[index];
        }

        public void set_O(long index, Complex value)
        {
            values[index] = value;
        }
    }
}
