/*
 * This Windows Forms dialog takes a mesh origin, row and column counts, spacings and a rotation
 * angle, and shows a preview of the resulting grid. Editing the counts, spacings or angle calls
 * EventCalculate. That updates the total-span labels through Calculate and redraws through
 * PlotArray. PlotArray cleans up the input text and passes it to DrawArray, which gets lines from
 * XglHelper.CreateMesh, keeps them in _lines_to_store and paints them with axes. ObjPanel and
 * ZoomExtention then fit that bitmap into the picture box. Apply raises OnApply before closing, so
 * handlers run while the form's values can still be read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Forms
{
    /// <summary>
    /// The parameterless constructor leaves _lang null and _unit at its enum default, and
    /// SetInputUM then swaps label suffixes according to that default.
    /// </summary>
    public class XglEditMeshForm : XglBaseForm
    {
        private XglLanguageManager _lang;
        /// <summary>
        ///     Campo legato all'evento su ottieni dati
        /// </summary>
        public EventHandler OnApply;


        /// <summary>
        /// Replaced by a new Graphics each time DrawArray or ObjPanel runs, so it always draws onto
        /// the most recent bitmap.
        /// </summary>
        private Graphics _graph;
        private Bitmap _area_draw;
        /// <summary>
        /// Holds the bitmap last passed to ObjPanel; ZoomExtention puts this field into pBoxGraph,
        /// so ObjPanel has to run first.
        /// </summary>
        private Bitmap _my_draw;

        /// <summary>
        /// Picks which suffix SetInputUM writes into the label texts.
        /// </summary>
        private XglUnitsStandard _unit;
        
        #region Properties

        /// <summary>
        /// Parses with the current culture and returns 0 for text that does not parse. The setter
        /// writes with the current culture too, so a value survives a set followed by a get. X, Y
        /// and Z are not used by the preview drawing.
        /// </summary>
        public  float X
        {
            get
            {
                if (!float.TryParse(txtX.Text, out float val))
                {
                    return 0;
                }
                return val;
            }
            set
            {
                txtX.Text = value.ToString();
            }
        }

        public float Y
        {
            get
            {
                if (!float.TryParse(txtY.Text, out float val))
                {
                    return 0;
                }
                return val;
            }
            set
            {
                txtY.Text = value.ToString();
            }
        }

        public  float Z
        {
            get
            {
                if (!float.TryParse(txtZ.Text, out float val))
                {
                    return 0;
                }
                return val;
            }
            set
            {
                txtZ.Text = value.ToString();
            }
        }

        /// <summary>
        /// Unlike PlotArray, this getter does not take the absolute value, so a typed "-3" gives -3
        /// here until PlotArray rewrites the box.
        /// </summary>
        public int Rows
        {
            get
            {
                if (!int.TryParse(txtRows.Text, out int val))
                {
                    return 0;
                }
                return val;
            }
        }
        public int Columns
        {
            get
            {
                if (!int.TryParse(txtColumns.Text, out int val))
                {
                    return 0;
                }
                return val;
            }
        }
       
        public float RowsDist
        {
            get
            {
                if (!float.TryParse(txtRd.Text, out float val))
                {
                    return 0;
                }
                return val;
            }
        }
        public float ColumnsDist
        {
            get
            {
                if (!float.TryParse(txtCd.Text, out float val))
                {
                    return 0;
                }
                return val;
            }
        }
        public float Angle
        {
            get
            {
                if (!float.TryParse(txtAngle.Text, out float val))
                {
                    return 0;
                }
                return val;
            }
        }

        /// <summary>
        /// Null until DrawArray first runs; after that it is sized (Columns + 1, Rows + 1) from the
        /// cleaned-up counts.
        /// </summary>
        public  Complex[,] ArrayCoords
        {
            get { return _array_coords; }
           
        }

        /// <summary>
        /// Replaced by the CreateMesh result on every redraw. The lines are in bitmap pixel units,
        /// with Y pointing up before the flip applied at draw time.
        /// </summary>
        public List<XglLine> _lines_to_store = new List<XglLine>();
        #endregion



        #region Costructors
        /// <summary>
        /// Costruttore della maschera
        /// </summary>
        public XglEditMeshForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Costruttore della maschera
        /// </summary>
        /// <param name="caption">Titolo della form</param>
        public XglEditMeshForm(string caption, XglLanguageManager lang, XglUnitsStandard unit):base(caption,lang)
            {
                InitializeComponent();
                // The same language manager is also passed to the base constructor.
                _lang = lang;
                _unit = unit;
            }
        #endregion

        #region UI event

        /// <summary>
        /// Wired to TextChanged and EditValueChanged of the count and spacing boxes, and to Enter
        /// of the spacing and angle boxes.
        /// </summary>
        private void EventCalculate(object sender, EventArgs e)
        {
            // Calculate runs before PlotArray, so after a negative entry the labels first show the
            // signed value. PlotArray's write-back then raises TextChanged and refreshes them with
            // the positive one.
            Calculate();
            PlotArray();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Handlers run before Close, so they can still read the form's properties and
            // _lines_to_store.
            OnApply?.Invoke(this, e);
            this.Close();
        }
        #endregion

        #region Custom methods
        private void Calculate()
        {
           
            // This is the span from the first row to the last: 10 rows at distance 10 give
            // (10-1)*10 = 90. With Rows at 0 it gives -10 for the same distance.
            lblTotRDist.Text = ((Rows-1) * RowsDist).ToString();
            lblTotCDist.Text =( (Columns-1) * ColumnsDist).ToString();
            var theta = Angle;
        }

        /// <summary>
        /// Adapt the input fields to the defined unit of measurement
        /// </summary>
        public void SetInputUM()
        {
            //Tutto ciò fa cambiare il testo a tutte le label
            foreach (var item in this.Controls)
            {
                // Only direct children of the form are visited; controls inside pan are not. "X
                // [m]" becomes "X [ft]" under Imperial, and "[deg]" is left alone. Repeating the
                // call changes nothing, because "[ft" does not contain "[m".
                var lb = item as DevExpress.XtraEditors.LabelControl;
                if (lb != null)
                    if (_unit == XglUnitsStandard.Imperial)
                        lb.Text = lb.Text.Replace("[m", "[ft");
                    else
                        lb.Text = lb.Text.Replace("[ft", "[m");
            }
        }
        #endregion

        #region Manage the array
      
        private Complex[,] _array_coords;
        /// <summary>
        /// Labels are converted before the first preview is drawn with the designer's default
        /// values.
        /// </summary>
        private void XglEditMeshForm_Load(object sender, EventArgs e)
        {
            SetInputUM();
            PlotArray();
        }
        /// <summary>
        ///     Metodo che permette di gestire l'area di disegno attribuendo dei valori di default.
        /// </summary>
        /// <param name="myBitmap">Bitmap in cui disegnare</param>
        /// <param name="scala">Scala su cui disegnare</param>
        /// <param name="oFormOwner">Form in cui è presente il bitmap</param>
        public  void ObjPanel(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            // Makes the given bitmap the shown image and the current drawing surface, and
            // allocates a blank bitmap of the same size in _area_draw. Any failure is reported
            // through XglMessages and not thrown.
            try
            {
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

                // info
                Bitmap _my_draw = new Bitmap(891, 679);
                
                // Every parse falls back to 0 on bad text; the rows, columns and spacings are then
                // made non-negative with Math.Abs, and a negative entry is written back into its
                // box, so a typed "-5" becomes "5".
                var angle = double.TryParse(txtAngle.Text, out double xAngle) ? xAngle : 0;
                var iNX = Math.Abs(int.TryParse(txtColumns.Text, out int parsed) ? parsed : 0);
                // Writing the text back raises TextChanged, which calls EventCalculate and so
                // PlotArray again. The second pass finds the text already non-negative, so it
                // writes nothing.
                if (parsed < 0) txtColumns.Text = iNX.ToString();
                var iNY = Math.Abs(int.TryParse(txtRows.Text, out parsed) ? parsed : 0);
                if (parsed < 0) txtRows.Text = iNY.ToString();

                var spacX = Math.Abs(double.TryParse(txtCd.Text, out double val) ? val : 0); // spaziatura di base X
                if (val < 0) txtCd.Text = spacX.ToString();
                var spacY = Math.Abs(double.TryParse(txtRd.Text, out val) ? val : 0); // spaziatura di base Y
                if (val < 0) txtRd.Text = spacY.ToString();
               
                // Degrees to radians: 90 becomes π/2 ≈ 1.5708.
                double dAngleRad = Math.PI * angle / 180; // angolazione del quadrato espressa in radianti

                // The bitmap is a new local 891x679 one on every call, so each preview starts from
                // an empty image.
                DrawArray(iNX, spacX, iNY, spacY, 1, 0, dAngleRad, _my_draw);
            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }
        /// <summary>
        /// Disegna l'array sulla mappa
        /// </summary>
        /// <param name="iNX">Array Width</param>
        /// <param name="spacX">Array Length</param>
        /// <param name="iNY">Array Height</param>
        /// <param name="spacY"></param>
        /// <param name="iNZ"></param>
        /// <param name="dSpacZ"></param>
        /// <param name="dAngleRad"></param>
        /// <param name="myBitmap"></param>
        private void DrawArray(int iNX, double spacX, int iNY, double spacY, int iNZ, double dSpacZ, double dAngleRad, Bitmap myBitmap)
        {
            // When spacY is 0 the ratio falls back to 1, because it feeds straight into the scale
            // and the mesh step sizes.
            double aspectRatio = spacY == 0 ? 1 : Math.Abs(spacX / spacY);
            // Pixels per grid step, chosen so the larger side fills half the bitmap height. With
            // 10x10 at spacing 10, 679/2/10 = 33.95 rounds to 34. With spacX 20 and spacY 10 the
            // ratio is 2, so 339.5/20 rounds to 17. The outer Max with 1 keeps the divisor at 1 or
            // more when both counts are 0.
            var scale = (int)Math.Round((myBitmap.Height / 2.0 / Math.Max(Math.Max(iNX * aspectRatio, iNY), 1)));
            double h = myBitmap.Height; // cambia le scala dell'asse verticale per centrare il diag
            double w = myBitmap.Width; // cambia le scala dell'asse orizzontale per centrare il diag
                                      // creo il vettore delle coordiate dei punti
            _array_coords = new Complex[iNX + 1, iNY + 1];


            // A fresh Graphics over the caller's bitmap replaces whatever _graph pointed to
            // before.
            _graph = Graphics.FromImage(myBitmap);
            SolidBrush brush = new SolidBrush(Color.White);
            Pen spen = new Pen(Color.Black);
            // Create arrow cap.
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(5, 10);
            spen.Width = 1;
            spen.DashStyle = DashStyle.Dash;

            // Painting the whole bitmap white clears it before the grid is drawn.
            _graph.FillRectangle(brush, 0, 0, myBitmap.Width, myBitmap.Height);
            brush.Color = Color.White;
            try
            {
                spen.Width = 2;
                spen.DashStyle = DashStyle.Solid;
                spen.Color = Color.Blue;




                // Clear empties the old list object itself, so any outside code still holding the
                // previous _lines_to_store sees it empty.
                _lines_to_store.Clear();

                // The grid is centred on the bitmap: (445.5, 339.5) for 891x679.
                XglVertex originO = new XglVertex(w / 2, h / 2, 0);
                 // Columns step by scale*aspectRatio and rows by scale, so unequal spacings give a
                 // rectangular, not square, cell.
                 _lines_to_store = XglHelper.CreateMesh(originO, dAngleRad, iNX, scale * aspectRatio,iNY, scale);
                foreach (XglLine node in _lines_to_store)
                {
                    // GDI+ Y grows downward, so each Y is subtracted from Height: a point at y
                    // 339.5 truncates to 339 and lands at 679-339 = 340.
                    _graph.DrawLine(spen, (int)node.Ps.X, myBitmap.Height - (int)node.Ps.Y, (int)node.Pe.X, myBitmap.Height - (int)node.Pe.Y);
                }


                //Assi
                spen = new Pen(Color.Black);
                // The cap sits at each line's end point: the horizontal axis ends at x = w, so its
                // arrow points right; the vertical axis ends at y = 0, so its arrow points up.
                spen.CustomEndCap = arrowCap;
                _graph.DrawLine(spen, new Point(0, (int)Math.Round(h / 2, 0)), new Point((int)w, (int)Math.Round(h / 2, 0)));
                _graph.DrawLine(spen, new Point((int)Math.Round(w / 2, 0), (int)h), new Point((int)Math.Round(w / 2, 0), 0));


                // ObjPanel must run before ZoomExtention, because it stores this bitmap in the
                // _my_draw field that ZoomExtention displays.
                ObjPanel(ref myBitmap, 1, this);
                ZoomExtention(pBoxGraph, pan, _my_draw);
            }
            catch (Exception e )
            {
                XglMessages.ShowError(e);
            }

        }
      
        /// <summary>
        ///     Riposiziona il bitmat nel panel in base alla sua altezza e larghezza
        /// </summary>
        /// <param name="pBoxGraph">Bitmap da posizionare</param>
        /// <param name="pan">Panel di riferimento</param>
        /// <param name="myDraw"></param>
        public static void ZoomExtention(PictureBox pBoxGraph, Panel pan, Bitmap myDraw)
        {
            try
            {
                // Switching to Normal while resizing and back to Zoom afterwards makes the image
                // refit to the new box.
                pBoxGraph.SizeMode = PictureBoxSizeMode.Normal;

                pBoxGraph.Height = pan.Height - 1;
                // Keeps the panel's proportions. For a 448x347 panel the height is 346, and the
                // width is round(346*448/347) - 1 = 447 - 1 = 446.
                pBoxGraph.Width = (int)Math.Round(((double)pBoxGraph.Height * pan.Width / pan.Height), 0) - 1;

                pBoxGraph.Left = 0;
                pBoxGraph.Top = 0;

                // Zoom scales the 891x679 bitmap to fit the 446x346 box and keeps its aspect
                // ratio.
                pBoxGraph.SizeMode = PictureBoxSizeMode.Zoom;

                pBoxGraph.Image = myDraw;
            }
            catch (Exception z)
            {
                XglMessages.ShowError(z);
            }
        }
        #endregion

        #region Autogenerated UI Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglEditMeshForm));
            this.lblRows = new DevExpress.XtraEditors.LabelControl();
            this.txtRows = new DevExpress.XtraEditors.TextEdit();
            this.txtColumns = new DevExpress.XtraEditors.TextEdit();
            this.lblColumns = new DevExpress.XtraEditors.LabelControl();
            this.txtRd = new DevExpress.XtraEditors.TextEdit();
            this.lblRd = new DevExpress.XtraEditors.LabelControl();
            this.txtCd = new DevExpress.XtraEditors.TextEdit();
            this.lblCd = new DevExpress.XtraEditors.LabelControl();
            this.txtAngle = new DevExpress.XtraEditors.TextEdit();
            this.lblAngle = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.lblDistAndOffset = new DevExpress.XtraEditors.LabelControl();
            this.lblTotCDist = new DevExpress.XtraEditors.LabelControl();
            this.lblTotRDist = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.txtX = new DevExpress.XtraEditors.TextEdit();
            this.lblXor = new DevExpress.XtraEditors.LabelControl();
            this.txtY = new DevExpress.XtraEditors.TextEdit();
            this.lblYor = new DevExpress.XtraEditors.LabelControl();
            this.txtZ = new DevExpress.XtraEditors.TextEdit();
            this.lblZor = new DevExpress.XtraEditors.LabelControl();
            this.lblLayout = new DevExpress.XtraEditors.LabelControl();
            this.pan = new System.Windows.Forms.Panel();
            this.pBoxGraph = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZ.Properties)).BeginInit();
            this.pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(35, 161);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(26, 13);
            this.lblRows.TabIndex = 0;
            this.lblRows.Text = "Rows";
            // 
            // txtRows
            // 
            this.txtRows.Location = new System.Drawing.Point(212, 158);
            this.txtRows.Name = "txtRows";
            this.txtRows.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtRows.Properties.Appearance.Options.UseBackColor = true;
            this.txtRows.Size = new System.Drawing.Size(75, 20);
            this.txtRows.TabIndex = 3;
            this.txtRows.EditValue = "10";
            this.txtRows.EditValueChanged += new System.EventHandler(this.EventCalculate);
            this.txtRows.TextChanged += new System.EventHandler(this.EventCalculate);
            // 
            // txtColumns
            // 
            this.txtColumns.Location = new System.Drawing.Point(212, 187);
            this.txtColumns.Name = "txtColumns";
            this.txtColumns.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtColumns.Properties.Appearance.Options.UseBackColor = true;
            this.txtColumns.Size = new System.Drawing.Size(75, 20);
            this.txtColumns.TabIndex = 4;
            this.txtColumns.EditValue = "10";
            this.txtColumns.EditValueChanged += new System.EventHandler(this.EventCalculate);
            this.txtColumns.TextChanged += new System.EventHandler(this.EventCalculate);
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(35, 190);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(40, 13);
            this.lblColumns.TabIndex = 2;
            this.lblColumns.Text = "Columns";
            // 
            // txtRd
            // 
            this.txtRd.Location = new System.Drawing.Point(212, 256);
            this.txtRd.Name = "txtRd";
            this.txtRd.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtRd.Properties.Appearance.Options.UseBackColor = true;
            this.txtRd.Size = new System.Drawing.Size(75, 20);
            this.txtRd.TabIndex = 5;
            this.txtRd.EditValue = "10";
            this.txtRd.EditValueChanged += new System.EventHandler(this.EventCalculate);
            this.txtRd.TextChanged += new System.EventHandler(this.EventCalculate);
            this.txtRd.Enter += new System.EventHandler(this.EventCalculate);
            // 
            // lblRd
            // 
            this.lblRd.Location = new System.Drawing.Point(8, 259);
            this.lblRd.Name = "lblRd";
            this.lblRd.Size = new System.Drawing.Size(130, 13);
            this.lblRd.TabIndex = 4;
            this.lblRd.Text = "Rows Distance  \\ Width [m]";
            // 
            // txtCd
            // 
            this.txtCd.Location = new System.Drawing.Point(212, 285);
            this.txtCd.Name = "txtCd";
            this.txtCd.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtCd.Properties.Appearance.Options.UseBackColor = true;
            this.txtCd.Size = new System.Drawing.Size(75, 20);
            this.txtCd.TabIndex = 6;
            this.txtCd.EditValue = "10";
            this.txtCd.EditValueChanged += new System.EventHandler(this.EventCalculate);
            this.txtCd.TextChanged += new System.EventHandler(this.EventCalculate);
            this.txtCd.Enter += new System.EventHandler(this.EventCalculate);
            // 
            // lblCd
            // 
            this.lblCd.Location = new System.Drawing.Point(8, 288);
            this.lblCd.Name = "lblCd";
            this.lblCd.Size = new System.Drawing.Size(146, 13);
            this.lblCd.TabIndex = 6;
            this.lblCd.Text = "Columns Distance \\ Length [m]";
            // 
            // txtAngle
            // 
            this.txtAngle.Location = new System.Drawing.Point(212, 314);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtAngle.Properties.Appearance.Options.UseBackColor = true;
            this.txtAngle.Size = new System.Drawing.Size(75, 20);
            this.txtAngle.TabIndex = 7;
            this.txtAngle.EditValue = "0";
            this.txtAngle.TextChanged += new System.EventHandler(this.EventCalculate);
            this.txtAngle.Enter += new System.EventHandler(this.EventCalculate);
            // 
            // lblAngle
            // 
            this.lblAngle.Location = new System.Drawing.Point(8, 317);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(56, 13);
            this.lblAngle.TabIndex = 8;
            this.lblAngle.Text = "Angle [deg]";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
            this.pictureEdit1.Location = new System.Drawing.Point(8, 154);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(21, 27);
            this.pictureEdit1.TabIndex = 10;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = ((object)(resources.GetObject("pictureEdit2.EditValue")));
            this.pictureEdit2.Location = new System.Drawing.Point(8, 183);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit2.Size = new System.Drawing.Size(21, 27);
            this.pictureEdit2.TabIndex = 11;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(212, 356);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 12;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblDistAndOffset
            // 
            this.lblDistAndOffset.Location = new System.Drawing.Point(8, 230);
            this.lblDistAndOffset.Name = "lblDistAndOffset";
            this.lblDistAndOffset.Size = new System.Drawing.Size(180, 13);
            this.lblDistAndOffset.TabIndex = 14;
            this.lblDistAndOffset.Text = "DISTANCE AND OFFESET DIRECTION";
            // 
            // lblTotCDist
            // 
            this.lblTotCDist.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTotCDist.Location = new System.Drawing.Point(297, 288);
            this.lblTotCDist.Name = "lblTotCDist";
            this.lblTotCDist.Size = new System.Drawing.Size(60, 13);
            this.lblTotCDist.TabIndex = 17;
            this.lblTotCDist.Text = "0";
            // 
            // lblTotRDist
            // 
            this.lblTotRDist.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTotRDist.Location = new System.Drawing.Point(297, 259);
            this.lblTotRDist.Name = "lblTotRDist";
            this.lblTotRDist.Size = new System.Drawing.Size(60, 13);
            this.lblTotRDist.TabIndex = 18;
            this.lblTotRDist.Text = "0";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Location = new System.Drawing.Point(8, 12);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(37, 13);
            this.lblOrigin.TabIndex = 19;
            this.lblOrigin.Text = "ORIGIN";
            // 
            // txtX
            // 
            this.txtX.EditValue = "10";
            this.txtX.Location = new System.Drawing.Point(212, 31);
            this.txtX.Name = "txtX";
            this.txtX.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtX.Properties.Appearance.Options.UseBackColor = true;
            this.txtX.Size = new System.Drawing.Size(75, 20);
            this.txtX.TabIndex = 0;
            // 
            // lblXor
            // 
            this.lblXor.Location = new System.Drawing.Point(8, 34);
            this.lblXor.Name = "lblXor";
            this.lblXor.Size = new System.Drawing.Size(25, 13);
            this.lblXor.TabIndex = 20;
            this.lblXor.Text = "X [m]";
            // 
            // txtY
            // 
            this.txtY.EditValue = "10";
            this.txtY.Location = new System.Drawing.Point(212, 60);
            this.txtY.Name = "txtY";
            this.txtY.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtY.Properties.Appearance.Options.UseBackColor = true;
            this.txtY.Size = new System.Drawing.Size(75, 20);
            this.txtY.TabIndex = 1;
            // 
            // lblYor
            // 
            this.lblYor.Location = new System.Drawing.Point(8, 63);
            this.lblYor.Name = "lblYor";
            this.lblYor.Size = new System.Drawing.Size(25, 13);
            this.lblYor.TabIndex = 22;
            this.lblYor.Text = "Y [m]";
            // 
            // txtZ
            // 
            this.txtZ.EditValue = "10";
            this.txtZ.Location = new System.Drawing.Point(212, 89);
            this.txtZ.Name = "txtZ";
            this.txtZ.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtZ.Properties.Appearance.Options.UseBackColor = true;
            this.txtZ.Size = new System.Drawing.Size(75, 20);
            this.txtZ.TabIndex = 2;
            // 
            // lblZor
            // 
            this.lblZor.Location = new System.Drawing.Point(8, 92);
            this.lblZor.Name = "lblZor";
            this.lblZor.Size = new System.Drawing.Size(25, 13);
            this.lblZor.TabIndex = 24;
            this.lblZor.Text = "Z [m]";
            // 
            // lblLayout
            // 
            this.lblLayout.Location = new System.Drawing.Point(8, 132);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(81, 13);
            this.lblLayout.TabIndex = 25;
            this.lblLayout.Text = "MESHES LAYOUT";
            // 
            // pan
            // 
            this.pan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan.Controls.Add(this.pBoxGraph);
            this.pan.Location = new System.Drawing.Point(346, 32);
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(448, 347);
            this.pan.TabIndex = 527;
            // 
            // pBoxGraph
            // 
            this.pBoxGraph.BackColor = System.Drawing.Color.White;
            this.pBoxGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.pBoxGraph.Location = new System.Drawing.Point(0, 0);
            this.pBoxGraph.Margin = new System.Windows.Forms.Padding(0);
            this.pBoxGraph.Name = "pBoxGraph";
            this.pBoxGraph.Size = new System.Drawing.Size(420, 320);
            this.pBoxGraph.TabIndex = 515;
            this.pBoxGraph.TabStop = false;
            // 
            // XglEditMeshForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(811, 391);
            this.Controls.Add(this.pan);
            this.Controls.Add(this.lblLayout);
            this.Controls.Add(this.txtZ);
            this.Controls.Add(this.lblZor);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.lblYor);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblXor);
            this.Controls.Add(this.lblOrigin);
            this.Controls.Add(this.lblTotRDist);
            this.Controls.Add(this.lblTotCDist);
            this.Controls.Add(this.lblDistAndOffset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureEdit2);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.txtAngle);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.txtCd);
            this.Controls.Add(this.lblCd);
            this.Controls.Add(this.txtRd);
            this.Controls.Add(this.lblRd);
            this.Controls.Add(this.txtColumns);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.txtRows);
            this.Controls.Add(this.lblRows);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("XglEditMeshForm.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(763, 423);
            this.Name = "XglEditMeshForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Mesh";
            this.Load += new System.EventHandler(this.XglEditMeshForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZ.Properties)).EndInit();
            this.pan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblRows;
        private DevExpress.XtraEditors.TextEdit txtRows;
        private DevExpress.XtraEditors.TextEdit txtColumns;
        private DevExpress.XtraEditors.LabelControl lblColumns;
        private DevExpress.XtraEditors.TextEdit txtRd;
        private DevExpress.XtraEditors.LabelControl lblRd;
        private DevExpress.XtraEditors.TextEdit txtCd;
        private DevExpress.XtraEditors.LabelControl lblCd;
        private DevExpress.XtraEditors.TextEdit txtAngle;
        private DevExpress.XtraEditors.LabelControl lblAngle;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        /// <summary>
        /// Public, so code outside the form can reach the Apply button directly.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl lblDistAndOffset;
        private DevExpress.XtraEditors.LabelControl lblTotCDist;
        private DevExpress.XtraEditors.LabelControl lblTotRDist;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.TextEdit txtX;
        private DevExpress.XtraEditors.LabelControl lblXor;
        private DevExpress.XtraEditors.TextEdit txtY;
        private DevExpress.XtraEditors.LabelControl lblYor;
        private DevExpress.XtraEditors.TextEdit txtZ;
        private DevExpress.XtraEditors.LabelControl lblZor;
        private DevExpress.XtraEditors.LabelControl lblLayout;
        private System.Windows.Forms.Panel pan;
        /// <summary>
        /// Public; its Image is reassigned on every redraw by ObjPanel and ZoomExtention, so a
        /// reference taken earlier can go out of date.
        /// </summary>
        public System.Windows.Forms.PictureBox pBoxGraph;

        #endregion



    }
}
