using System;
using System.Numerics;

namespace A
{
    /// <summary>
    /// Matrices for the network calculations. The last argument is the first index the caller
    /// uses (1 for 1-based tables), so a table for rows 1..n gets n + 1 rows.
    /// </summary>
    public static class ZC
    {
        /// <summary>A zero matrix for rows and columns counted from firstIndex (1 unless given).</summary>
        public static T[,] AN<T>(int rows, int columns, int firstIndex = 1)
        {
            return new T[rows + firstIndex, columns + firstIndex];
        }

        /// <summary>A zero vector of n entries counted from firstIndex, held as one column (or one row when column is false).</summary>
        public static T[,] O<T>(int n, bool column, int firstIndex)
        {
            return column ? new T[n + firstIndex, 1 + firstIndex] : new T[1 + firstIndex, n + firstIndex];
        }

        /// <summary>A matrix with ones on the diagonal from firstIndex on and zeros elsewhere.</summary>
        public static T[,] NN<T>(int rows, int columns, int firstIndex)
        {
            T[,] result = AN<T>(rows, columns, firstIndex);
            T one = typeof(T) == typeof(Complex) ? (T)(object)Complex.One : (T)Convert.ChangeType(1, typeof(T));
            for (int i = firstIndex; i < Math.Min(rows, columns) + firstIndex; i++)
                result[i, i] = one;
            return result;
        }

        /// <summary>One column of a table, as an array over all its rows.</summary>
        public static double[] AN(double[,] table, int column)
        {
            double[] result = new double[table.GetLength(0)];
            for (int row = 0; row < result.Length; row++)
                result[row] = table[row, column];
            return result;
        }
    }
}
