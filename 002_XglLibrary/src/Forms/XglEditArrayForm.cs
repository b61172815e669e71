/*
 * Shows a dialog where the user enters element counts and spacings along X, Y and Z plus a
 * rotation angle, and previews the resulting planar grid as a picture. Every edit to a count,
 * spacing or angle field calls PlotArray. PlotArray reads the fields and passes the numbers to
 * DrawArray, which renders onto a fresh 891x679 bitmap. ObjPanel then hands that bitmap to the
 * picture box, and ZoomExtention fits the picture box to its panel. The Apply button raises
 * OnApply so the owner can read the public properties, and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Numerics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


using XglLibrary.Classes;
using XglLibrary.Classes.HelpersAndGlobals;
using System.Drawing.Text;
using DevExpress.XtraEditors.Repository;

namespace XglLibrary.Forms {
    public class XglEditArrayForm : XglBaseForm
    {
        /// <summary>
        /// DistX, NoX and the other Dist/No getters return the public fields declared below as they
        /// stand; unlike Rows, Columns and Layers they do not read the editors.
        /// </summary>
        public double DistX
        {
            get { return _distX; }
        }

        public int NoX
        {
            get { return _numX; }
        }

        public double DistY
        {
            get { return _distY; }
        }

        public int NoY
        {
            get { return _numY; }
        }

        public double DistZ
        {
            get { return _distZ; }
        }

        public int NoZ
        {
            get { return _numZ; }
        }

        /// <summary>
        /// Rows counts along Y, Columns along X and Layers along Z; each returns 0 when the editor
        /// text does not parse as an int.
        /// </summary>
        public int Rows
        {
            get
            {
                int nRead;
                if (!(int.TryParse(txtNoElemY.Text, out nRead)))
                {
                    return 0;
                }
                else
                {
                    return nRead;
                }
            }
        }

        public int Columns
        {
            get
            {
                int nRead;
                if (!(int.TryParse(txtNoElemX.Text, out nRead)))
                {
                    return 0;
                }
                else
                {
                    return nRead;
                }
            }
        }

        public int Layers
        {
            get
            {
                int nRead;
                if (!(int.TryParse(txtNoElemZ.Text, out nRead)))
                {
                    return 0;
                }
                else
                {
                    return nRead;
                }
            }
        }

        /// <summary>
        /// The spacing getters parse with float.TryParse under the current culture, so the decimal
        /// separator follows system settings; unparseable text yields 0.
        /// </summary>
        public float RowsDist
        {
            get
            {
                float nRead;
                if (!(float.TryParse(txtSpacY.Text, out nRead)))
                {
                    return 0;
                }
                else
                {
                    return nRead;
                }
            }
        }

        public float ColumnsDist
        {
            get
            {
                float nRead;
                if (!(float.TryParse(txtSpacX.Text, out nRead)))
                {
                    return 0;
                }
                else
                {
                    return nRead;
                }
            }
        }

        public float LayerDist
        {
            get
            {
                float nRead;
                if (!(float.TryParse(txtSpacZ.Text, out nRead)))
                {
                    return 0;
                }
                else
                {
                    return nRead;
                }
            }
        }

        /// <summary>
        /// Returned in degrees exactly as typed; only PlotArray converts to radians.
        /// </summary>
        public float Angle
        {
            get
            {
                float nRead;
                if (float.TryParse(txtAngle.Text, out nRead))
                {
                    return nRead;
                }

                return 0;
            }
        }

        /// <summary>
        /// Returns the array instance itself, so callers that change elements change the form's
        /// grid.
        /// </summary>
        public Complex[,] ArrayCoords
        {
            get
            {
                return _array_coords;
            }
        }

        // ___ Form variables _______________________________________________________________

        XglLanguageManager _lang;
        /// <summary>
        /// Set only by the captioned constructor; InvalidValue reads _lang and SetInputUM reads
        /// _unit.
        /// </summary>
        XglUnitsStandard _unit;


        // ___ My Variables _______________________________________________________________

        private Graphics _graph;
        /// <summary>
        /// _my_draw is the bitmap currently shown in pBoxGraph; _area_draw is a blank bitmap of the
        /// same size made in ObjPanel.
        /// </summary>
        private Bitmap _area_draw;
        private Bitmap _my_draw;
        /// <summary>
        /// Font for the red Z-count label that DrawArray writes in the top right corner.
        /// </summary>
        private Font moFont = new Font("Arial Narrow", 20, FontStyle.Bold);

        // ___ private variables _______________________________________________________________

        private Complex[,] _array_coords;
        /// <summary>
        /// Public backing fields for DistX/NoX, DistY/NoY and DistZ/NoZ.
        /// </summary>
        public double _distX;
        public int _numX;
        public double _distY;
        public int _numY;
        public double _distZ;
        public int _numZ;

        // ___ Designer variables _______________________________________________________________

        private IContainer components;
        private LabelControl lblZ;
        private SpinEdit txtNoElemZ;
        private LabelControl lblNoElementsZ;
        private LabelControl lblSpacZ;
        private LabelControl lblY;
        private LabelControl lblX;
        private SpinEdit txtNoElemY;
        private LabelControl lblNoElementsY;
        private LabelControl lblSpacY;
        private SpinEdit txtNoElemX;
        private Panel pan;
        /// <summary>
        /// Public so the owner can reach the preview image; btnCopy_Click copies its Image.
        /// </summary>
        public PictureBox pBoxGraph;
        private SimpleButton btnCopy;
        private LabelControl lblNoElementsX;
        private SimpleButton btnApply;
        private LabelControl lblSpacX;
        private LabelControl lblAngle;
        private TextEdit txtAngle;
        private TextEdit txtSpacZ;
        private TextEdit txtSpacY;
        private TextEdit txtSpacX;

        // ___ event EventHandler _______________________________________________________________

        public event EventHandler OnApply;

        // ___ Public List<XglLine> _lines_to_store _______________________________________________________________

        public List<XglLine> _lines_to_store = new List<XglLine>();

        // ___ PUBLIC CLASS  PUBLIC SUB  NEW_  TOPICS  _______________________________________________________________

        public XglEditArrayForm() : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the language manager and unit standard; the parameterless constructor leaves both
        /// unset.
        /// </summary>
        public XglEditArrayForm(string caption, XglLanguageManager lang, XglUnitsStandard unit) : base(caption, lang)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            _lang = lang;
            _unit = unit;
        }

        // ___ PUBLIC CLASS  PRIVATE SUB  EVENT  TOPICS  _______________________________________________________________

        private void EventCalculate(object sender, EventArgs e)
        {
            // Recomputes, then redraws the preview from the current field values.
            Calculate();
            PlotArray();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Raised before Close so handlers can still read the properties while the form is
            // open.
            OnApply?.Invoke(this, e);
            Close();
        }

        private void Calculate()
        {
        }

        public void SetInputUM()
        {
            // Walks only the form's direct children; labels nested inside other containers are not
            // rewritten.
            foreach (Control c in Controls)
            {
                if (c is LabelControl)
                {
                    LabelControl lbl = (LabelControl)c;
                    // Swapping the unit prefix inside the brackets turns "Spacing [m]" into
                    // "Spacing [ft]" or back. Applying the same standard twice changes nothing,
                    // because the target text no longer contains the source prefix.
                    if (_unit == XglUnitsStandard.Imperial)
                    {
                        lbl.Text = lbl.Text.Replace("[m", "[ft");
                    }
                    else
                    {
                        lbl.Text = lbl.Text.Replace("[ft", "[m");
                    }


                }
            }

        }

        private void XglEditMeshForm_Load(object sender, EventArgs e)
        {
            // Labels are converted before the first preview is drawn on load.
            SetInputUM();
            PlotArray();
        }

        public void ObjPanel(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                // Keeps the given bitmap as the shown image and points _graph at it, so later
                // drawing through _graph lands on the displayed picture.
                _my_draw = myBitmap;
                pBoxGraph.Image = _my_draw;
                _area_draw = new Bitmap(_my_draw.Width, _my_draw.Height);
                _graph = Graphics.FromImage(_my_draw);
            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }

        private void PlotArray()
        {

            try
            {

                // A new bitmap on each redraw, so no earlier grid remains visible.
                Bitmap bitmap = new Bitmap(891, 679);

                double angleDeg;
                // Text that does not parse counts as 0 degrees.
                angleDeg = double.TryParse(txtAngle.Text, out double numValue) ? numValue : 0;

                // Negative counts are made positive and written back, so the field shows the count
                // actually drawn, e.g. "-3" becomes 3.
                int Nx = Math.Abs(int.TryParse(txtNoElemX.Text, out int numValInt) ? numValInt : 0);
                txtNoElemX.Text = Nx.ToString();

                int Ny = Math.Abs(int.TryParse(txtNoElemY.Text, out numValInt) ? numValInt : 0);
                txtNoElemY.Text = Ny.ToString();

                int Nz = Math.Abs(int.TryParse(txtNoElemZ.Text, out numValInt) ? numValInt : 0);
                txtNoElemZ.Text = Nz.ToString();

                double spacX;
                spacX = double.TryParse(txtSpacX.Text, out numValue) ? numValue : 0;

                double spacY = double.TryParse(txtSpacY.Text, out numValue) ? numValue : 0;

                double spacZ = double.TryParse(txtSpacZ.Text, out numValue) ? numValue : 0;

                // Degrees become radians here: 90 becomes π/2 ≈ 1.5708.
                DrawArray(Nx, spacX, Ny, spacY, Nz, spacZ, Math.PI * angleDeg / 180, bitmap);

            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }

        private void DrawArray(int n_x, double spac_x, int n_y, double spac_y, int n_z, double spac_z, double angle_rad, Bitmap bitmap)
        {
            // Pixel step used for the larger of the two spacings; the other step is scaled to keep
            // their ratio.
            int s_mT = 50;  // semidiagonal of a test mesh in pixel
            int dx, dy;
            double cX = 0;
            double cY = 0;
            double pX = 0;
            double pY = 0;

            // Sized one larger than the counts in both directions; the drawing loop reads only
            // indices 0..n_x-1 and 0..n_y-1.
            Complex[,] array_mesh = new Complex[n_x + 1, n_y + 1];

            double h_max = bitmap.Height;
            double w_max = bitmap.Width;

            _graph = Graphics.FromImage(bitmap);
            SolidBrush b = new SolidBrush(Color.White);
            SolidBrush bAx = new SolidBrush(Color.Red);

            Pen p = new Pen(Color.Black);
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(5, 10);

            p.Width = 1;
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // Example: spac_x = 2 and spac_y = 1 give dx = 50 and dy = round(50·1/2) = 25. If they
            // are equal, the else branch gives dy = 50 and dx = round(50·1/1) = 50.
            if (spac_x > spac_y)
            {
                // Reached only when spac_x is 0 and spac_y is negative; the 50 avoids dividing by
                // zero.
                if (spac_x == 0)
                {
                    dy = 50;
                }
                else
                {
                    dy = (int)Math.Round(s_mT * spac_y / spac_x);

                }
                dx = s_mT;
            }
            else
            {
                dy = s_mT;
                if (spac_y == 0)
                {
                    dx = 50;
                }
                else
                {
                    dx = (int)Math.Round(s_mT * spac_x / spac_y);
                }
            }

            // - create a white rectangle ---
            _graph.FillRectangle(b, 0, 0, bitmap.Width, bitmap.Height);

            // Each i steps from the bitmap centre by dx pixels along the direction angle_rad. A
            // negative spacing walks the opposite way, e.g. angle 0 and dx 50 put column 2 at
            // centre + 100 px in x.
            for (int i = 0; i <= n_x; i++)
            {
                if (spac_x > 0)
                {
                    cX = w_max / 2 + i * dx * Math.Cos(angle_rad);
                    cY = h_max / 2 + i * dx * Math.Sin(angle_rad);
                }
                else if (spac_x < 0)
                {
                    cX = w_max / 2 - i * dx * Math.Cos(angle_rad);
                    cY = h_max / 2 - i * dx * Math.Sin(angle_rad);
                }
                else
                {
                    // With zero X spacing every column sits at the same point, one pixel from the
                    // centre along the angle.
                    cX = w_max / 2 + Math.Cos(angle_rad);
                    cY = h_max / 2 + Math.Sin(angle_rad);
                }
                for (int j = 0; j < n_y; j++)
                {
                    if (spac_y > 0)
                    {
                        // Rows step by dy perpendicular to the column direction: at angle 0, pX
                        // stays at cX and pY rises by j·dy.
                        pX = cX - j * dy * Math.Sin(angle_rad);
                        pY = cY + j * dy * Math.Cos(angle_rad);
                    }
                    else if (spac_y < 0)
                    {
                        pX = cX + j * dy * Math.Sin(angle_rad);
                        pY = cY - j * dy * Math.Cos(angle_rad);
                    }
                    else
                    {
                        pX = cX - Math.Sin(angle_rad);
                        pY = cY + Math.Cos(angle_rad);
                    }
                    array_mesh[i, j] = new Complex(pX, pY);

                }
            }

            // --- Draw array ----------------------------------
            try
            {
                p.Width = 2;
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                p.Color = Color.Blue;

                // Draws n_x·n_y circles, shifting the loop indices by one to read slots 0..n-1 of
                // array_mesh.
                for (int i = 1; i <= n_x; i++)
                {
                    for (int j = 1; j <= n_y; j++)
                    {
                        // The y value is subtracted from the bitmap height so larger y appears
                        // higher on screen. The integer terms s_mT/6 = 8 and s_mT/3 = 16 centre a
                        // 16-pixel circle on each point.
                        _graph.DrawEllipse(p, (int)array_mesh[i - 1, j - 1].Real - s_mT / 6, bitmap.Height - (int)(array_mesh[i - 1, j - 1].Imaginary + s_mT / 6), s_mT / 3, s_mT / 3);
                    }
                }

                // ---  print multy array factor label ---------
                if (n_z > 1)
                {
                    // The Z count is only labelled, not drawn: shown when there is more than one
                    // layer, prefixed with "-" for negative spacing, and omitted when the spacing
                    // is 0.
                    if (spac_z > 0)
                    {
                        _graph.DrawString(n_z.ToString() + "x", moFont, bAx, new Point(bitmap.Width - 60, 20));
                    }
                    else if (spac_z < 0)
                    {
                        _graph.DrawString("-" + n_z.ToString() + "x", moFont, bAx, new Point(bitmap.Width - 60, 20));
                    }
                }

                // New solid black pen with an arrow end cap, so the axes end in arrowheads at the
                // right and top edges.
                p = new Pen(Color.Black);
                p.CustomEndCap = bigArrow;

                _graph.DrawLine(p, new Point(0, (int)Math.Round(h_max / 2.0, 0)), new Point((int)w_max, (int)Math.Round(h_max / 2.0, 0)));
                _graph.DrawLine(p, new Point((int)Math.Round(w_max / 2.0, 0), (int)h_max), new Point((int)Math.Round(w_max / 2.0, 0), 0));

                // Hands the finished bitmap to the picture box and then fits the box to the panel.
                ObjPanel(ref bitmap, 1, this);
                ZoomExtention(pBoxGraph, pan, _my_draw);

            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }

        public static void ZoomExtention(PictureBox pBoxGraph, Panel pan, Bitmap myDraw)
        {
            try
            {
                pBoxGraph.SizeMode = PictureBoxSizeMode.Normal;

                pBoxGraph.Height = pan.Height - 1;
                // Keeps the panel's aspect ratio at full panel height: a 448x347 panel gives
                // height 346 and width round(346·448/347) − 1 = 447 − 1 = 446.
                pBoxGraph.Width = (int)Math.Round((double)pBoxGraph.Height * pan.Width / (pan.Height), 0) - 1;

                pBoxGraph.Left = 0;
                pBoxGraph.Top = 0;

                // Zoom mode scales the bitmap into the resized box without changing its aspect
                // ratio.
                pBoxGraph.SizeMode = PictureBoxSizeMode.Zoom;

                pBoxGraph.Image = myDraw;
            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }

        private void txtNoElem_TextChanged(object sender, EventArgs e)
        { 
            PlotArray();
        }

        private void txtAngle_TextChanged(object sender, EventArgs e)
        {
            PlotArray();
        }

        private void txtSpac_TextChanged(object sender, EventArgs e)
        {
            PlotArray();
        }

        private void InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            // The message text comes from the language manager, so it follows the current
            // language.
            e.ErrorText = _lang.RetString("ID_ERR_0109");
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies whatever image the preview currently shows.
            Clipboard.SetImage(pBoxGraph.Image);
        }

        private bool IsValidValue(string sTextBox, bool bAngle = false)
        {
            bool bRet;
            // Angles may be any number, including 0; other values must parse and be nonzero.
            bRet = double.TryParse(sTextBox, out double numValue);
            if (bAngle)
                return bRet == true;
            else
                return bRet == true && numValue != 0;
        }

        private void txtSpac_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting e.Cancel keeps focus in the control being validated.
            e.Cancel = !IsValidValue(txtSpacX.Text, false);
            e.Cancel = !IsValidValue(txtSpacY.Text, false);
        }

        private void txtAngle_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any text that parses as a double passes, so an angle of 0 is accepted.
            e.Cancel = !IsValidValue(txtAngle.Text, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XglEditArrayForm));
            this.lblZ = new LabelControl();
            this.txtNoElemZ = new SpinEdit();
            this.lblNoElementsZ = new LabelControl();
            this.lblSpacZ = new LabelControl();
            this.lblY = new LabelControl();
            this.lblX = new LabelControl();
            this.txtNoElemY = new SpinEdit();
            this.lblNoElementsY = new LabelControl();
            this.lblSpacY = new LabelControl();
            this.txtNoElemX = new SpinEdit();
            this.pan = new Panel();
            this.pBoxGraph = new PictureBox();
            this.btnCopy = new SimpleButton();
            this.lblNoElementsX = new LabelControl();
            this.btnApply = new SimpleButton();
            this.lblSpacX = new LabelControl();
            this.lblAngle = new LabelControl();
            this.txtAngle = new TextEdit();
            this.txtSpacZ = new TextEdit();
            this.txtSpacY = new TextEdit();
            this.txtSpacX = new TextEdit();
            ((ISupportInitialize)(this.txtNoElemZ.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtNoElemY.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtNoElemX.Properties)).BeginInit();
            this.pan.SuspendLayout();
            ((ISupportInitialize)(this.pBoxGraph)).BeginInit();
            ((ISupportInitialize)(this.txtAngle.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSpacZ.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSpacY.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSpacX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZ
            // 
            this.lblZ.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblZ.Appearance.Options.UseFont = true;
            this.lblZ.AutoEllipsis = true;
            this.lblZ.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblZ.Location = new Point(12, 181);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new Size(140, 13);
            this.lblZ.TabIndex = 558;
            this.lblZ.Text = "Z";
            this.lblZ.ToolTip = "Vertical array";
            // 
            // txtNoElemZ
            // 
            this.txtNoElemZ.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtNoElemZ.Location = new Point(167, 202);
            this.txtNoElemZ.Name = "txtNoElemZ";
            this.txtNoElemZ.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtNoElemZ.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoElemZ.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.txtNoElemZ.Properties.IsFloatValue = false;
            this.txtNoElemZ.Properties.MaskSettings.Set("mask", "N00");
            this.txtNoElemZ.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.txtNoElemZ.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtNoElemZ.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.txtNoElemZ.Size = new Size(79, 20);
            this.txtNoElemZ.TabIndex = 555;
            this.txtNoElemZ.TextChanged += new EventHandler(this.txtNoElem_TextChanged);
            // 
            // lblNoElementsZ
            // 
            this.lblNoElementsZ.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoElementsZ.Appearance.Options.UseFont = true;
            this.lblNoElementsZ.AutoEllipsis = true;
            this.lblNoElementsZ.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblNoElementsZ.Location = new Point(12, 205);
            this.lblNoElementsZ.Name = "lblNoElementsZ";
            this.lblNoElementsZ.Size = new Size(140, 13);
            this.lblNoElementsZ.TabIndex = 557;
            this.lblNoElementsZ.Text = "Elements";
            this.lblNoElementsZ.ToolTip = "Number of elements";
            // 
            // lblSpacZ
            // 
            this.lblSpacZ.AutoEllipsis = true;
            this.lblSpacZ.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblSpacZ.Location = new Point(12, 231);
            this.lblSpacZ.Name = "lblSpacZ";
            this.lblSpacZ.Size = new Size(140, 13);
            this.lblSpacZ.TabIndex = 556;
            this.lblSpacZ.Text = "Spacing [m]";
            this.lblSpacZ.ToolTip = "Spacing between elements";
            // 
            // lblY
            // 
            this.lblY.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblY.Appearance.Options.UseFont = true;
            this.lblY.AutoEllipsis = true;
            this.lblY.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblY.Location = new Point(12, 104);
            this.lblY.Name = "lblY";
            this.lblY.Size = new Size(140, 13);
            this.lblY.TabIndex = 554;
            this.lblY.Text = "Y";
            this.lblY.ToolTip = "Vertical array";
            // 
            // lblX
            // 
            this.lblX.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblX.Appearance.Options.UseFont = true;
            this.lblX.AutoEllipsis = true;
            this.lblX.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblX.Location = new Point(12, 27);
            this.lblX.Name = "lblX";
            this.lblX.Size = new Size(140, 13);
            this.lblX.TabIndex = 553;
            this.lblX.Text = "X";
            this.lblX.ToolTip = "Horizontal array";
            // 
            // txtNoElemY
            // 
            this.txtNoElemY.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtNoElemY.Location = new Point(167, 125);
            this.txtNoElemY.Name = "txtNoElemY";
            this.txtNoElemY.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtNoElemY.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoElemY.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.txtNoElemY.Properties.IsFloatValue = false;
            this.txtNoElemY.Properties.MaskSettings.Set("mask", "N00");
            this.txtNoElemY.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.txtNoElemY.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtNoElemY.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.txtNoElemY.Size = new Size(79, 20);
            this.txtNoElemY.TabIndex = 543;
            this.txtNoElemY.TextChanged += new EventHandler(this.txtNoElem_TextChanged);
            // 
            // lblNoElementsY
            // 
            this.lblNoElementsY.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoElementsY.Appearance.Options.UseFont = true;
            this.lblNoElementsY.AutoEllipsis = true;
            this.lblNoElementsY.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblNoElementsY.Location = new Point(12, 128);
            this.lblNoElementsY.Name = "lblNoElementsY";
            this.lblNoElementsY.Size = new Size(140, 13);
            this.lblNoElementsY.TabIndex = 552;
            this.lblNoElementsY.Text = "Elements";
            this.lblNoElementsY.ToolTip = "Number of elements";
            // 
            // lblSpacY
            // 
            this.lblSpacY.AutoEllipsis = true;
            this.lblSpacY.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblSpacY.Location = new Point(12, 154);
            this.lblSpacY.Name = "lblSpacY";
            this.lblSpacY.Size = new Size(140, 13);
            this.lblSpacY.TabIndex = 551;
            this.lblSpacY.Text = "Spacing [m]";
            this.lblSpacY.ToolTip = "Spacing between elements";
            // 
            // txtNoElemX
            // 
            this.txtNoElemX.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtNoElemX.Location = new Point(167, 48);
            this.txtNoElemX.Name = "txtNoElemX";
            this.txtNoElemX.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtNoElemX.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoElemX.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.txtNoElemX.Properties.IsFloatValue = false;
            this.txtNoElemX.Properties.MaskSettings.Set("mask", "N00");
            this.txtNoElemX.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.txtNoElemX.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtNoElemX.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.txtNoElemX.Size = new Size(79, 20);
            this.txtNoElemX.TabIndex = 542;
            this.txtNoElemX.TextChanged += new EventHandler(this.txtNoElem_TextChanged);
            // 
            // pan
            // 
            this.pan.BorderStyle = BorderStyle.Fixed3D;
            this.pan.Controls.Add(this.pBoxGraph);
            this.pan.Location = new Point(272, 27);
            this.pan.Name = "pan";
            this.pan.Size = new Size(448, 347);
            this.pan.TabIndex = 550;
            // 
            // pBoxGraph
            // 
            this.pBoxGraph.BackColor = Color.White;
            this.pBoxGraph.Cursor = Cursors.Default;
            this.pBoxGraph.Location = new Point(0, 0);
            this.pBoxGraph.Margin = new Padding(0);
            this.pBoxGraph.Name = "pBoxGraph";
            this.pBoxGraph.Size = new Size(420, 320);
            this.pBoxGraph.TabIndex = 515;
            this.pBoxGraph.TabStop = false;
            // 
            // btnCopy
            // 
            this.btnCopy.ImageOptions.Image = ((Image)(resources.GetObject("btnCopy.ImageOptions.Image")));
            this.btnCopy.Location = new Point(272, 2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(24, 24);
            this.btnCopy.TabIndex = 549;
            this.btnCopy.ToolTip = "Copy Image";
            this.btnCopy.Visible = false;
            // 
            // lblNoElementsX
            // 
            this.lblNoElementsX.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoElementsX.Appearance.Options.UseFont = true;
            this.lblNoElementsX.AutoEllipsis = true;
            this.lblNoElementsX.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblNoElementsX.Location = new Point(12, 51);
            this.lblNoElementsX.Name = "lblNoElementsX";
            this.lblNoElementsX.Size = new Size(140, 13);
            this.lblNoElementsX.TabIndex = 548;
            this.lblNoElementsX.Text = "Elements";
            this.lblNoElementsX.ToolTip = "Number of elements";
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(167, 351);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(79, 23);
            this.btnApply.TabIndex = 545;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // lblSpacX
            // 
            this.lblSpacX.AutoEllipsis = true;
            this.lblSpacX.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblSpacX.Location = new Point(12, 77);
            this.lblSpacX.Name = "lblSpacX";
            this.lblSpacX.Size = new Size(140, 13);
            this.lblSpacX.TabIndex = 546;
            this.lblSpacX.Text = "Spacing [m]";
            this.lblSpacX.ToolTip = "Spacing between elements";
            // 
            // lblAngle
            // 
            this.lblAngle.AutoEllipsis = true;
            this.lblAngle.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblAngle.Location = new Point(12, 328);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new Size(140, 13);
            this.lblAngle.TabIndex = 547;
            this.lblAngle.Text = "Angle [deg]";
            this.lblAngle.ToolTip = "Direction referenced to x axis";
            // 
            // txtAngle
            // 
            this.txtAngle.EditValue = "0";
            this.txtAngle.Location = new Point(167, 325);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtAngle.Properties.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAngle.Properties.Appearance.Options.UseBackColor = true;
            this.txtAngle.Properties.Appearance.Options.UseFont = true;
            this.txtAngle.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAngle.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.txtAngle.Size = new Size(79, 20);
            this.txtAngle.TabIndex = 544;
            this.txtAngle.TextChanged += new EventHandler(this.txtAngle_TextChanged);
            // 
            // txtSpacZ
            // 
            this.txtSpacZ.EditValue = "0";
            this.txtSpacZ.Location = new Point(167, 228);
            this.txtSpacZ.Name = "txtSpacZ";
            this.txtSpacZ.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtSpacZ.Properties.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSpacZ.Properties.Appearance.Options.UseBackColor = true;
            this.txtSpacZ.Properties.Appearance.Options.UseFont = true;
            this.txtSpacZ.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSpacZ.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.txtSpacZ.Size = new Size(79, 20);
            this.txtSpacZ.TabIndex = 559;
            this.txtSpacZ.InvalidValue += new InvalidValueExceptionEventHandler(this.InvalidValue);
            this.txtSpacZ.TextChanged += new EventHandler(this.txtSpac_TextChanged);
            // 
            // txtSpacY
            // 
            this.txtSpacY.EditValue = "0";
            this.txtSpacY.Location = new Point(167, 151);
            this.txtSpacY.Name = "txtSpacY";
            this.txtSpacY.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtSpacY.Properties.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSpacY.Properties.Appearance.Options.UseBackColor = true;
            this.txtSpacY.Properties.Appearance.Options.UseFont = true;
            this.txtSpacY.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSpacY.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.txtSpacY.Size = new Size(79, 20);
            this.txtSpacY.TabIndex = 560;
            this.txtSpacY.InvalidValue += new InvalidValueExceptionEventHandler(this.InvalidValue);
            this.txtSpacY.TextChanged += new EventHandler(this.txtSpac_TextChanged);
            // 
            // txtSpacX
            // 
            this.txtSpacX.EditValue = "0";
            this.txtSpacX.Location = new Point(167, 74);
            this.txtSpacX.Name = "txtSpacX";
            this.txtSpacX.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtSpacX.Properties.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSpacX.Properties.Appearance.Options.UseBackColor = true;
            this.txtSpacX.Properties.Appearance.Options.UseFont = true;
            this.txtSpacX.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSpacX.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.txtSpacX.Size = new Size(79, 20);
            this.txtSpacX.TabIndex = 561;
            this.txtSpacX.InvalidValue += new InvalidValueExceptionEventHandler(this.InvalidValue);
            this.txtSpacX.TextChanged += new EventHandler(this.txtSpac_TextChanged);
            // 
            // XglEditArrayForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(761, 391);
            this.Controls.Add(this.txtSpacX);
            this.Controls.Add(this.txtSpacY);
            this.Controls.Add(this.txtSpacZ);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.txtNoElemZ);
            this.Controls.Add(this.lblNoElementsZ);
            this.Controls.Add(this.lblSpacZ);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.txtNoElemY);
            this.Controls.Add(this.lblNoElementsY);
            this.Controls.Add(this.lblSpacY);
            this.Controls.Add(this.txtNoElemX);
            this.Controls.Add(this.pan);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblNoElementsX);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblSpacX);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.txtAngle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((Icon)(resources.GetObject("XglEditArrayForm.IconOptions.Icon")));
            this.MinimumSize = new Size(763, 423);
            this.Name = "XglEditArrayForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create Array";
            this.Load += new EventHandler(this.XglEditMeshForm_Load);
            ((ISupportInitialize)(this.txtNoElemZ.Properties)).EndInit();
            ((ISupportInitialize)(this.txtNoElemY.Properties)).EndInit();
            ((ISupportInitialize)(this.txtNoElemX.Properties)).EndInit();
            this.pan.ResumeLayout(false);
            ((ISupportInitialize)(this.pBoxGraph)).EndInit();
            ((ISupportInitialize)(this.txtAngle.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSpacZ.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSpacY.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSpacX.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
