using System;
using PRIROBEXLibrary.Classes.Matrix;

namespace A
{
    /// <summary>
    /// One candidate of the line-to-cell assignment (XEX.RatingsAndDistances): a value at a grid cell, the distance of
    /// the cell's point from the line, and the line's element index (JLX.UN).
    /// </summary>
    public class RC
    {
        public CompactMatrix ValueAndCoord { get; set; }
        public double Distance { get; set; }
        public int Idx { get; set; }

        public RC(CompactMatrix valueAndCoord, double distance, int idx)
        {
            ValueAndCoord = valueAndCoord;
            Distance = distance;
            Idx = idx;
        }
    }

    /// <summary>
    /// Limits.LimitsSelection values. AreaSafetyDrawing reads the curve-corrected touch value (XEX.ElementPatches's second
    /// section) for 1 and the plain field value (the first section) for 2.
    /// </summary>
    public static class LimitsSelection
    {
        public const int SWEEP_MODE = 1;
        public const int FIELD_MAGNITUDE = 2;
    }

    /// <summary>
    /// The selectors of XEX.RatingsAndDistances's queries. An entry's key is its distance, its second key the line
    /// index ("the entry with the smallest key is picked, and ties are broken by the larger second
    /// key"); a distance list is ordered by itself.
    /// </summary>
    public sealed class e
    {
        public static readonly e sj = new e();

        public double O(RC item) => item.Distance;

        public int AN(RC item) => item.Idx;

        public int NN(RC item) => item.Idx;

        public double O(double item) => item;

        /// <summary>
        /// The "extent" of a line that bounds the line search (half the largest plus tolerance);
        /// which measure of the line it is can't be read from the code, so it is not supported.
        /// </summary>
        public double O(JLX item) => throw new NotSupportedException();
    }

    /// <summary>Shared state of XEX.RatingsAndDistances's line-to-cell assignment.</summary>
    public class KLX
    {
        /// <summary>The target distance passed in.</summary>
        public double tl;

        /// <summary>The cell diagonal.</summary>
        public double tk;

        /// <summary>Smallest key of the cell's entries.</summary>
        public double tm;

        /// <summary>Largest second key among the entries with the smallest key.</summary>
        public int tn;

        /// <summary>Largest second key among the cell's current entries with the smallest key.</summary>
        public int FN;

        public bool O(RC item) => e.sj.O(item) == tm;

        public bool AN(RC item) => e.sj.O(item) == tm;

        public bool NN(RC item) => e.sj.AN(item) == tn;

        public bool XN(RC item) => e.sj.NN(item) == FN;
    }

    /// <summary>One line of the assignment and the shared state.</summary>
    public class YLX
    {
        public KLX tt;
        public JLX ts;

        /// <summary>
        /// Whether a grid point counts as one of the line's points. The shared state offers both the
        /// cell diagonal and the target distance, and which of them bounds the point's distance
        /// can't be read from the code, so it is not supported.
        /// </summary>
        public bool O(CompactMatrixCoord coord) => throw new NotSupportedException();
    }

    /// <summary>The row being assigned.</summary>
    public class HLX
    {
        public int tu;

        public bool O(RC item) => item.ValueAndCoord.Row == tu;
    }

    /// <summary>The cell (row of tx, column tw) being assigned.</summary>
    public class MLX
    {
        public HLX tx;
        public int tw;

        public bool O(RC item) => item.ValueAndCoord.Column == tw;

        public bool AN(RC item) => item.ValueAndCoord.Row == tx.tu && item.ValueAndCoord.Column == tw;
    }

    /// <summary>The cell rated by XEX.O(zones, ...): its phase is the one of the cell's zone.</summary>
    public class TLX
    {
        public int[,] ty;
        public int tz;
        public int AN;

        public bool O(URX phase) => phase.ZoneID == ty[tz, AN];
    }

    /// <summary>The row of the step map being rated.</summary>
    public class DLX
    {
        public int[,] O;
        public int ua;
    }

    /// <summary>The cell of the step map being rated: its phase is the one of the cell's zone.</summary>
    public class AEX
    {
        public DLX uc;
        public int ub;

        public bool O(URX phase) => phase.ZoneID == uc.O[uc.ua, ub];
    }

    /// <summary>The point and search radius of XEX's nearest-line search.</summary>
    public class NEX
    {
        public double ud;
        public double ue;
        public double uf;
        public double XN;

        /// <summary>
        /// The three line filters of the search (applied one after another before the exact
        /// distance test); what each compares with the point and radius can't be read from the
        /// code, so they are not supported.
        /// </summary>
        public bool O(JLX line) => throw new NotSupportedException();

        public bool AN(JLX line) => throw new NotSupportedException();

        public bool NN(JLX line) => throw new NotSupportedException();
    }
}
