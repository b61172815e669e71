using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using A;
using PRIROBEXLibrary.Classes.Matrix;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Message keys FD_AC_EF shows. "Values not set" is the text FD_AC_MF and FD_AC_TSV show at the
    /// same check (SIX 16437); the two error keys are in no table here, so each stands as its key.
    /// </summary>
    public static class SK
    {
        public static readonly string _02_valori_non_settati = SIX.O(16437);
        public const string _06_errore_indefinito = nameof(_06_errore_indefinito);
        public const string _0E_errore_interno = nameof(_0E_errore_interno);
    }

    /// <summary>Shield classes of AC_SHIELD.SafeMap (stored there cast to int).</summary>
    public static class ENM
    {
        public enum Safe_Zone
        {
            Not_saved,
            in_Wss,
            in_Protected_slope_Zone
        }
    }

    /// <summary>Helpers of the FD_AC_EF grids.</summary>
    public static class GridUtils
    {
        /// <summary>
        /// A field list of <paramref name="count"/> zero entries, one per grid point, which the
        /// calculation then sets by index (TMN writes Field[i], FieldX[i] ... for each point i).
        /// </summary>
        public static List<CompactMatrix> InitCompactMatrix(int count)
        {
            return Enumerable.Range(0, count).Select(i => new CompactMatrix()).ToList();
        }

        /// <summary>
        /// The accumulated interface values as an array in list order, as FD_AC_EF.NN() turns them
        /// into arrays; the plane adds nothing its callers read.
        /// </summary>
        public static Complex[] InitComplexArray(List<Complex> values, CalcPlane plane)
        {
            return values.ToArray();
        }

        /// <summary>InitCompactMatrix under the name ForcesData calls it by (its GC).</summary>
        public static List<CompactMatrix> O(int count)
        {
            return InitCompactMatrix(count);
        }

        /// <summary>
        /// The compact list as a grid: sized by the largest row and column index plus one, each
        /// entry at its row and column (as FD_AC_EF.FN fills its arrays); cells without an entry stay
        /// zero.
        /// </summary>
        public static Complex[,] O(List<CompactMatrix> values)
        {
            Complex[,] grid = new Complex[values.Max(m => m.Row) + 1, values.Max(m => m.Column) + 1];
            foreach (CompactMatrix m in values)
            {
                grid[m.Row, m.Column] = m.Value;
            }
            return grid;
        }

        /// <summary>
        /// Applies a plot scale choice to a field grid in place (FD_AC_TSV.O(UF), which nothing
        /// calls); what the scale does to the complex values can't be read from the code, so it is
        /// not supported.
        /// </summary>
        public static void O(Complex[,] field, UF selection)
        {
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// The calculation plane FD_AC_EF.SetPlaneStuff takes. Nothing reads a member of it, and
    /// nothing calls SetPlaneStuff.
    /// </summary>
    public class CalcPlane
    {
    }
}
