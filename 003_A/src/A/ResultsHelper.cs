using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The main window's result helpers of the other naming (A/MainWindow.ResultHelpers): the
    /// profile graph's preparation, the cells' in/out results and the cells' port matrices.
    /// </summary>
    public static class ResultsHelper
    {
        /// <summary>Prepares the profile graph of the given kind before the window shows it.</summary>
        public static void PrepareGraph(IApplication app, EnumerationGraph graph)
        {
            // What is prepared for a profile graph before it is shown is in no file.
            throw new NotSupportedException();
        }

        /// <summary>The cells' in/out results of the last calculation: the project's NETS result items.</summary>
        public static List<NETSResItem> GetCellIOs(IApplication app, XGSLabModule module)
        {
            return app.Results.gei;
        }

        /// <summary>
        /// A cell's matrix over its ports in port order, 1-based up to twice the port count: mode 0
        /// the base matrix, 1 the longitudinal current's, 2 and 3 the electromotive force's two.
        /// </summary>
        public static Complex[,] GetCellMatrix<TPort>(IApplication app, NetsCell cell, List<TPort> ports, int mode)
        {
            // The formulas of a cell's port matrices are in no file.
            throw new NotSupportedException();
        }
    }
}
