using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace A
{
    public partial class QZ
    {
        /// <summary>
        /// Layout of the graph pages (KO, HO, MO, SO, WO, YO, ZO, PO): graphs start at the left
        /// margin (yv), each one as wide as the page space between the margins (yw) and as high as
        /// the page height left under the logo (yx), one per row (yy columns).
        /// </summary>
        protected float yv => ReportsMargins;
        protected float yw => ReportsWidth - 2 * ReportsMargins;
        protected float yx => ReportsMaxWidthHeight;
        protected int yy => 1;

        /// <summary>
        /// Places the graphs' pictures (the result files the graph descriptors were read from) in
        /// rows of <paramref name="columns"/> from <paramref name="location"/>, each of the given size,
        /// with the descriptor's two lines (read from its .xgr file) under it.
        /// </summary>
        protected void NN(List<HIN> graphs, PointF location, SizeF size, int columns)
        {
            if (columns < 1)
                columns = 1;
            float rowHeight = size.Height + 2 * 23f + ReportsMargins;
            for (int i = 0; i < graphs.Count; i++)
            {
                PointF at = new PointF(location.X + (i % columns) * (size.Width + ReportsMargins), location.Y + (i / columns) * rowHeight);
                DrawImage(at, size, graphs[i].AN);
                at.Y += size.Height;
                foreach (string line in new[] { graphs[i].NN, graphs[i].XN })
                {
                    if (string.IsNullOrEmpty(line))
                        continue;
                    XRLabel label = DrawText(at, line, TextAlignment.MiddleCenter);
                    label.SizeF = new SizeF(size.Width, label.SizeF.Height);
                    at.Y += 23f;
                }
            }
        }

        /// <summary>A cell of a table row (PutCell under the name the report pages call).</summary>
        public XRTableCell NN(XRTableRow row, Font font, string text, float width = 0) => PutCell(row, font, text, width);
    }
}
