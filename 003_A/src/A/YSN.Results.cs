using System;
using System.Collections.Generic;
using System.Drawing;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    // The result windows' (EPN, QJN) drawing-box helpers. What each does is in no file, so each throws.
    public static partial class YSN
    {
        /// <summary>The wide export of the distribution lines of a result type (EPN's exportar_amplia button).</summary>
        public static void O(IApplication app, List<JLX> lines, EnumerationGraph graph)
        {
            throw new NotSupportedException("YSN.O(app, lines, graph): the wide export of the distribution lines is in no file");
        }

        /// <summary>The model captured as a bitmap, with the rectangle EPN hands on with it to its export.</summary>
        public static Bitmap O(TalsaFen.ModelGl.ModelDesign model, out Rectangle rectangle)
        {
            throw new NotSupportedException("YSN.O(model, out rectangle): the model capture is in no file");
        }

        /// <summary>Whether the flat (2D) instrument layer is to be shown for the box's camera (EPN's camera handler).</summary>
        public static bool O(XglCadLibrary.Controls.XglDrawBox box)
        {
            throw new NotSupportedException("YSN.O(box): the camera test of the flat instrument layer is in no file");
        }

        /// <summary>The conductors' arrows drawn anew in the box at the given scale (EPN's and QJN's arrow refresh).</summary>
        public static void O(XglCadLibrary.Controls.XglDrawBox box, List<Conductors> conductors, List<CadLayers> layers, double scale, bool metric)
        {
            throw new NotSupportedException("YSN.O(box, conductors, layers, scale, metric): the conductor arrows are in no file");
        }

        /// <summary>The default scale of the shield's point cloud view (EPN and MainWindow.Closures read it when the stored scale is 0).</summary>
        public static double kze(IApplication app)
        {
            throw new NotSupportedException("YSN.kze: the default point cloud scale is in no file");
        }
    }
}
