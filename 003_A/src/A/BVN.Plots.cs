using System;
using System.Collections.Generic;
using XGSLabData.db;

namespace A
{
    public static partial class BVN
    {
        // The conductor and trace plots' helpers (RPN), written from their calls; what each one
        // computes is shown in no file, so each throws.
        /// <summary>The conductors the conductor plot draws (RPN's addOffConductors) from the shown tags (IApplication.oa) and the enabled conductors.</summary>
        public static List<Conductors> NN(IApplication app, List<string> tags, List<Conductors> conductors)
        {
            // Which switched-off conductors are added to the plot is in no file.
            throw new NotSupportedException("BVN.NN(app, tags, conductors): the conductor plot's added conductors are in no file.");
        }

        /// <summary>The plotted quantity of each drawn line (RPN fills quantities from Lines.On3D), with the setting QN and the SideBik flag.</summary>
        public static void O(List<JLX> lines, List<double> quantities, bool flag, int levels, bool sideBik)
        {
            // Which quantity a line carries is in no file.
            throw new NotSupportedException("BVN.O(lines, quantities, ...): the conductor plot's line quantities are in no file.");
        }

        /// <summary>The trace plot's value of each line from the project check's warnings, errors and index groups (RPN's DrawTrace).</summary>
        public static List<double> O(List<CheckWarning> warnings, List<ProjectCheckError> errors, List<List<int>> groups, List<JLX> lines, List<JLX> other, XGSLabGlobals.Enums.XGSLabModule module)
        {
            // How the check's findings give each line its value is in no file.
            throw new NotSupportedException("BVN.O(warnings, errors, groups, lines, ...): the trace plot's line values are in no file.");
        }
    }
}
