using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using PRIROBEXLibrary.Enums;

namespace A
{
    public partial class QZ
    {
        // The report base under the names the soil page (IO) uses: its bands are the ones the
        // sibling pages name zg..zj (IO's designer hides GF and BF and sets TH's style priorities as
        // KO does with zh, zi and zj), MW the application object, the graph layout yv..yx and NN.

        /// <summary>The content band (zg).</summary>
        protected ReportHeaderBand ST => zg;
        /// <summary>The top margin with the logo (zj).</summary>
        protected TopMarginBand TH => zj;
        /// <summary>The bottom margin (zh).</summary>
        protected BottomMarginBand GF => zh;
        /// <summary>The detail band (zi).</summary>
        protected DetailBand BF => zi;

        /// <summary>The application object (yt).</summary>
        protected MainApplication MW => yt;

        /// <summary>The project's units (yu).</summary>
        protected ProjectUnits Project_Units => yu;

        /// <summary>A length in metres in the project's units (NN).</summary>
        protected double ConvertValueSI2Units(double metres) => NN(metres);

        /// <summary>A height in metres in the project's units (NN).</summary>
        protected double ConvertHeightSI2Units(double metres) => NN(metres);

        /// <summary>The graph layout (yv, yw, yx).</summary>
        protected float GraphLocationX => yv;
        protected float GraphWidth => yw;
        protected float GraphHeight => yx;

        /// <summary>Places the graphs' pictures in rows (NN).</summary>
        protected void FillGraph(List<HIN> graphs, PointF location, SizeF size, int columns) => NN(graphs, location, size, columns);

        /// <summary>
        /// The page fill hook: O has loaded the application object and units before a page fills
        /// itself here; the base has nothing more to fill.
        /// </summary>
        public virtual void FillBRT(object sender)
        {
        }
    }
}
