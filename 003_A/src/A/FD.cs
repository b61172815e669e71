/*
 * Fits a catenary y = c·cosh((x−a)/c) + b through three points the user types in, shows the fitted
 * c, b and a, and plots the curve with its points on a bitmap. The calculate button reads the six
 * coordinate boxes and rejects any two equal x values. It then takes a closed-form parabola fit as
 * the starting guess and refines c and a with a two-variable Newton iteration before passing the
 * rounded results to Draw_Graph. Draw_Graph samples the curve into an array, centres it vertically
 * and draws the grid, markers, chain and border through the shared graph field. The unit setting
 * parsed in the constructor chooses the unit labels and decides whether values go through
 * ImperialConversion.XN before drawing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace A
{
    public partial class FD : CD
    {
        // ── fields / properties ───────────────────────────────────────────────
        private Graphics graph;
        private Bitmap bm, data_pic;
        /// <summary>
        /// Set once in the constructor. metric keeps the raw values for drawing; any other value
        /// converts them first, and metric_imperial also switches the panel1 boxes to meters.
        /// </summary>
        private PRIROBEXLibrary.Enums.ProjectUnits projUnits;
        private IContainer components;
        private LabelControl labelX1;
        private UnitTextEdit textBoxX1;
        private LabelControl labelY2;
        private UnitTextEdit textBoxY1;
        private LabelControl labelX3;
        private UnitTextEdit textBoxX2;
        private UnitTextEdit textBoxY2;
        private LabelControl labelX2;
        private LabelControl labelY1;
        private UnitTextEdit textBoxX3;
        private LabelControl labelY3;
        private UnitTextEdit textBoxY3;
        private SimpleButton buttonCalculate;
        private LabelControl labelC;
        private LabelControl labelB;
        private LabelControl labelA;
        /// <summary>
        /// Public picture box inside panelPicture; the copy button takes its Image, so it must
        /// already hold the last plot.
        /// </summary>
        public PictureBox dhz;
        private SimpleButton buttonHidden;
        private PanelControl panel1;
        private UnitTextEdit A_Var;
        private LabelControl labelA_Var;
        private UnitTextEdit C_var;
        private LabelControl labelC_var;
        private SimpleButton buttonCopyImage;
        private Panel panelPicture;
        private UnitTextEdit textBoxA;
        private UnitTextEdit textBoxB;
        private UnitTextEdit textBoxC;
        /// <summary>
        /// font_label draws both the grid labels and the three point names in Draw_Graph.
        /// </summary>
        private System.Drawing.Font font_label        = new Font(GDN.O(14329), 12f);
        private System.Drawing.Font font_label_legend = new Font(GDN.O(7319),  11f);

        // ── ctors ─────────────────────────────────────────────────────────────
        public FD() { InitializeComponent(); }

        /// <summary>
        /// InitializeComponent has to run first, because the unit loop below walks panel1.Controls
        /// and panel1 is only created there.
        /// </summary>
        public FD(IApplication P) : base(P)
        {
            InitializeComponent();
            // Enum.Parse throws ArgumentException when the setting string names no member, so the
            // form cannot be built with an unknown unit setting.
            projUnits = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(
                            typeof(PRIROBEXLibrary.Enums.ProjectUnits),
                            diy.Settings.FN);
            VN();

            // Only for metric_imperial does every UnitTextEdit in panel1 get meters as its unit, and every
            // label has its unit text replaced.
            if (projUnits == PRIROBEXLibrary.Enums.ProjectUnits.metric_imperial)
                foreach (Control c in panel1.Controls)
                {
                    // Reaches every UnitTextEdit in panel1, including the read-only result boxes
                    // and the hidden A_Var and C_var.
                    if (c is UnitTextEdit) (c as UnitTextEdit).O = EJ.meters;
                    if (c is LabelControl)
                        (c as LabelControl).Text = (c as LabelControl).Text.Replace(
                                    GDN.O(9023), GDN.O(9030));
                }

            /* handy defaults for debugging */
            if (Debugger.IsAttached)
            {
                // These points trace through the general branch of calculateCatenary:
                // (y1−y3)/(y1−y2) = −45/65 gives a = 67900/740 ≈ 91.76 and c ≈ 14756.7/130 ≈ 113.5
                // as the starting guess.
                textBoxX1.Value = -30;
                textBoxY1.Value =  95;
                textBoxX2.Value = 100;
                textBoxY2.Value =  30;
                textBoxX3.Value = 250;
                textBoxY3.Value = 140;
            }
        }

        // ── drawing ───────────────────────────────────────────────────────────
        private void Draw_Graph(
                double x1, double y1, double x2, double y2, double x3, double y3,
                double c, double a, double b, bool failed, Bitmap pic)
        {
            string pont1 = GDN.O(96163);
            string pont2 = GDN.O(162455);
            string pont3 = GDN.O(96355);

            // The curve is sampled at n points after point 1, so coordChain needs n+1 rows, with
            // row 0 holding point 1.
            int n = HFX.WN;
            // Opposite extremes, so the first sample replaces both.
            double yMax = -1e09;
            double yMin =  1e09;
            double axisMin = 0, axisMax = 0, gridStep = 0;

            // Both axes use one label; any setting other than metric gets the second string.
            string unitsX = projUnits == PRIROBEXLibrary.Enums.ProjectUnits.metric ? GDN.O(9023) : GDN.O(9030);
            string unitsY = projUnits == PRIROBEXLibrary.Enums.ProjectUnits.metric ? GDN.O(9023) : GDN.O(9030);

            double scaleX = 1, scaleY = 1;                   // filled by the viewport setup
            double[,] coordChain = new double[n + 1, 2];

            // ------------------------------------------------------------- setup
            graph        = Graphics.FromImage(pic);
            // Starts as the background colour and is recoloured to the text colour after the fill,
            // so InterfaceColors must have at least four entries.
            var brush    = new SolidBrush(diy.Settings.InterfaceColors[3]);
            var sFormat  = new StringFormat();
            var bmpArea  = new PlotArea(0, 0, 893, 681);
            var pen      = new Pen(Color.Black) { Width = 1, DashStyle = DashStyle.Dash };

            //  scale factors
            double span   = x3 - x1;
            // Using width−1 puts x3 on the last pixel column. Example: width 891, x1 −30, x3 250
            // gives span 280 and about 3.18 px per unit. y reuses the same factor so the curve
            // keeps its shape. calculateCatenary rejects x1 == x3, so span is never zero from
            // there.
            double xScale = (pic.Width - 1) / span;
            double yScale = xScale;

            // axis range and grid step
            BEX.O(x1, x3, ref axisMin, ref axisMax, ref gridStep, false);

            // ------------------------------------------------- background, axes
            graph.FillRectangle(brush, 0, 0, pic.Width, pic.Height);
            brush.Color = diy.Settings.InterfaceColors[2];                     // text colour

            // When the Newton loop has failed, only the background is drawn.
            if (!failed)
            {
                // The n samples use n+1 steps, so the last sample stops one step short of x3. With
                // n = 9 and span 280, xStep is 28 and the last sample is at x = 222.
                double xStep = span / (n + 1);
                // x is measured from x1, so point 1 lands at pixel 0. y is left unshifted here and
                // is centred later through yOffset.
                double x1s = (x1 - x1) * xScale;      double y1s = y1 * yScale;
                double x2s = (x2 - x1) * xScale;      double y2s = y2 * yScale;
                double x3s = (x3 - x1) * xScale;      double y3s = y3 * yScale;

                coordChain[0, 0] = x1s; coordChain[0, 1] = y1s;

                for (int i = 1; i <= n; i++)
                {
                    double xWorld = x1 + i * xStep;
                    double yPix   = (c * Math.Cosh((xWorld - a) / c) + b) * yScale;
                    double xPix   = i * xStep * xScale;

                    coordChain[i, 0] = xPix;
                    coordChain[i, 1] = yPix;

                    // The vertical range comes from the sampled curve only, not from the three
                    // marked points.
                    if (yPix < yMin) yMin = yPix;
                    if (yPix > yMax) yMax = yPix;
                }

                // Centres the sampled band. With yMin 200, yMax 600 and height 679, yOffset is
                // 60.5, and screen row = height − (y − yOffset) puts the midpoint 400 on row
                // 339.5.
                double yOffset = (yMax + yMin) / 2 - pic.Height * 0.5;   // centreline offset

                // marked points
                var p1 = new Point((int)Math.Round(x1s), (int)Math.Round(pic.Height - (y1s - yOffset)));
                var p2 = new Point((int)Math.Round(x2s), (int)Math.Round(pic.Height - (y2s - yOffset)));
                var p3 = new Point((int)Math.Round(x3s), (int)Math.Round(pic.Height - (y3s - yOffset)));

                // Four corners 2 px around each point. DrawClosedCurve joins them with a smooth
                // curve, so the marker is a small rounded shape.
                var pr1 = new Point[] { new Point(p1.X-2, p1.Y-2), new Point(p1.X-2, p1.Y+2), new Point(p1.X+2, p1.Y+2), new Point(p1.X+2, p1.Y-2) };
                var pr2 = new Point[] { new Point(p2.X-2, p2.Y-2), new Point(p2.X-2, p2.Y+2), new Point(p2.X+2, p2.Y+2), new Point(p2.X+2, p2.Y-2) };
                var pr3 = new Point[] { new Point(p3.X-2, p3.Y-2), new Point(p3.X-2, p3.Y+2), new Point(p3.X+2, p3.Y+2), new Point(p3.X+2, p3.Y-2) };

                /* ----------------------------- render ------------------------- */
                try
                {
                    // The dashed setup pen is switched to solid blue 2 px for both the markers and
                    // the chain.
                    pen.Width      = 2;
                    pen.DashStyle  = DashStyle.Solid;
                    pen.Color      = Color.Blue;

                    // The casts truncate toward zero, so the grid indices are whole multiples of
                    // gridStep, which BEX.O filled through ref.
                    int rXf = (int)(x3 / gridStep);
                    int rXi = (int)(x1 / gridStep);

                    // Turns the pixel offset back into world units. The top edge adds the world
                    // height the bitmap shows at the shared scale, span·height/width.
                    double yBottomW = yOffset / yScale;                    // world units
                    double yTopW    = span * (pic.Height / (double)pic.Width) + yOffset / yScale;

                    int rYbottom = (int)(yBottomW / gridStep);
                    int rYtop    = (int)(yTopW / gridStep);

                    // bitmap viewport -----------------------------------------
                    XEX.O(rXf, rYtop, 1, ref scaleX, ref scaleY, gridStep, gridStep, 0,
                          pic.Height, pic.Width, 0, rXi);

                    // axes and grid -------------------------------------------
                    XEX.O(rXf, rXi, rYtop, rYbottom, scaleX, scaleX, gridStep, gridStep,
                          unitsX, unitsY,
                          diy.Settings.EN, (double)diy.Settings.JN, 3, 35, 35,
                          font_label, (Font)null, bmpArea, graph,
                          diy.Settings.InterfaceColors, false, false, true, 0d);

                    // point labels and markers --------------------------------
                    graph.DrawString(pont1, font_label, brush, (int)x1s + 5, (float)(pic.Height - (int)(y1s - yOffset + 17)), sFormat);
                    graph.DrawClosedCurve(pen, pr1);

                    graph.DrawString(pont2, font_label, brush, (int)x2s + 5, (float)(pic.Height - (int)(y2s - yOffset + 25)), sFormat);
                    graph.DrawClosedCurve(pen, pr2);

                    graph.DrawString(pont3, font_label, brush, (int)x3s - 25, (float)(pic.Height - (int)(y3s - yOffset + 17)), sFormat);
                    graph.DrawClosedCurve(pen, pr3);

                    // catenary chain -----------------------------------------
                    for (int i = 1; i <= n; i++)
                    {
                        // Joins consecutive samples, so n segments run from point 1 to the last
                        // sample. Each end is truncated to whole pixels.
                        graph.DrawLine(pen,
                            (int)coordChain[i - 1, 0], pic.Height - (int)(coordChain[i - 1, 1] - yOffset),
                            (int)coordChain[i,     0], pic.Height - (int)(coordChain[i,     1] - yOffset));
                    }

                    // origin (y=0) line ---------------------------------------
                    pen = new Pen(Color.Brown);
                    // Placed from the bottom grid index times gridStep at scaleX, which the
                    // viewport call filled.
                    graph.DrawLine(pen,
                        0, bmpArea.NN - (int)Math.Round(-rYbottom * gridStep * scaleX, 0),
                        pic.Width, bmpArea.NN - (int)Math.Round(-rYbottom * gridStep * scaleX, 0));

                    // border ---------------------------------------------------
                    pen = new Pen(Color.Black);
                    // The 1-pixel inset keeps the right and bottom edges inside the bitmap.
                    graph.DrawRectangle(pen, 0, 0, pic.Width - 1, pic.Height - 1);
                }
                catch (Exception ex) { VL.O(ex); }
            }
        }

        /// <summary>
        /// Takes no arguments and does nothing. The three-argument RN call in calculateCatenary
        /// binds to a different overload.
        /// </summary>
        public void RN() { }

        public void VN() { }

        // ── event handlers ────────────────────────────────────────────────────
        private void CloseWindow(object s, EventArgs e) => Close();

        /// <summary>
        /// Invoke from the UI thread runs SetDefaultSize at once, before the handler returns.
        /// </summary>
        private void radButton2_Click(object s, EventArgs e)
        {
            Invoke((MethodInvoker)SetDefaultSize);
        }

        private void calculateCatenary(object s, EventArgs e)
        {
            // Starts far above any tolerance, so the Newton loop runs at least once when it is
            // entered.
            double error = 1e09;
            int    iterations = 0;
            bool   failed = false;

            // A fresh bitmap on every click, slightly smaller than the fixed PlotArea used in
            // Draw_Graph.
            var origBm = new Bitmap(891, 679);
            // A null Value and unparsable text both become 0, and parsing follows the current
            // culture.
            double x1 = double.TryParse((textBoxX1.Value ?? 0).ToString(), out double d) ? d : 0;
            double y1 = double.TryParse((textBoxY1.Value ?? 0).ToString(), out d) ? d : 0;
            double x2 = double.TryParse((textBoxX2.Value ?? 0).ToString(), out d) ? d : 0;
            double y2 = double.TryParse((textBoxY2.Value ?? 0).ToString(), out d) ? d : 0;
            double x3 = double.TryParse((textBoxX3.Value ?? 0).ToString(), out d) ? d : 0;
            double y3 = double.TryParse((textBoxY3.Value ?? 0).ToString(), out d) ? d : 0;

            // Equal x values make the starting-guess denominators zero. Each pair gets its own
            // message and the method stops before any box or drawing changes.
            if (x1 == x2) { VL.NN(((MainApplication)diy).O.O(GDN.O(62640)) + GDN.O(162460)); return; }
            if (x3 == x2) { VL.NN(((MainApplication)diy).O.O(GDN.O(62640)) + GDN.O(162477)); return; }
            if (x1 == x3) { VL.NN(((MainApplication)diy).O.O(GDN.O(62640)) + GDN.O(162494)); return; }

            double c, a;
            // All three y equal means a flat line: c = 1e06 makes the cosh nearly constant, and
            // the Newton loop is skipped. When only y1 ≈ y2, symmetry puts a midway between x1 and
            // x2, and c comes from the parabola (x−a)²/(2c) through points 1 and 3.
            if (Math.Abs(y1 - y2) < HFX.NX && Math.Abs(y3 - y2) < HFX.NX)
            { a = (x1 + x2) / 2; c = 1e06; }
            else if (Math.Abs(y1 - y2) < HFX.NX)
            { a = (x1 + x2) / 2; c = (Math.Pow(x1 - a, 2) - Math.Pow(x3 - a, 2)) / (2 * (y1 - y3)); }
            else
            {
                // General case. c·cosh(u/c) ≈ c + u²/(2c), so the catenary is treated as a
                // parabola through all three points. The y differences eliminate the constant
                // terms and leave linear equations for a, then for c.
                a = ((y1 - y3) / (y1 - y2) * (Math.Pow(x1,2) - Math.Pow(x2,2)) -
                     (Math.Pow(x1,2) - Math.Pow(x3,2))) /
                    (2 * (y1 - y3) / (y1 - y2) * (x1 - x2) - 2 * (x1 - x3));

                c = (Math.Pow(x1,2) - Math.Pow(x2,2) - 2 * a * (x1 - x2))
                    / (2 * (y1 - y2));
            }

            // The starting values go into the hidden boxes before refinement; A_Var also gets
            // overwritten by the x-box handler.
            C_var .Value = c;
            A_Var .Value = a;

            /* iterative solve (Newton–Raphson) --------------------------------*/
            if (c < 1e06)
            {
                // Newton iteration on two unknowns, capped at 100 steps. It ends when the relative
                // change in the length of (c, a) falls below HFX.TN.
                while (error > HFX.TN && iterations < 100)
                {
                    iterations++;
                    // f1 and f2 require the curve differences between x1 and x2, and between x1
                    // and x3, to equal the y differences; b cancels, so only c and a are unknown.
                    double f1 = c * Math.Cosh((x1 - a) / c) - c * Math.Cosh((x2 - a) / c) - y1 + y2;
                    double f2 = c * Math.Cosh((x1 - a) / c) - c * Math.Cosh((x3 - a) / c) - y1 + y3;
                    // Jacobian entries: f3 and f4 are the derivatives of f1 and f2 with respect to
                    // c, and f5 and f6 are those with respect to a.
                    double f3 = -((x1 - a) / c) * Math.Sinh((x1 - a) / c) + Math.Cosh((x1 - a) / c) +
                                (x2 - a) / c * Math.Sinh((x2 - a) / c) - Math.Cosh((x2 - a) / c);
                    double f4 = -((x1 - a) / c) * Math.Sinh((x1 - a) / c) + Math.Cosh((x1 - a) / c) +
                                (x3 - a) / c * Math.Sinh((x3 - a) / c) - Math.Cosh((x3 - a) / c);
                    double f5 = -Math.Sinh((x1 - a) / c) + Math.Sinh((x2 - a) / c);
                    double f6 = -Math.Sinh((x1 - a) / c) + Math.Sinh((x3 - a) / c);
                    double det = f3*f6 - f5*f4;

                    double cOld = c, aOld = a;
                    // Cramer's rule on the 2×2 system gives the step. c changes first, but a's
                    // step still uses the f values from the same pass.
                    c -= 1/det * (f1*f6 - f5*f2);
                    // A runaway c marks the fit as failed. The values are still rounded and shown,
                    // but the plot is left blank.
                    if (Math.Abs(c) > HFX.GN) { VL.AN(GDN.O(162511)); failed = true; break; }

                    a -= 1/det * (f3*f2 - f1*f4);
                    error = Math.Abs(Math.Sqrt(Math.Pow(c,2) + Math.Pow(a,2)) /
                                     Math.Sqrt(Math.Pow(cOld,2) + Math.Pow(aOld,2)) - 1);
                }
            }

            // With c and a fixed, point 1 gives the vertical shift b, computed before rounding.
            double b = y1 - c * Math.Cosh((x1 - a) / c);

            // Two decimals are used for both the displayed values and the plotted curve.
            c = Math.Round(c, 2);
            b = Math.Round(b, 2);
            a = Math.Round(a, 2);

            textBoxC .Value = c;
            textBoxB .Value = b;
            textBoxA .Value = a;

            // For non-metric projects the inputs and results are converted with ImperialConversion.XN before
            // drawing only. The boxes keep the unconverted values.
            if (projUnits == PRIROBEXLibrary.Enums.ProjectUnits.metric)
                Draw_Graph(x1, y1, x2, y2, x3, y3, c, a, b, failed, origBm);
            else
                Draw_Graph(ImperialConversion.XN(x1, true), ImperialConversion.XN(y1, true), ImperialConversion.XN(x2, true),
                           ImperialConversion.XN(y2, true), ImperialConversion.XN(x3, true), ImperialConversion.XN(y3, true),
                           ImperialConversion.XN(c, true),  ImperialConversion.XN(a, true),  ImperialConversion.XN(b, true),
                           failed,          origBm);

            RN(ref origBm, 1d, this);
            XEX.O(dhz, panelPicture, data_pic);
        }

        /// <summary>
        /// Wired to both X1 and X3, so A_Var tracks the span midpoint as the user types: x1 −30 and
        /// x3 250 give 110.
        /// </summary>
        private void textBoxX_TextChanged(object s, EventArgs e)
        {
            if (double.TryParse((textBoxX1.Value ?? 0).ToString(), out double x1) &&
                double.TryParse((textBoxX3.Value ?? 0).ToString(), out double x3))
            {
                A_Var.Value = (x3 + x1) / 2;
            }
        }

        private void FD_Enter(object s, EventArgs e) { }

        private void FD_Load(object s, EventArgs e)
        {
            ((MainApplication)diy).O.O(this);
            QR.O(panel1);
        }

        /// <summary>
        /// Supplies the message shown when a value is rejected during validation.
        /// </summary>
        private void textBox_InvalidValue(object s, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));
        }

        private void simpleButton1_Click(object s, EventArgs e)
        {
            // Returns quietly when no plot has been shown yet.
            if (dhz.Image == null) return;
            Clipboard.SetImage(dhz.Image);
        }

        /// <summary>
        /// Cancelling keeps focus in the box until its value parses, and an empty box counts as
        /// valid.
        /// </summary>
        private void textBoxX1_Validating(object s, CancelEventArgs e) => e.Cancel = !invg(textBoxX1);
        private void textBoxY1_Validating(object s, CancelEventArgs e) => e.Cancel = !invg(textBoxY1);
        private void textBoxX2_Validating(object s, CancelEventArgs e) => e.Cancel = !invg(textBoxX2);
        private void textBoxY2_Validating(object s, CancelEventArgs e) => e.Cancel = !invg(textBoxY2);
        private void textBoxX3_Validating(object s, CancelEventArgs e) => e.Cancel = !invg(textBoxX3);
        private void textBoxY3_Validating(object s, CancelEventArgs e) => e.Cancel = !invg(textBoxY3);
        private void C_var_Validating    (object s, CancelEventArgs e) => e.Cancel = !invg(C_var);
        private void A_Var_Validating    (object s, CancelEventArgs e) => e.Cancel = !invg(A_Var);

        /// <summary>
        /// Null is treated as 0 and so passes; only text that fails double.TryParse fails the
        /// check.
        /// </summary>
        private bool invg(UnitTextEdit tb)
        {
            object v = tb.Value; if (v == null) v = 0;
            return double.TryParse(v.ToString(), out _);
        }

        private void buttonHidden_Click(object s, EventArgs e) { }

        // ── cleanup ───────────────────────────────────────────────────────────
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        // ── layout ────────────────────────────────────────────────────────────
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FD));
            panel1 = new PanelControl();
            textBoxA = new UnitTextEdit();
            textBoxB = new UnitTextEdit();
            textBoxC = new UnitTextEdit();
            panelPicture = new Panel();
            dhz = new PictureBox();
            buttonCopyImage = new SimpleButton();
            A_Var = new UnitTextEdit();
            labelA_Var = new LabelControl();
            C_var = new UnitTextEdit();
            labelC_var = new LabelControl();
            labelX1 = new LabelControl();
            buttonHidden = new SimpleButton();
            textBoxY3 = new UnitTextEdit();
            labelY3 = new LabelControl();
            labelC = new LabelControl();
            textBoxX3 = new UnitTextEdit();
            labelY1 = new LabelControl();
            labelB = new LabelControl();
            labelX2 = new LabelControl();
            textBoxY2 = new UnitTextEdit();
            textBoxX2 = new UnitTextEdit();
            labelA = new LabelControl();
            labelX3 = new LabelControl();
            textBoxY1 = new UnitTextEdit();
            buttonCalculate = new SimpleButton();
            labelY2 = new LabelControl();
            textBoxX1 = new UnitTextEdit();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)textBoxA.Properties).BeginInit();
            ((ISupportInitialize)textBoxB.Properties).BeginInit();
            ((ISupportInitialize)textBoxC.Properties).BeginInit();
            panelPicture.SuspendLayout();
            ((ISupportInitialize)dhz).BeginInit();
            ((ISupportInitialize)A_Var.Properties).BeginInit();
            ((ISupportInitialize)C_var.Properties).BeginInit();
            ((ISupportInitialize)textBoxY3.Properties).BeginInit();
            ((ISupportInitialize)textBoxX3.Properties).BeginInit();
            ((ISupportInitialize)textBoxY2.Properties).BeginInit();
            ((ISupportInitialize)textBoxX2.Properties).BeginInit();
            ((ISupportInitialize)textBoxY1.Properties).BeginInit();
            ((ISupportInitialize)textBoxX1.Properties).BeginInit();
            SuspendLayout();
            //
            // panel1
            //
            panel1.AutoSize = true;
            panel1.BorderStyle = BorderStyles.NoBorder;
            panel1.Controls.Add(textBoxA);
            panel1.Controls.Add(textBoxB);
            panel1.Controls.Add(textBoxC);
            panel1.Controls.Add(panelPicture);
            panel1.Controls.Add(buttonCopyImage);
            panel1.Controls.Add(A_Var);
            panel1.Controls.Add(labelA_Var);
            panel1.Controls.Add(C_var);
            panel1.Controls.Add(labelC_var);
            panel1.Controls.Add(labelX1);
            panel1.Controls.Add(buttonHidden);
            panel1.Controls.Add(textBoxY3);
            panel1.Controls.Add(labelY3);
            panel1.Controls.Add(labelC);
            panel1.Controls.Add(textBoxX3);
            panel1.Controls.Add(labelY1);
            panel1.Controls.Add(labelB);
            panel1.Controls.Add(labelX2);
            panel1.Controls.Add(textBoxY2);
            panel1.Controls.Add(textBoxX2);
            panel1.Controls.Add(labelA);
            panel1.Controls.Add(labelX3);
            panel1.Controls.Add(textBoxY1);
            panel1.Controls.Add(buttonCalculate);
            panel1.Controls.Add(labelY2);
            panel1.Controls.Add(textBoxX1);
            panel1.Location = new Point(4, 2);
            panel1.MinimumSize = new Size(647, 295);
            panel1.Name = GDN.O(106808);
            panel1.Size = new Size(669, 400);
            panel1.TabIndex = 517;
            //
            // textBoxA
            //
            textBoxA.O = EJ.none;
            textBoxA.Location = new Point(115, 313);
            textBoxA.AN = 1d;
            textBoxA.Name = GDN.O(162536);
            textBoxA.Properties.Appearance.BackColor = Color.White;
            textBoxA.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxA.Properties.Appearance.Options.UseBackColor = true;
            textBoxA.Properties.Appearance.Options.UseFont = true;
            textBoxA.Properties.Appearance.Options.UseTextOptions = true;
            textBoxA.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxA.Properties.ReadOnly = true;
            textBoxA.Size = new Size(60, 20);
            textBoxA.TabIndex = 529;
            textBoxA.O = 0d;
            textBoxA.Value = null;
            //
            // textBoxB
            //
            textBoxB.O = EJ.none;
            textBoxB.Location = new Point(115, 287);
            textBoxB.AN = 1d;
            textBoxB.Name = GDN.O(162551);
            textBoxB.Properties.Appearance.BackColor = Color.White;
            textBoxB.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxB.Properties.Appearance.Options.UseBackColor = true;
            textBoxB.Properties.Appearance.Options.UseFont = true;
            textBoxB.Properties.Appearance.Options.UseTextOptions = true;
            textBoxB.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxB.Properties.ReadOnly = true;
            textBoxB.Size = new Size(60, 20);
            textBoxB.TabIndex = 528;
            textBoxB.O = 0d;
            textBoxB.Value = null;
            //
            // textBoxC
            //
            textBoxC.O = EJ.none;
            textBoxC.Location = new Point(115, 261);
            textBoxC.AN = 1d;
            textBoxC.Name = GDN.O(162566);
            textBoxC.Properties.Appearance.BackColor = Color.White;
            textBoxC.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxC.Properties.Appearance.Options.UseBackColor = true;
            textBoxC.Properties.Appearance.Options.UseFont = true;
            textBoxC.Properties.Appearance.Options.UseTextOptions = true;
            textBoxC.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxC.Properties.ReadOnly = true;
            textBoxC.Size = new Size(60, 20);
            textBoxC.TabIndex = 527;
            textBoxC.O = 0d;
            textBoxC.Value = null;
            //
            // panelPicture
            //
            panelPicture.BackColor = Color.White;
            panelPicture.BorderStyle = BorderStyle.Fixed3D;
            panelPicture.Controls.Add(dhz);
            panelPicture.Location = new Point(199, 29);
            panelPicture.Name = GDN.O(62663);
            panelPicture.Size = new Size(446, 340);
            panelPicture.TabIndex = 526;
            //
            // dhz
            //
            dhz.BackColor = Color.White;
            dhz.Cursor = Cursors.Default;
            dhz.Location = new Point(0, 0);
            dhz.Margin = new Padding(0);
            dhz.Name = GDN.O(83231);
            dhz.Size = new Size(420, 320);
            dhz.TabIndex = 515;
            dhz.TabStop = false;
            //
            // buttonCopyImage
            //
            buttonCopyImage.ImageOptions.Image = (Image)resources.GetObject(GDN.O(83250));
            buttonCopyImage.Location = new Point(199, 4);
            buttonCopyImage.Name = GDN.O(83303);
            buttonCopyImage.Size = new Size(24, 24);
            buttonCopyImage.TabIndex = 521;
            buttonCopyImage.ToolTip = GDN.O(83318);
            buttonCopyImage.Click += new EventHandler(simpleButton1_Click);
            //
            // A_Var
            //
            A_Var.O = EJ.none;
            A_Var.Location = new Point(115, 208);
            A_Var.AN = 1d;
            A_Var.Name = GDN.O(162581);
            A_Var.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            A_Var.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            A_Var.Properties.Appearance.Options.UseBackColor = true;
            A_Var.Properties.Appearance.Options.UseFont = true;
            A_Var.Properties.Appearance.Options.UseTextOptions = true;
            A_Var.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            A_Var.Size = new Size(60, 20);
            A_Var.TabIndex = 150;
            A_Var.O = 0d;
            A_Var.Value = null;
            A_Var.Visible = false;
            A_Var.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            A_Var.Validating += new CancelEventHandler(A_Var_Validating);
            //
            // labelA_Var
            //
            labelA_Var.AutoEllipsis = true;
            labelA_Var.AutoSizeMode = LabelAutoSizeMode.None;
            labelA_Var.Location = new Point(6, 209);
            labelA_Var.Name = GDN.O(162592);
            labelA_Var.Size = new Size(100, 13);
            labelA_Var.TabIndex = 520;
            labelA_Var.Text = GDN.O(162603);
            labelA_Var.ToolTip = GDN.O(162616);
            labelA_Var.Visible = false;
            //
            // C_var
            //
            C_var.O = EJ.none;
            C_var.Location = new Point(115, 182);
            C_var.AN = 1d;
            C_var.Name = GDN.O(162653);
            C_var.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            C_var.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            C_var.Properties.Appearance.Options.UseBackColor = true;
            C_var.Properties.Appearance.Options.UseFont = true;
            C_var.Properties.Appearance.Options.UseTextOptions = true;
            C_var.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            C_var.Size = new Size(60, 20);
            C_var.TabIndex = 100;
            C_var.O = 0d;
            C_var.Value = null;
            C_var.Visible = false;
            C_var.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            C_var.Validating += new CancelEventHandler(C_var_Validating);
            //
            // labelC_var
            //
            labelC_var.AutoEllipsis = true;
            labelC_var.AutoSizeMode = LabelAutoSizeMode.None;
            labelC_var.Location = new Point(6, 183);
            labelC_var.Name = GDN.O(162664);
            labelC_var.Size = new Size(100, 13);
            labelC_var.TabIndex = 519;
            labelC_var.Text = GDN.O(162675);
            labelC_var.ToolTip = GDN.O(162688);
            labelC_var.Visible = false;
            //
            // labelX1
            //
            labelX1.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            labelX1.Appearance.Options.UseFont = true;
            labelX1.AutoEllipsis = true;
            labelX1.AutoSizeMode = LabelAutoSizeMode.None;
            labelX1.Location = new Point(6, 29);
            labelX1.Name = GDN.O(162723);
            labelX1.Size = new Size(100, 13);
            labelX1.TabIndex = 506;
            labelX1.Text = GDN.O(162734);
            labelX1.ToolTip = GDN.O(162747);
            //
            // buttonHidden
            //
            buttonHidden.Location = new Point(115, 346);
            buttonHidden.Name = GDN.O(162770);
            buttonHidden.Size = new Size(60, 23);
            buttonHidden.TabIndex = 516;
            buttonHidden.Text = GDN.O(143934);
            buttonHidden.Visible = false;
            buttonHidden.Click += new EventHandler(buttonHidden_Click);
            //
            // textBoxY3
            //
            textBoxY3.O = EJ.none;
            textBoxY3.Location = new Point(115, 156);
            textBoxY3.AN = 1d;
            textBoxY3.Name = GDN.O(70956);
            textBoxY3.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textBoxY3.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxY3.Properties.Appearance.Options.UseBackColor = true;
            textBoxY3.Properties.Appearance.Options.UseFont = true;
            textBoxY3.Properties.Appearance.Options.UseTextOptions = true;
            textBoxY3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxY3.Size = new Size(60, 20);
            textBoxY3.TabIndex = 9;
            textBoxY3.O = 0d;
            textBoxY3.Value = null;
            textBoxY3.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            textBoxY3.Validating += new CancelEventHandler(textBoxY3_Validating);
            //
            // labelY3
            //
            labelY3.AutoEllipsis = true;
            labelY3.AutoSizeMode = LabelAutoSizeMode.None;
            labelY3.Location = new Point(6, 157);
            labelY3.Name = GDN.O(162785);
            labelY3.Size = new Size(100, 13);
            labelY3.TabIndex = 505;
            labelY3.Text = GDN.O(162796);
            labelY3.ToolTip = GDN.O(162809);
            //
            // labelC
            //
            labelC.AutoEllipsis = true;
            labelC.AutoSizeMode = LabelAutoSizeMode.None;
            labelC.Location = new Point(6, 264);
            labelC.Name = GDN.O(155763);
            labelC.Size = new Size(100, 13);
            labelC.TabIndex = 514;
            labelC.Text = GDN.O(91298);
            labelC.ToolTip = GDN.O(162688);
            //
            // textBoxX3
            //
            textBoxX3.O = EJ.none;
            textBoxX3.Location = new Point(115, 130);
            textBoxX3.AN = 1d;
            textBoxX3.Name = GDN.O(162842);
            textBoxX3.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textBoxX3.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxX3.Properties.Appearance.Options.UseBackColor = true;
            textBoxX3.Properties.Appearance.Options.UseFont = true;
            textBoxX3.Properties.Appearance.Options.UseTextOptions = true;
            textBoxX3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxX3.Size = new Size(60, 20);
            textBoxX3.TabIndex = 5;
            textBoxX3.O = 0d;
            textBoxX3.Value = null;
            textBoxX3.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            textBoxX3.TextChanged += new EventHandler(textBoxX_TextChanged);
            textBoxX3.Validating += new CancelEventHandler(textBoxX3_Validating);
            //
            // labelY1
            //
            labelY1.AutoEllipsis = true;
            labelY1.AutoSizeMode = LabelAutoSizeMode.None;
            labelY1.Location = new Point(6, 53);
            labelY1.Name = GDN.O(162853);
            labelY1.Size = new Size(100, 13);
            labelY1.TabIndex = 501;
            labelY1.Text = GDN.O(162864);
            labelY1.ToolTip = GDN.O(162877);
            //
            // labelB
            //
            labelB.AutoEllipsis = true;
            labelB.AutoSizeMode = LabelAutoSizeMode.None;
            labelB.Location = new Point(6, 290);
            labelB.Name = GDN.O(68731);
            labelB.Size = new Size(100, 13);
            labelB.TabIndex = 513;
            labelB.Text = GDN.O(162914);
            labelB.ToolTip = GDN.O(162616);
            //
            // labelX2
            //
            labelX2.AutoEllipsis = true;
            labelX2.AutoSizeMode = LabelAutoSizeMode.None;
            labelX2.Location = new Point(6, 79);
            labelX2.Name = GDN.O(162925);
            labelX2.Size = new Size(100, 13);
            labelX2.TabIndex = 502;
            labelX2.Text = GDN.O(162936);
            labelX2.ToolTip = GDN.O(162949);
            //
            // textBoxY2
            //
            textBoxY2.O = EJ.none;
            textBoxY2.Location = new Point(115, 104);
            textBoxY2.AN = 1d;
            textBoxY2.Name = GDN.O(162986);
            textBoxY2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textBoxY2.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxY2.Properties.Appearance.Options.UseBackColor = true;
            textBoxY2.Properties.Appearance.Options.UseFont = true;
            textBoxY2.Properties.Appearance.Options.UseTextOptions = true;
            textBoxY2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxY2.Size = new Size(60, 20);
            textBoxY2.TabIndex = 4;
            textBoxY2.O = 0d;
            textBoxY2.Value = null;
            textBoxY2.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            textBoxY2.Validating += new CancelEventHandler(textBoxY2_Validating);
            //
            // textBoxX2
            //
            textBoxX2.O = EJ.none;
            textBoxX2.Location = new Point(115, 78);
            textBoxX2.AN = 1d;
            textBoxX2.Name = GDN.O(162997);
            textBoxX2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textBoxX2.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxX2.Properties.Appearance.Options.UseBackColor = true;
            textBoxX2.Properties.Appearance.Options.UseFont = true;
            textBoxX2.Properties.Appearance.Options.UseTextOptions = true;
            textBoxX2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxX2.Size = new Size(60, 20);
            textBoxX2.TabIndex = 3;
            textBoxX2.O = 0d;
            textBoxX2.Value = null;
            textBoxX2.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            textBoxX2.Validating += new CancelEventHandler(textBoxX2_Validating);
            //
            // labelA
            //
            labelA.AutoEllipsis = true;
            labelA.AutoSizeMode = LabelAutoSizeMode.None;
            labelA.Location = new Point(6, 316);
            labelA.Name = GDN.O(163008);
            labelA.Size = new Size(100, 13);
            labelA.TabIndex = 512;
            labelA.Text = GDN.O(163017);
            labelA.ToolTip = GDN.O(162616);
            //
            // labelX3
            //
            labelX3.AutoEllipsis = true;
            labelX3.AutoSizeMode = LabelAutoSizeMode.None;
            labelX3.Location = new Point(6, 131);
            labelX3.Name = GDN.O(163028);
            labelX3.Size = new Size(100, 13);
            labelX3.TabIndex = 504;
            labelX3.Text = GDN.O(163039);
            labelX3.ToolTip = GDN.O(163052);
            //
            // textBoxY1
            //
            textBoxY1.O = EJ.none;
            textBoxY1.Location = new Point(115, 52);
            textBoxY1.AN = 1d;
            textBoxY1.Name = GDN.O(70923);
            textBoxY1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textBoxY1.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxY1.Properties.Appearance.Options.UseBackColor = true;
            textBoxY1.Properties.Appearance.Options.UseFont = true;
            textBoxY1.Properties.Appearance.Options.UseTextOptions = true;
            textBoxY1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxY1.Size = new Size(60, 20);
            textBoxY1.TabIndex = 2;
            textBoxY1.O = 0d;
            textBoxY1.Value = null;
            textBoxY1.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            textBoxY1.Validating += new CancelEventHandler(textBoxY1_Validating);
            //
            // buttonCalculate
            //
            buttonCalculate.Location = new Point(115, 234);
            buttonCalculate.Name = GDN.O(136963);
            buttonCalculate.Size = new Size(60, 23);
            buttonCalculate.TabIndex = 17;
            buttonCalculate.Text = GDN.O(89390);
            buttonCalculate.Click += new EventHandler(calculateCatenary);
            //
            // labelY2
            //
            labelY2.AutoEllipsis = true;
            labelY2.AutoSizeMode = LabelAutoSizeMode.None;
            labelY2.Location = new Point(6, 105);
            labelY2.Name = GDN.O(163071);
            labelY2.Size = new Size(100, 13);
            labelY2.TabIndex = 503;
            labelY2.Text = GDN.O(163082);
            labelY2.ToolTip = GDN.O(163095);
            //
            // textBoxX1
            //
            textBoxX1.O = EJ.none;
            textBoxX1.Location = new Point(115, 26);
            textBoxX1.AN = 1d;
            textBoxX1.Name = GDN.O(163146);
            textBoxX1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textBoxX1.Properties.Appearance.Font = new Font(GDN.O(7319), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxX1.Properties.Appearance.Options.UseBackColor = true;
            textBoxX1.Properties.Appearance.Options.UseFont = true;
            textBoxX1.Properties.Appearance.Options.UseTextOptions = true;
            textBoxX1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            textBoxX1.Size = new Size(60, 20);
            textBoxX1.TabIndex = 1;
            textBoxX1.O = 0d;
            textBoxX1.Value = null;
            textBoxX1.InvalidValue += new InvalidValueExceptionEventHandler(textBox_InvalidValue);
            textBoxX1.TextChanged += new EventHandler(textBoxX_TextChanged);
            textBoxX1.Validating += new CancelEventHandler(textBoxX1_Validating);
            //
            // FD
            //
            ClientSize = new Size(687, 420);
            Controls.Add(panel1);
            IconOptions.Icon = (Icon)resources.GetObject(GDN.O(163157));
            MinimumSize = new Size(670, 410);
            Name = GDN.O(163216);
            Text = GDN.O(163241);
            Load += new EventHandler(FD_Load);
            Enter += new EventHandler(FD_Enter);
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)textBoxA.Properties).EndInit();
            ((ISupportInitialize)textBoxB.Properties).EndInit();
            ((ISupportInitialize)textBoxC.Properties).EndInit();
            panelPicture.ResumeLayout(false);
            ((ISupportInitialize)dhz).EndInit();
            ((ISupportInitialize)A_Var.Properties).EndInit();
            ((ISupportInitialize)C_var.Properties).EndInit();
            ((ISupportInitialize)textBoxY3.Properties).EndInit();
            ((ISupportInitialize)textBoxX3.Properties).EndInit();
            ((ISupportInitialize)textBoxY2.Properties).EndInit();
            ((ISupportInitialize)textBoxX2.Properties).EndInit();
            ((ISupportInitialize)textBoxY1.Properties).EndInit();
            ((ISupportInitialize)textBoxX1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The form's MinimumSize of 670×410 caps how far this can shrink it, so the height stays
        /// at 410.
        /// </summary>
        private void SetDefaultSize()
        {
            Size = new Size(682, 356);
        }
    }
}
