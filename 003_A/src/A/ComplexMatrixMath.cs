using System;
using System.Numerics;

namespace A
{
    /// <summary>
    /// Complex matrix products, inverses and the solver of the network calculations (PTN, BVN.CableMatrix,
    /// MainWindow.PortDistribution, CoronaForm.CoronaAndHandlers, PIN, EYN/FYN/FHN). As in ZC, the last argument firstIndex is the first index
    /// the caller uses (1 for the 1-based tables, 0 in CoronaForm.CoronaAndHandlers and PTN's symmetrical components);
    /// rows and columns below it are left alone.
    /// </summary>
    public static class ComplexMatrixMath
    {
        /// <summary>
        /// The product left·right (PTN: "forward times inverse/3 is the identity", "the order
        /// matters"; BVN.CableMatrix: "the transfer matrix is inv(left)·right"), sized by left's rows and
        /// right's columns.
        /// </summary>
        public static Complex[,] AN(Complex[,] left, Complex[,] right, int firstIndex)
        {
            return XN(left, right, new Complex[left.GetLength(0), right.GetLength(1)], firstIndex);
        }

        /// <summary>
        /// The product left·right written into result, which is returned (PIN's MultiplyMatrices
        /// hands in a zero matrix sized for the product).
        /// </summary>
        public static Complex[,] XN(Complex[,] left, Complex[,] right, Complex[,] result, int firstIndex)
        {
            int rows = left.GetLength(0);
            int columns = right.GetLength(1);
            int inner = Math.Min(left.GetLength(1), right.GetLength(0));
            for (int i = firstIndex; i < rows; i++)
            {
                for (int j = firstIndex; j < columns; j++)
                {
                    Complex sum = Complex.Zero;
                    for (int k = firstIndex; k < inner; k++)
                    {
                        sum += left[i, k] * right[k, j];
                    }
                    result[i, j] = sum;
                }
            }
            return result;
        }

        /// <summary>
        /// The inverse of a square matrix (CoronaForm.CoronaAndHandlers turns the potential coefficients Zx into the
        /// matrix that gives the phase charges from the phase voltages q), or null when it is
        /// singular.
        /// </summary>
        public static Complex[,] AN(Complex[,] matrix, int firstIndex)
        {
            Complex determinant;
            return Invert(matrix, firstIndex, out determinant);
        }

        /// <summary>
        /// The inverse of a square matrix indexed from 1, as every caller builds it (ZC.AN(n, n,
        /// 1)); null when the matrix is singular (BVN.CableMatrix: "a null inverse signals a singular
        /// impedance matrix"). determinant receives the modulus of its determinant (0 when singular).
        /// </summary>
        public static Complex[,] O(Complex[,] matrix, ref double determinant)
        {
            Complex value;
            Complex[,] inverse = Invert(matrix, 1, out value);
            determinant = value.Magnitude;
            return inverse;
        }

        /// <summary>
        /// Solves the sparse system MSL·x = rhs of PTN (its XN(out string)). Rows and columns are
        /// counted from 1 and row r goes with rhs[r - 1], as PTN's row insertion keeps them
        /// (rows after position move down while rhs gets zeros at index position); entries at the
        /// same place add up, as PTN's duplicate merge sums them. Returns x with x[c - 1] for
        /// column c, or null when the system is singular.
        /// </summary>
        public static Complex[] O(SparseMatrix matrix, Complex[] rhs, ref string error)
        {
            int n = rhs.Length;
            Complex[,] dense = new Complex[n + 1, n + 1];
            Complex[] b = new Complex[n + 1];
            for (int k = 0; k < matrix.iNonZeros; k++)
            {
                dense[matrix.Row[k], matrix.Column[k]] += matrix.Value[k];
            }
            for (int r = 1; r <= n; r++)
            {
                b[r] = rhs[r - 1];
            }
            for (int column = 1; column <= n; column++)
            {
                int pivot = Pivot(dense, column, n);
                if (dense[pivot, column] == Complex.Zero)
                {
                    return null;
                }
                SwapRows(dense, pivot, column);
                Complex swapped = b[pivot];
                b[pivot] = b[column];
                b[column] = swapped;
                for (int r = column + 1; r <= n; r++)
                {
                    Complex factor = dense[r, column] / dense[column, column];
                    if (factor == Complex.Zero)
                    {
                        continue;
                    }
                    for (int c = column; c <= n; c++)
                    {
                        dense[r, c] -= factor * dense[column, c];
                    }
                    b[r] -= factor * b[column];
                }
            }
            Complex[] solution = new Complex[n];
            for (int r = n; r >= 1; r--)
            {
                Complex sum = b[r];
                for (int c = r + 1; c <= n; c++)
                {
                    sum -= dense[r, c] * solution[c - 1];
                }
                solution[r - 1] = sum / dense[r, r];
            }
            return solution;
        }

        /// <summary>Gauss-Jordan elimination with partial pivoting over rows and columns firstIndex..n.</summary>
        private static Complex[,] Invert(Complex[,] matrix, int firstIndex, out Complex determinant)
        {
            int size = matrix.GetLength(0);
            int last = size - 1;
            Complex[,] work = (Complex[,])matrix.Clone();
            Complex[,] inverse = new Complex[size, size];
            for (int i = firstIndex; i < size; i++)
            {
                inverse[i, i] = Complex.One;
            }
            determinant = Complex.One;
            for (int column = firstIndex; column < size; column++)
            {
                int pivot = Pivot(work, column, last);
                if (work[pivot, column] == Complex.Zero)
                {
                    determinant = Complex.Zero;
                    return null;
                }
                if (pivot != column)
                {
                    SwapRows(work, pivot, column);
                    SwapRows(inverse, pivot, column);
                    determinant = -determinant;
                }
                Complex diagonal = work[column, column];
                determinant *= diagonal;
                for (int c = firstIndex; c < size; c++)
                {
                    work[column, c] /= diagonal;
                    inverse[column, c] /= diagonal;
                }
                for (int r = firstIndex; r < size; r++)
                {
                    Complex factor = work[r, column];
                    if (r == column || factor == Complex.Zero)
                    {
                        continue;
                    }
                    for (int c = firstIndex; c < size; c++)
                    {
                        work[r, c] -= factor * work[column, c];
                        inverse[r, c] -= factor * inverse[column, c];
                    }
                }
            }
            return inverse;
        }

        /// <summary>The row from column..last whose entry in column has the largest modulus.</summary>
        private static int Pivot(Complex[,] matrix, int column, int last)
        {
            int pivot = column;
            for (int r = column + 1; r <= last; r++)
            {
                if (matrix[r, column].Magnitude > matrix[pivot, column].Magnitude)
                {
                    pivot = r;
                }
            }
            return pivot;
        }

        private static void SwapRows(Complex[,] matrix, int first, int second)
        {
            if (first == second)
            {
                return;
            }
            for (int c = 0; c < matrix.GetLength(1); c++)
            {
                Complex value = matrix[first, c];
                matrix[first, c] = matrix[second, c];
                matrix[second, c] = value;
            }
        }

        /// <summary>
        /// The norm of a span matrix (PTN splits a line so that the norm's powers fall below the
        /// relative error, and takes it on a copy, so it may change the matrix). Which norm is not
        /// shown.
        /// </summary>
        public static double O(Complex[,] matrix)
        {
            throw new NotSupportedException("ComplexMatrixMath.O(Complex[,]): which matrix norm PTN's line split takes is in no file.");
        }
    }
}
