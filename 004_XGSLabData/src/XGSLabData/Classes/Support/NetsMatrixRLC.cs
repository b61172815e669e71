/*
 * Keeps three square matrices, R, L and C, and converts them to and from one text form. In that
 * form, values are joined by semicolons in E3 format with en-GB culture, rows by tabs, and each
 * matrix is followed by '|'. RLC lists every off-diagonal cell as a 1-based MutualRLC.
 * RlcArrayToList rebuilds that list from the arrays and RLCListToArray writes it back, so
 * GetNetsMatrix applies list edits before exporting.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace XGSLabData.Classes.Support
{
    [Serializable()]
    public class NetsMatrixRLC
    {
        private const char MatrixSeparator = '|';
        private const char RowSeparator = '\t';
        private const char ValueSeparator = ';';
        private const string NumberFormat = "E3";
        private double[,] _arrayR = null;
        private double[,] _arrayL = null;
        private double[,] _arrayC = null;
        public List<MutualRLC> RLC { get; set; } = new List<MutualRLC>();

        public NetsMatrixRLC() { }
        /// <summary>
        /// Creates i×i matrices and a list of i·(i−1) off-diagonal entries, for example 6 when i=3.
        /// </summary>
        public NetsMatrixRLC(int i)
        {
            Size(i);
            RlcArrayToList();
        }
        public NetsMatrixRLC(string s)
        {
            Parse(s);
        }

        public double[,] R => _arrayR;
        public double[,] L => _arrayL;
        public double[,] C => _arrayC;

        /// <summary>
        /// Replaces all three arrays, so earlier values are lost. R and L start at 0, and C starts
        /// at positive infinity everywhere, diagonal included.
        /// </summary>
        private void Size(int i)
        {
            _arrayR = new double[i, i];
            _arrayL = new double[i, i];
            _arrayC = new double[i, i];
            for (int ii = 0; ii < i; ii++)
            {
                for (int jj = 0; jj < i; jj++)
                {
                    _arrayC[ii, jj] = Double.PositiveInfinity;
                }
            }
        }
        /// <summary>
        /// Returns empty until the matrices have been sized. Example: a 2×2 R of zeros exports
        /// "0.000E+000;0.000E+000\t0.000E+000;0.000E+000".
        /// </summary>
        public string GetNetsMatrix()
        {
            if (_arrayR == null || _arrayL == null || _arrayC == null)
            {
                return "";
            }
            RLCListToArray();
            return ExportAs(_arrayR) + MatrixSeparator + ExportAs(_arrayL) + MatrixSeparator + ExportAs(_arrayC) + MatrixSeparator;
        }
        /// <summary>
        /// Exports the given arrays as they are, without reading or changing this instance.
        /// </summary>
        public string GetNetsMatrix(double[,] _r, double[,] _l, double[,] _c)
        {
            return ExportAs(_r) + MatrixSeparator + ExportAs(_l) + MatrixSeparator + ExportAs(_c) + MatrixSeparator;
        }
        /// <summary>
        /// The row count of the first matrix sets the size of all three matrices, and each is then
        /// parsed as square. Null or empty input leaves the instance unchanged.
        /// </summary>
        public void Parse(string str)
        {
            if (str == null || str == "")
            {
                return;
            }
            string[] matrices = str.Split(MatrixSeparator);  // R,L,C matrices
            if (matrices.Length == 0)
                return;
            string[] rows = matrices[0].Split(RowSeparator);  // rows
            Size(rows.Length);
            ParseMat(ref _arrayR, matrices[0]);
            ParseMat(ref _arrayL, matrices[1]);
            ParseMat(ref _arrayC, matrices[2]);
            RlcArrayToList();

        }

        private string ExportAs(double[,] _arrayAny)
        {
            string s = "";
            for (int ii = 0; ii < _arrayAny.GetLength(0); ii++)
            {
                for (int jj = 0; jj < _arrayAny.GetLength(1); jj++)
                {
                    s += _arrayAny[ii, jj].ToString("E3", System.Globalization.CultureInfo.GetCultureInfo("en-GB")) + ValueSeparator;
                }
                // Drops the row's trailing semicolon, then ends the row with a tab.
                s = s.Substring(0, s.Length - 1);
                s += RowSeparator;
            }
            if (s.Length > 0)
            {
                // Drops the final tab; an array with no rows yields an empty string.
                s = s.Substring(0, s.Length - 1);
            }
            return s;

        }

        private void ParseMat(ref double[,] _mat, string s)
        {
            // ii rows, jj columns
            string[] rows = s.Split(RowSeparator);
            for (int ii = 0; ii < _mat.GetLength(0); ii++)
            {
                // Columns are also counted with GetLength(0), so each row must give at least as
                // many values as there are rows.
                string[] values = rows[ii].Split(ValueSeparator);
                for (int jj = 0; jj < _mat.GetLength(0); jj++)
                {
                    _mat[ii, jj] = Double.Parse(values[jj], System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                }
            }
        }

        public void RLCListToArray()
        {
            foreach (var item in RLC)
            {
                // Row and Column are 1-based, so 0 or a value above the size throws
                // IndexOutOfRangeException.
                _arrayR[item.Row - 1, item.Column - 1] = item.RValue;
                _arrayL[item.Row - 1, item.Column - 1] = item.LValue;
                _arrayC[item.Row - 1, item.Column - 1] = item.CValue;
            }
        }
        public void RlcArrayToList()
        {
            RLC.Clear();
            for (int ii = 0; ii < _arrayR.GetLength(0); ii++)
            {
                for (int jj = 0; jj < _arrayR.GetLength(1); jj++)
                {
                    // Diagonal cells are skipped, so self values are kept only in the arrays.
                    if (ii == jj)
                    {
                        continue;
                    }
                    MutualRLC m = new MutualRLC(ii + 1, jj + 1, _arrayR[ii, jj], _arrayL[ii, jj], _arrayC[ii, jj]);
                    RLC.Add(m);
                }
            }
        }


    }

}
