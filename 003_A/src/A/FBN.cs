using System;
using System.Collections.Generic;
using System.Drawing;
using XglCadLibrary.Controls;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// What a JBN legend is drawn from: the draw box it goes into, the plot parameters, the colour
    /// mode and colour scale, the font, the unit system, the area, the result kind, the viewer
    /// kind and the labels of a category legend.
    /// </summary>
    public class FBN
    {
        public XglDrawBox Box { get; set; }
        public IBN Parameters { get; set; }
        public ColorCode ColCode { get; set; }
        public ColorScale Ccap { get; set; }
        public Font Font { get; set; }
        public bool Flag { get; set; }
        public bool IsMetric { get; set; }
        public ResultAreaFrame Area { get; set; }
        public EnumerationGraph XgsLabKind { get; set; }
        public XglResultExport ViewerKind { get; set; }
        public List<object> DebugLabels { get; set; }
        public bool ShowGrid { get; set; }
        public Action Callback { get; set; }

        public FBN(XglDrawBox box, IBN parameters, ColorCode colCode, ColorScale ccap, Font font, bool flag, bool isMetric, ResultAreaFrame area, EnumerationGraph xgsLabKind, XglResultExport viewerKind, List<object> debugLabels, bool showGrid, Action callback)
        {
            Box = box;
            Parameters = parameters;
            ColCode = colCode;
            Ccap = ccap;
            Font = font;
            Flag = flag;
            IsMetric = isMetric;
            Area = area;
            XgsLabKind = xgsLabKind;
            ViewerKind = viewerKind;
            DebugLabels = debugLabels;
            ShowGrid = showGrid;
            Callback = callback;
        }

        /// <summary>A copy, kept by JBN so that later redraws use the same settings.</summary>
        public FBN(FBN other)
            : this(other.Box, other.Parameters, other.ColCode, other.Ccap, other.Font, other.Flag, other.IsMetric, other.Area, other.XgsLabKind, other.ViewerKind, other.DebugLabels == null ? null : new List<object>(other.DebugLabels), other.ShowGrid, other.Callback)
        {
        }
    }
}
