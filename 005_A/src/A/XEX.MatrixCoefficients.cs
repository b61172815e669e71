using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PRIROBEXLibrary.Classes.Matrix;
using XGSLabGlobals;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Builds bilinear coefficients for one cell from CompactMatrix entries keyed by I (row),
        /// IJ (column) and J (quantity). Each corner list must hold exactly one entry per J used
        /// here; SingleOrDefault throws on duplicates, and a missing entry gives a default whose
        /// Value is then read.
        /// </summary>
        public static void O(List<CompactMatrix> matrices, ComplexPart valueType, double firstStep, double secondStep, int indexX, int indexY,
            ref double value, ref double firstSlope, ref double secondSlope, ref double twist, bool useNextRow = false)
        {

            var row = indexX;
            var column = indexY;

            // Each Where scans the full list, so one call makes four passes over matrices; ToList
            // fixes the four subsets before the switch reads from them.
            List<CompactMatrix> origin = matrices.Where(m => m.I == row && m.IJ == column).ToList();
            List<CompactMatrix> nextColumn = matrices.Where(m => m.I == row && m.IJ == column + 1).ToList();
            List<CompactMatrix> nextRow = matrices.Where(m => m.I == row + 1 && m.IJ == column).ToList();
            List<CompactMatrix> nextDiagonal = matrices.Where(m => m.I == row + 1 && m.IJ == column + 1).ToList();

            // Every branch of the switch assigns all eight locals, which lets the compiler accept
            // their use below; a new case must assign all of them too.
            double originValue, columnValue, originOther, columnOther, rowValue, diagonalValue, rowOther, diagonalOther;

            // Each case reads a different pair of quantities; NN reads the real part and CN the
            // imaginary part, the others the magnitude. Unlisted ComplexPart values fall to the default
            // set.
            switch (valueType)
            {
                // The switch runs in full before useNextRow is checked, so all four corner lists
                // are read, and a duplicate J in any of them throws even when that corner's values
                // end up unused.
                case A.ComplexPart.IN:
                    // The origin and next-column corners are read through the ED and ET keys,
                    // while the next-row and diagonal corners use the ST, LT, SED and LED keys.
                    // The "Other" locals hold a second quantity at the same corner, not a value
                    // from another cell.
                    originValue = origin.SingleOrDefault(m => m.J == XX.ED_SEISM_COMPL_ORDER).Value.Magnitude;
                    columnValue = nextColumn.SingleOrDefault(m => m.J == XX.ED_SEISM_COMPL_ORDER).Value.Magnitude;
                    originOther = origin.SingleOrDefault(m => m.J == XX.ET_SEISM_COMPL_ORDER).Value.Magnitude;
                    columnOther = nextColumn.SingleOrDefault(m => m.J == XX.ET_SEISM_COMPL_ORDER).Value.Magnitude;
                    rowValue = nextRow.SingleOrDefault(m => m.J == XX.ST_SEISM_COMPL_ORDER).Value.Magnitude;
                    diagonalValue = nextDiagonal.SingleOrDefault(m => m.J == XX.LT_SEISM_COMPL_ORDER).Value.Magnitude;
                    rowOther = nextRow.SingleOrDefault(m => m.J == XX.SED_SEISM_COMPL_ORDER).Value.Magnitude;
                    diagonalOther = nextDiagonal.SingleOrDefault(m => m.J == XX.LED_SEISM_COMPL_ORDER).Value.Magnitude;
                    break;
                case A.ComplexPart.I:
                    originValue = origin.SingleOrDefault(m => m.J == XX.ED_SEISM_X_ORDER).Value.Magnitude;
                    columnValue = nextColumn.SingleOrDefault(m => m.J == XX.ED_SEISM_X_ORDER).Value.Magnitude;
                    originOther = origin.SingleOrDefault(m => m.J == XX.ET_SEISM_X_ORDER).Value.Magnitude;
                    columnOther = nextColumn.SingleOrDefault(m => m.J == XX.ET_SEISM_X_ORDER).Value.Magnitude;
                    rowValue = nextRow.SingleOrDefault(m => m.J == XX.ST_SEISM_X_ORDER).Value.Magnitude;
                    diagonalValue = nextDiagonal.SingleOrDefault(m => m.J == XX.LT_SEISM_X_ORDER).Value.Magnitude;
                    rowOther = nextRow.SingleOrDefault(m => m.J == XX.SED_SEISM_X_ORDER).Value.Magnitude;
                    diagonalOther = nextDiagonal.SingleOrDefault(m => m.J == XX.LED_SEISM_X_ORDER).Value.Magnitude;
                    break;
                case A.ComplexPart.NN:
                    originValue = origin.SingleOrDefault(m => m.J == XX.ED_SEISM_X_IMAG).Value.Real;
                    columnValue = nextColumn.SingleOrDefault(m => m.J == XX.ED_SEISM_X_IMAG).Value.Real;
                    originOther = origin.SingleOrDefault(m => m.J == XX.ET_SEISM_X_IMAG).Value.Real;
                    columnOther = nextColumn.SingleOrDefault(m => m.J == XX.ET_SEISM_X_IMAG).Value.Real;
                    rowValue = nextRow.SingleOrDefault(m => m.J == XX.ST_SEISM_X_IMAG).Value.Real;
                    diagonalValue = nextDiagonal.SingleOrDefault(m => m.J == XX.LT_SEISM_X_IMAG).Value.Real;
                    rowOther = nextRow.SingleOrDefault(m => m.J == XX.SED_SEISM_X_IMAG).Value.Real;
                    diagonalOther = nextDiagonal.SingleOrDefault(m => m.J == XX.LED_SEISM_X_IMAG).Value.Real;
                    break;
                case A.ComplexPart.CN:
                    originValue = origin.SingleOrDefault(m => m.J == XX.ED_SEISM_X_FULL).Value.Imaginary;
                    columnValue = nextColumn.SingleOrDefault(m => m.J == XX.ED_SEISM_X_FULL).Value.Imaginary;
                    originOther = origin.SingleOrDefault(m => m.J == XX.ET_SEISM_X_FULL).Value.Imaginary;
                    columnOther = nextColumn.SingleOrDefault(m => m.J == XX.ET_SEISM_X_FULL).Value.Imaginary;
                    rowValue = nextRow.SingleOrDefault(m => m.J == XX.ST_SEISM_X_FULL).Value.Imaginary;
                    diagonalValue = nextDiagonal.SingleOrDefault(m => m.J == XX.LT_SEISM_X_FULL).Value.Imaginary;
                    rowOther = nextRow.SingleOrDefault(m => m.J == XX.SED_SEISM_X_FULL).Value.Imaginary;
                    diagonalOther = nextDiagonal.SingleOrDefault(m => m.J == XX.LED_SEISM_X_FULL).Value.Imaginary;
                    break;
                default:
                    originValue = origin.SingleOrDefault(m => m.J == XX.ED_REAL_X_FULL).Value.Magnitude;
                    columnValue = nextColumn.SingleOrDefault(m => m.J == XX.ED_REAL_X_FULL).Value.Magnitude;
                    originOther = origin.SingleOrDefault(m => m.J == XX.ET_REAL_X_FULL).Value.Magnitude;
                    columnOther = nextColumn.SingleOrDefault(m => m.J == XX.ET_REAL_X_FULL).Value.Magnitude;
                    rowValue = nextRow.SingleOrDefault(m => m.J == XX.ST_REAL_X_FULL).Value.Magnitude;
                    diagonalValue = nextDiagonal.SingleOrDefault(m => m.J == XX.LT_REAL_X_FULL).Value.Magnitude;
                    rowOther = nextRow.SingleOrDefault(m => m.J == XX.SED_REAL_X_FULL).Value.Magnitude;
                    diagonalOther = nextDiagonal.SingleOrDefault(m => m.J == XX.LED_REAL_X_FULL).Value.Magnitude;
                    break;
            }

            // With useNextRow the cell is taken one row up: the next-row and diagonal entries
            // serve as the lower edge, read through their own J keys.
            if (!useNextRow)
            {
                value = originValue;
                // Forward difference along the IJ direction: origin 1 and next column 3 with
                // firstStep 2 give 1. The steps are doubles, so a zero step yields infinity or NaN
                // rather than an exception.
                firstSlope = (columnValue - originValue) / firstStep;
                // The second slope compares two quantities at the origin corner rather than two
                // cells: originOther 2 and originValue 1 with secondStep 2 give 0.5.
                secondSlope = (originOther - originValue) / secondStep;
                // Twist is the mixed difference (f00 + f11 - f10 - f01)/(hx*hy). For corners 1, 3,
                // 2, 6 with steps 1 and 2 it is (1 + 6 - 3 - 2)/2 = 1.
                twist = (originValue + columnOther - columnValue - originOther) / (firstStep * secondStep);
            }
            else
            {
                // Here the next-row corner anchors every result: rowValue is the value, the
                // diagonal corner supplies the first-direction neighbour and rowOther the second
                // quantity, the same pattern as the branch above but one row on.
                value = rowValue;
                firstSlope = (diagonalValue - rowValue) / firstStep;
                secondSlope = (rowOther - rowValue) / secondStep;
                // With rowValue 2, diagonalValue 4, rowOther 5, diagonalOther 9 and steps 1 and 2,
                // the twist is (2 + 9 - 4 - 5)/2 = 1.
                twist = (rowValue + diagonalOther - diagonalValue - rowOther) / (firstStep * secondStep);
            }
        }
    }
}
