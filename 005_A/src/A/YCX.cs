using System;
using System.Collections.Generic;
using System.Numerics;
using PRIROBEXLibrary.Classes.Matrix;

namespace A
{
    /// <summary>
    /// Result grid of an AC post-processing pass: the field per node as a compact list and as a
    /// rows-by-columns array, with the node coordinates in both forms.
    /// </summary>
    [Serializable]
    public class YCX
    {
        public List<CompactMatrix> Field { get; set; }
        public Complex[,] FieldArray { get; set; }
        public List<CompactMatrixD> Xcompact { get; set; }
        public List<CompactMatrixD> Ycompact { get; set; }
        public List<CompactMatrixD> Zcompact { get; set; }
        public double[,] Xarray { get; set; }
        public double[,] Yarray { get; set; }
        public double[,] Zarray { get; set; }

        /// <summary>Clears the lists and sizes the arrays to rows by columns.</summary>
        public virtual void AN(int rows, int columns, double extra1 = 0, double extra2 = 0)
        {
            Field = new List<CompactMatrix>();
            Xcompact = new List<CompactMatrixD>();
            Ycompact = new List<CompactMatrixD>();
            Zcompact = new List<CompactMatrixD>();
            FieldArray = new Complex[rows, columns];
            Xarray = new double[rows, columns];
            Yarray = new double[rows, columns];
            Zarray = new double[rows, columns];
        }

        /// <summary>Rebuilds FieldArray from the compact Field list.</summary>
        public virtual void O(UF selection)
        {
            if (Field is null || FieldArray is null)
            {
                return;
            }
            foreach (CompactMatrix m in Field)
            {
                FieldArray[m.Row, m.Column] = m.Value;
            }
        }
    }
}
