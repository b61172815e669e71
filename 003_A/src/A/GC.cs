using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using PRIROBEXLibrary.Classes.Matrix;

namespace A
{
    /// <summary>
    /// Complex matrix sums, scaling, transposes and powers of the network calculations (PTN,
    /// BVN.CableMatrix, MainWindow.PortDistribution, CoronaForm.CoronaAndHandlers, EYN/FYN/FHN). firstIndex is the first index the caller uses, as in ZC.
    /// In namespace A this name hides System.GC, so the three calls the files make under it
    /// (CalculationManager, PIN, MainWindow.Windows, MainWindow.SaveAndRun, 004's VLData) are handed on to System.GC.
    /// </summary>
    public static class GC
    {
        /// <summary>
        /// The sum left + right. BVN.CableMatrix: the inverse admittance "is in series with the potential
        /// matrix ..., and the sum is inverted again"; PTN: "adds the connection matrix", "adds
        /// the stabilisation matrix"; CoronaForm.CoronaAndHandlers adds two levels in dB.
        /// </summary>
        public static Complex[,] XN(Complex[,] left, Complex[,] right, int firstIndex)
        {
            return Add(left, right, firstIndex);
        }

        /// <summary>
        /// The sum left + right: EYN/FYN/FHN fold the products Y(in,in)·M(in,x) and
        /// Y(in,out)·M(out,x) into one (JYN: "lYinin goes with Mvvinin and Mvvinout, and lYinout
        /// goes with Mvvoutin and Mvvoutout"), the block product of Y and M.
        /// </summary>
        public static Complex[,] NN(Complex[,] left, Complex[,] right, int firstIndex)
        {
            return Add(left, right, firstIndex);
        }

        /// <summary>
        /// The transpose (PTN: "the inverse of the transpose equals the transpose of the inverse";
        /// CoronaForm.CoronaAndHandlers's modal vectors C, applied as Cᵀ·P).
        /// </summary>
        public static Complex[,] NN(Complex[,] matrix, int firstIndex)
        {
            Complex[,] result = new Complex[matrix.GetLength(1), matrix.GetLength(0)];
            for (int i = firstIndex; i < matrix.GetLength(0); i++)
            {
                for (int j = firstIndex; j < matrix.GetLength(1); j++)
                {
                    result[j, i] = matrix[i, j];
                }
            }
            return result;
        }

        /// <summary>
        /// The matrix times factor (BVN.CableMatrix: "half the shunt admittance" is AN(admittance, 0.5, 1),
        /// and Span/L undoes the L/Span scaling).
        /// </summary>
        public static Complex[,] AN(Complex[,] matrix, double factor, int firstIndex)
        {
            Complex[,] result = new Complex[matrix.GetLength(0), matrix.GetLength(1)];
            for (int i = firstIndex; i < matrix.GetLength(0); i++)
            {
                for (int j = firstIndex; j < matrix.GetLength(1); j++)
                {
                    result[i, j] = matrix[i, j] * factor;
                }
            }
            return result;
        }

        /// <summary>
        /// The leading rows × columns block (PTN "trims the result to 8x8"), sized as ZC sizes a
        /// matrix for firstIndex.
        /// </summary>
        public static Complex[,] EN(Complex[,] matrix, int rows, int columns, int firstIndex)
        {
            Complex[,] result = new Complex[rows + firstIndex, columns + firstIndex];
            for (int i = firstIndex; i < Math.Min(rows + firstIndex, matrix.GetLength(0)); i++)
            {
                for (int j = firstIndex; j < Math.Min(columns + firstIndex, matrix.GetLength(1)); j++)
                {
                    result[i, j] = matrix[i, j];
                }
            }
            return result;
        }

        /// <summary>
        /// The square matrix raised to power (MainWindow.PortDistribution: "inner points raise the span matrix to span - 1",
        /// called with power 1 or more). Rows and columns the caller leaves unused are zero and
        /// stay so.
        /// </summary>
        public static Complex[,] JN(Complex[,] matrix, int power)
        {
            Complex[,] result = (Complex[,])matrix.Clone();
            for (int step = 1; step < power; step++)
            {
                result = ComplexMatrixMath.AN(result, matrix, 0);
            }
            return result;
        }

        /// <summary>
        /// The product of a matrix kept as a compact list of entries with a full matrix (EYN/FYN:
        /// "all eight products"). The product has as many rows as the compact matrix, sized by its
        /// largest row index plus one as GridUtils.O(List&lt;CompactMatrix&gt;) sizes one.
        /// </summary>
        public static Complex[,] O(List<CompactMatrix> left, Complex[,] right)
        {
            int rows = left.Count == 0 ? 0 : left.Max(entry => entry.Row) + 1;
            Complex[,] result = new Complex[rows, right.GetLength(1)];
            foreach (CompactMatrix entry in left)
            {
                for (int j = 0; j < right.GetLength(1); j++)
                {
                    result[entry.Row, j] += entry.Value * right[entry.Column, j];
                }
            }
            return result;
        }

        /// <summary>
        /// The sum left + right. EYN/FYN/FHN build N2 from Yout·Ves, p8·Je and Je as they build D
        /// from Yout·Wv, p8·dv and dv, which NN adds (and N1 from Yin·Ves and p4·Je as B from
        /// Yin·Wv and p4·dv); FHN: "the source-driven term is added only when there are source
        /// conductors".
        /// </summary>
        public static Complex[,] O(Complex[,] left, Complex[,] right)
        {
            return Add(left, right, 0);
        }

        /// <summary>
        /// The product of a compact matrix with a full one, as O(left, right) (JYN: lYin "goes
        /// with" Wv and Ves, lYein with Ee). Every caller passes no worker, so no progress is
        /// reported, and the flag false; what the flag set changes is not shown, so that form is
        /// not supported.
        /// </summary>
        public static Complex[,] AN(List<CompactMatrix> left, Complex[,] right, string progressText, BackgroundWorker worker, bool flag)
        {
            if (flag)
            {
                throw new NotSupportedException();
            }
            return O(left, right);
        }

        /// <summary>
        /// The product left·right of two full matrices (JYN: Mvs and Is, used together only when
        /// there are sources). Every caller passes the flag false; what the flag set changes is
        /// not shown, so that form is not supported.
        /// </summary>
        public static Complex[,] AN(Complex[,] left, Complex[,] right, bool flag)
        {
            if (flag)
            {
                throw new NotSupportedException();
            }
            return ComplexMatrixMath.AN(left, right, 0);
        }

        /// <summary>System.GC.GetTotalMemory, under the name the files call it by.</summary>
        public static long GetTotalMemory(bool forceFullCollection)
        {
            return System.GC.GetTotalMemory(forceFullCollection);
        }

        /// <summary>System.GC.Collect, under the name the files call it by.</summary>
        public static void Collect()
        {
            System.GC.Collect();
        }

        /// <summary>System.GC.WaitForPendingFinalizers, under the name the files call it by.</summary>
        public static void WaitForPendingFinalizers()
        {
            System.GC.WaitForPendingFinalizers();
        }

        private static Complex[,] Add(Complex[,] left, Complex[,] right, int firstIndex)
        {
            Complex[,] result = new Complex[left.GetLength(0), left.GetLength(1)];
            for (int i = firstIndex; i < left.GetLength(0); i++)
            {
                for (int j = firstIndex; j < left.GetLength(1); j++)
                {
                    result[i, j] = left[i, j] + right[i, j];
                }
            }
            return result;
        }

        /// <summary>
        /// CoronaForm.CoronaAndHandlers's step between the conductors' charges (potential coefficients times the phase
        /// charges) and their scaling to surface gradients; its operation is not shown (the models
        /// after it read the result both as a complex value and by its magnitude).
        /// </summary>
        public static Complex[,] O(Complex[,] matrix, int firstIndex)
        {
            throw new NotSupportedException("GC.O(Complex[,], int): CoronaForm.CoronaAndHandlers's step from the charges to the gradients is in no file.");
        }
        /// <summary>
        /// The one-matrix step after EYN/FYN/FHN sum their block products into A and C (scaling by
        /// -1 is AN(m, -1d, 1)); which operation it is is not shown.
        /// </summary>
        public static Complex[,] AN(Complex[,] matrix, int firstIndex)
        {
            throw new NotSupportedException("GC.AN(Complex[,], int): the step after the block sum (EYN/FYN/FHN's A and C) is in no file.");
        }

        /// <summary>
        /// The compact × full product into result, as O(left, right) (FHN's four products, each on
        /// its own thread). Every caller passes the flag true; what it changes is not shown, as for
        /// AN(list, right, text, worker, flag).
        /// </summary>
        public static void O(List<CompactMatrix> left, Complex[,] right, ref Complex[,] result, BackgroundWorker worker, bool flag)
        {
            if (flag)
            {
                throw new NotSupportedException("GC.O(list, matrix, ref result, worker, true): what the flag changes in the product is in no file.");
            }
            result = O(left, right);
        }
    }
}
