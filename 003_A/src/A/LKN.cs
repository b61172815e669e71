using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The graph behind a GraphForm window (GraphForm.dwx): its type (fsb), the selected-material counter it
    /// was opened under (AN), its window numbers (XN, FN), the images, cursors and tooltip the
    /// window shows, the cursor position in pixels (fru, frv) and in graph units (WN, KN), the drawing
    /// scale (fsf, fse), offsets (frw, frx) and surface (ftw), and the drawing helpers (ftu, ftt, ftv). Subclasses (UKN, CKN, EKN, JKN, NKN, RKN) add their data.
    /// </summary>
    public class LKN
    {
        public EnumerationGraph fsb;
        public int AN;
        public int XN;
        public int FN;

        public Bitmap frr;
        public Bitmap frs;
        public Image frt;
        public PixelFormat fsn = PixelFormat.Format32bppArgb;

        public Cursor fst;
        public Cursor fsw;
        public Cursor fss;
        public Cursor GN = Cursors.Default;
        public ToolTip ftc = new ToolTip();

        public double fru;
        public double frv;
        public double fsf = 1.0;
        public double fse = 1.0;
        public double frw;
        public double frx;
        public Graphics ftw;
        public double WN;
        public double KN;
        public VolumeVisualization fts;

        public ChartSettings ftu;
        public AreaSafetyDrawing ftt;
        public BEX ftv;
        public List<ULX> ftx;

        /// <summary>
        /// Releases the images, cursors and tooltip this graph holds.
        /// </summary>
        public virtual void O()
        {
            if (frr != null) frr.Dispose();
            if (frs != null) frs.Dispose();
            if (frt != null) frt.Dispose();
            if (fst != null) fst.Dispose();
            if (fsw != null) fsw.Dispose();
            ftc.Dispose();
        }
    }

    /// <summary>
    /// Observation-point graph: which of its three curves are shown.
    /// </summary>
    public class JKN : LKN
    {
        public new bool AN;
        public bool NN;
        public new bool XN;
    }

    /// <summary>
    /// Ripple / corona composite graph: the distances (XN), three value series (fou, fov, NN), the
    /// distribution text boxes (AN), the query tags (foy) and the unit label (O).
    /// </summary>
    public class NKN : LKN
    {
        public new string O = "";
        public List<string> foy = new List<string>();
        public new List<double> XN = new List<double>();
        public List<double> fou = new List<double>();
        public List<double> fov = new List<double>();
        public List<double> NN = new List<double>();
        public new List<TextBoxDistrib> AN = new List<TextBoxDistrib>();
    }

    /// <summary>
    /// Axis slots of the GraphForm status bar (SetCoordinate).
    /// </summary>
    public enum CAN
    {
        O,
        AN,
        NN,
        XN,
        FN
    }
}
