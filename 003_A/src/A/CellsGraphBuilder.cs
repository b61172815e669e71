using System;
using System.Collections.Generic;
using System.Drawing;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Draws the cells graph (A/MainWindow.ResultHelpers' ShowCellsGraph) on a graph window's chart
    /// surface: the selected cells' in/out results, their primary and secondary items, into the
    /// graph and legend images.
    /// </summary>
    public class CellsGraphBuilder
    {
        private readonly object surface;

        public CellsGraphBuilder(object surface)
        {
            this.surface = surface;
        }

        public void Build(List<NETSResItem> cells, PlotArea bounds, XGSLabModule module, List<string> primaryItems, List<string> secondaryItems, Bitmap graphImage, Bitmap legendImage)
        {
            // How the cells graph lays out and draws the cells' results is in no file.
            throw new NotSupportedException();
        }
    }
}
