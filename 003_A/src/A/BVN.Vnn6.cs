using System;
using System.Collections.Generic;
using XGSLabGlobals.Enums;

namespace A
{
    // vnn6: BVN members only RPN (the result plots) calls; their fillers are in no file and no twin shows them
    // (the third, NN(IG, tags, conductors), reads IG and stands at the end of BVN.2.cs).
    public static partial class BVN
    {
        /// <summary>Fills the quantities of the rebuilt 3D lines (RPN's conductor scalars; levels is Settings.QN, the SideBik modules flagged).</summary>
        // How the quantities come from the lines is in no file.
        public static void O(List<JLX> lines, List<double> quantities, bool flag, int levels, bool sideBik)
            => throw new NotSupportedException("BVN.O(lines, quantities, ...): the quantities' filler is in no file.");

        /// <summary>The trace's quantities from the debug warnings, errors and index groups and the trace lines (RPN).</summary>
        // The trace's quantities are in no file.
        public static List<double> O(List<LRX> warnings, List<GUX> errors, List<List<int>> groups, List<JLX> lines, List<JLX> offLines, XGSLabModule module)
            => throw new NotSupportedException("BVN.O(warnings, errors, ...): the trace's quantities are in no file.");
    }
}
