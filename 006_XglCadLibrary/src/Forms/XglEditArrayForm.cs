/*
 * Sets up a rectangular array of copies (counts and spacings for columns, rows and layers, plus a
 * rotation angle) and shows a live preview of it. Each edit of a count, distance or angle calls
 * DrawPreview, which parses the fields, makes the counts non-negative and passes them to
 * DrawArray. DrawArray paints circles and axes on a new bitmap, then ObjPanel and ZoomExtention
 * put that bitmap into pBoxGraph. Apply raises OnApply before closing, so handlers can still read
 * the public properties. Load reads drawBox, so the form needs the constructor that takes a draw
 * box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using XglCadLibrary.Controls;
using XglCadLibrary.Helper;

namespace XglCadLibrary.Forms
{
    public class XglEditArrayForm : XtraForm
    {
        /// <summary>
        /// Used only by DrawArray to write the layer count onto the preview.
        /// </summary>
        private Font layerFont = new Font(A.LB.O(7037), 20, FontStyle.Bold);
        private XglDrawBox drawBox;
        private XglUnitsStandard unitsStandard;
        /// <summary>
        /// Replaced on every DrawArray and ObjPanel call, so it always draws on the most recent
        /// bitmap.
        /// </summary>
        private Graphics graphics;
        private Bitmap bufferBitmap;
        /// <summary>
        /// The bitmap currently shown in pBoxGraph, set by ObjPanel.
        /// </summary>
        private Bitmap drawBitmap;
        private System.ComponentModel.IContainer components;
        private LabelControl lblLayers;
        private SpinEdit spinLayers;
        private LabelControl lblLayersNumber;
        private LabelControl lblLayersDistance;
        private LabelControl lblRows;
        private LabelControl lblColumns;
        private SpinEdit spinRows;
        private LabelControl lblRowsNumber;
        private LabelControl lblRowsDistance;
        private SpinEdit spinColumns;
        private Panel panelGraph;
        public PictureBox pBoxGraph;
        private SimpleButton btnCopy;
        private LabelControl lblColumnsNumber;
        private SimpleButton btnApply;
        private LabelControl lblColumnsDistance;
        private LabelControl lblAngle;
        private TextEdit txtAngle;
        private TextEdit txtLayersDistance;
        private TextEdit txtRowsDistance;
        private TextEdit txtColumnsDistance;

        public XglEditArrayForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The units standard is fixed here, once, from the draw box's linear units; SetInputUM
        /// later relabels fields according to it.
        /// </summary>
        public XglEditArrayForm(XglDrawBox drawBox)
        {
            InitializeComponent();
            this.drawBox = drawBox;
            // Millimeters, centimeters and meters map to Metric; every other linear unit of the
            // drawing is treated as Imperial.
            unitsStandard = (drawBox.Units == devDept.Geometry.linearUnitsType.Meters || drawBox.Units == devDept.Geometry.linearUnitsType.Millimeters || drawBox.Units == devDept.Geometry.linearUnitsType.Centimeters) ? XglUnitsStandard.Metric : XglUnitsStandard.Imperial;
        }

        public event EventHandler OnApply;

        /// <summary>
        /// These properties parse the control text again on every read and return 0 when the text
        /// does not parse, so they never throw on bad input.
        /// </summary>
        public int Rows => int.TryParse(spinRows.Text, out var result) ? result : 0;

        public int Columns => int.TryParse(spinColumns.Text, out var result) ? result : 0;

        public int Layers => int.TryParse(spinLayers.Text, out var result) ? result : 0;

        public float RowsDist => float.TryParse(txtRowsDistance.Text, out var result) ? result : 0;

        public float ColumnsDist => float.TryParse(txtColumnsDistance.Text, out var result) ? result : 0;

        public float LayerDist => float.TryParse(txtLayersDistance.Text, out var result) ? result : 0;

        public float Angle => float.TryParse(txtAngle.Text, out var result) ? result : 0;

        /// <summary>
        /// Translates the form first, then adjusts unit labels, so the unit swap works on the
        /// translated text before the first preview is drawn.
        /// </summary>
        private void XglEditArrayForm_Load(object sender, EventArgs e)
        {
            drawBox.Language?.SelectLanguage(this);
            SetInputUM();
            DrawPreview();
        }

        private void RefreshPreview(object sender, EventArgs e)
        {
            InitPanel();
            DrawPreview();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handlers run before Close, while the editors still hold the values that the properties
        /// read.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApply?.Invoke(this, e);
            Close();
        }

        private void InitPanel()
        {
        }

        /// <summary>
        /// Only the form's direct child controls are scanned, so labels inside panelGraph are not
        /// changed. Each label has one unit token replaced by the other, depending on the standard.
        /// </summary>
        public void SetInputUM()
        {
            foreach (Control c in Controls)
            {
                if (c is LabelControl control)
                {
                    control.Text = unitsStandard == XglUnitsStandard.Imperial ? control.Text.Replace(A.LB.O(6125), A.LB.O(6118)) : control.Text.Replace(A.LB.O(6118), A.LB.O(6125));
                }
            }
        }
        /// <summary>
        /// The caller's bitmap becomes the displayed image and the drawing surface. Any exception
        /// is reported through XglMessageWin rather than thrown.
        /// </summary>
        public void ObjPanel(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                drawBitmap = myBitmap;
                pBoxGraph.Image = drawBitmap;
                bufferBitmap = new Bitmap(drawBitmap.Width, drawBitmap.Height);
                graphics = Graphics.FromImage(drawBitmap);
            }
            catch (Exception exception)
            {
                XglMessageWin.Error(exception);
            }
        }

        private void DrawPreview()
        {
            try
            {
                // The preview is always drawn at this fixed size; ZoomExtention scales it to fit
                // the panel.
                Bitmap bitmap = new Bitmap(891, 679);
                // Text that does not parse counts as 0, so a half-typed value still gives a
                // preview instead of an error.
                double angle = double.TryParse(txtAngle.Text, out var result) ? result : 0.0;
                int columns = Math.Abs(int.TryParse(spinColumns.Text, out var result2) ? result2 : 0);
                // Writing the absolute value back can fire spin_TextChanged and run DrawPreview
                // again; that second pass reads text that is already normalized.
                spinColumns.Text = columns.ToString();
                int rows = Math.Abs(int.TryParse(spinRows.Text, out var result3) ? result3 : 0);
                spinRows.Text = rows.ToString();
                int layers = Math.Abs(int.TryParse(spinLayers.Text, out var result4) ? result4 : 0);
                spinLayers.Text = layers.ToString();
                double columnsDist = double.TryParse(txtColumnsDistance.Text, out var result5) ? result5 : 0.0;
                double rowsDist = double.TryParse(txtRowsDistance.Text, out result5) ? result5 : 0.0;
                double layersDist = double.TryParse(txtLayersDistance.Text, out result5) ? result5 : 0.0;
                // Degrees become radians here, for example 30 becomes π·30/180 ≈ 0.5236.
                DrawArray(columns, columnsDist, rows, rowsDist, layers, layersDist, Math.PI * angle / 180.0, bitmap);
            }
            catch (Exception exception)
            {
                XglMessageWin.Error(exception);
            }
        }

        private void DrawArray(int columns, double columnsDist, int rows, double rowsDist, int layers, double layersDist, double angle, Bitmap bitmap)
        {
            const int cellSize = 50;
            int stepX;
            int stepY;
            double originX = 0.0;
            double originY = 0.0;
            double pointX = 0.0;
            double pointY = 0.0;
            // One extra slot is allocated in each dimension; the drawing loop reads only indexes
            // 0..columns-1 and 0..rows-1.
            var positions = new Complex[columns + 1, rows + 1];
            double height = bitmap.Height;
            double width = bitmap.Width;

            graphics = Graphics.FromImage(bitmap);
            var backBrush = new SolidBrush(Color.White);
            var textBrush = new SolidBrush(Color.Red);
            var pen = new Pen(Color.Black);
            var arrowCap = new AdjustableArrowCap(5f, 10f);
            pen.Width = 1f;
            pen.DashStyle = DashStyle.Dash;

            // Scale the larger spacing to the cell size and the other one proportionally
            if (columnsDist > rowsDist)
            {
                // Example: columnsDist 10 and rowsDist 5 give stepX 50 and stepY round(50·5/10) =
                // 25, so the preview keeps the 2:1 ratio.
                stepY = columnsDist != 0.0 ? (int)Math.Round(cellSize * rowsDist / columnsDist) : 50;
                stepX = cellSize;
            }
            else
            {
                stepY = cellSize;
                stepX = rowsDist != 0.0 ? (int)Math.Round(cellSize * columnsDist / rowsDist) : 50;
            }

            graphics.FillRectangle(backBrush, 0, 0, bitmap.Width, bitmap.Height);

            // Columns step along (cos a, sin a) from the bitmap centre. A negative distance
            // reverses the direction, and zero keeps every column near the centre.
            for (int col = 0; col <= columns; col++)
            {
                if (columnsDist > 0.0)
                {
                    originX = width / 2.0 + col * stepX * Math.Cos(angle);
                    originY = height / 2.0 + col * stepX * Math.Sin(angle);
                }
                else if (columnsDist < 0.0)
                {
                    originX = width / 2.0 - col * stepX * Math.Cos(angle);
                    originY = height / 2.0 - col * stepX * Math.Sin(angle);
                }
                else
                {
                    originX = width / 2.0 + Math.Cos(angle);
                    originY = height / 2.0 + Math.Sin(angle);
                }

                // Rows step along the perpendicular (−sin a, cos a). At a = 0, columns run right
                // and rows run up, because y is flipped when drawn.
                for (int row = 0; row < rows; row++)
                {
                    if (rowsDist > 0.0)
                    {
                        pointX = originX - row * stepY * Math.Sin(angle);
                        pointY = originY + row * stepY * Math.Cos(angle);
                    }
                    else if (rowsDist < 0.0)
                    {
                        pointX = originX + row * stepY * Math.Sin(angle);
                        pointY = originY - row * stepY * Math.Cos(angle);
                    }
                    else
                    {
                        pointX = originX - Math.Sin(angle);
                        pointY = originY + Math.Cos(angle);
                    }
                    positions[col, row] = new Complex(pointX, pointY);
                }
            }

            try
            {
                pen.Width = 2f;
                pen.DashStyle = DashStyle.Solid;
                pen.Color = Color.Blue;

                for (int col = 1; col <= columns; col++)
                {
                    for (int row = 1; row <= rows; row++)
                    {
                        Complex position = positions[col - 1, row - 1];
                        // cellSize/6 is 8 and cellSize/3 is 16 in integer maths, so each copy is a
                        // 16-pixel circle centred on its point. Subtracting from Height turns the
                        // upward y into screen y.
                        graphics.DrawEllipse(pen, (int)position.Real - cellSize / 6, bitmap.Height - (int)(position.Imaginary + cellSize / 6), cellSize / 3, cellSize / 3);
                    }
                }

                // Layers are not drawn as geometry. A count label appears only for more than one
                // layer, with a prefix when the distance is negative and no label when it is zero.
                if (layers > 1)
                {
                    if (layersDist > 0.0)
                    {
                        graphics.DrawString(layers.ToString() + A.LB.O(6130), layerFont, textBrush, new PointF(bitmap.Width - 60, 20));
                    }
                    else if (layersDist < 0.0)
                    {
                        graphics.DrawString(A.LB.O(119) + layers.ToString() + A.LB.O(6130), layerFont, textBrush, new PointF(bitmap.Width - 60, 20));
                    }
                }

                // Axes
                pen = new Pen(Color.Black);
                pen.CustomEndCap = arrowCap;
                graphics.DrawLine(pen, new Point(0, (int)Math.Round(height / 2.0, 0)), new Point((int)width, (int)Math.Round(height / 2.0, 0)));
                graphics.DrawLine(pen, new Point((int)Math.Round(width / 2.0, 0), (int)height), new Point((int)Math.Round(width / 2.0, 0), 0));

                // The newly drawn bitmap replaces the displayed image and is then zoomed into the
                // panel.
                ObjPanel(ref bitmap, 1.0, this);
                ZoomExtention(pBoxGraph, panelGraph, drawBitmap);
            }
            catch (Exception exception)
            {
                XglMessageWin.Error(exception);
            }
        }

        /// <summary>
        /// The box height is set to the panel height minus 1, and the width follows the panel's
        /// ratio. Example: for 448×347, the height is 346 and the width is round(346·448/347) − 1 =
        /// 446. The image is assigned after switching to Zoom, so it is scaled to the box with its
        /// aspect ratio kept.
        /// </summary>
        public static void ZoomExtention(PictureBox pBoxGraph, Panel pan, Bitmap myDraw)
        {
            try
            {
                pBoxGraph.SizeMode = PictureBoxSizeMode.Normal;
                pBoxGraph.Height = pan.Height - 1;
                pBoxGraph.Width = (int)Math.Round(pBoxGraph.Height * (double)pan.Width / pan.Height, 0) - 1;
                pBoxGraph.Left = 0;
                pBoxGraph.Top = 0;
                pBoxGraph.SizeMode = PictureBoxSizeMode.Zoom;
                pBoxGraph.Image = myDraw;
            }
            catch (Exception exception)
            {
                XglMessageWin.Error(exception);
            }
        }

        private void spin_TextChanged(object sender, EventArgs e)
        {
            DrawPreview();
        }

        private void angle_TextChanged(object sender, EventArgs e)
        {
            DrawPreview();
        }

        private void distance_TextChanged(object sender, EventArgs e)
        {
            DrawPreview();
        }

        /// <summary>
        /// The editor's error text is replaced with a localized message looked up through
        /// drawBox.Language.
        /// </summary>
        private void distance_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = drawBox.Language.RetString(A.LB.O(6133));
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies the preview that is currently shown, which is the last bitmap that DrawArray
            // produced.
            Clipboard.SetImage(pBoxGraph.Image);
        }

        private void distance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !IsValidNumber(txtColumnsDistance.Text, false);
            e.Cancel = !IsValidNumber(txtRowsDistance.Text, false);
        }

        private void angle_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !IsValidNumber(txtAngle.Text, true);
        }

        /// <summary>
        /// When allowZero is false, both unparsable text and 0 are rejected: "0" gives false, "2.5"
        /// gives true. Parsing follows the current culture, as double.TryParse does by default.
        /// </summary>
        private bool IsValidNumber(string text, bool allowZero = false)
        {
            bool result = double.TryParse(text, out double tmp);
            if (allowZero) return result;
            return result && tmp != 0.0;
        }

        /// <summary>
        /// Releases the designer container's components before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(XglEditArrayForm));
            lblLayers = new LabelControl();
            spinLayers = new SpinEdit();
            lblLayersNumber = new LabelControl();
            lblLayersDistance = new LabelControl();
            lblRows = new LabelControl();
            lblColumns = new LabelControl();
            spinRows = new SpinEdit();
            lblRowsNumber = new LabelControl();
            lblRowsDistance = new LabelControl();
            spinColumns = new SpinEdit();
            panelGraph = new Panel();
            pBoxGraph = new PictureBox();
            btnCopy = new SimpleButton();
            lblColumnsNumber = new LabelControl();
            btnApply = new SimpleButton();
            lblColumnsDistance = new LabelControl();
            lblAngle = new LabelControl();
            txtAngle = new TextEdit();
            txtLayersDistance = new TextEdit();
            txtRowsDistance = new TextEdit();
            txtColumnsDistance = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(spinLayers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinColumns.Properties)).BeginInit();
            panelGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pBoxGraph).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtLayersDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtRowsDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtColumnsDistance.Properties)).BeginInit();
            SuspendLayout();
            lblLayers.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLayers.Appearance.Options.UseFont = true;
            lblLayers.AutoEllipsis = true;
            lblLayers.AutoSizeMode = LabelAutoSizeMode.None;
            lblLayers.Location = new Point(12, 181);
            lblLayers.Name = A.LB.O(6156);
            lblLayers.Size = new Size(140, 13);
            lblLayers.TabIndex = 558;
            lblLayers.Text = A.LB.O(6165);
            lblLayers.ToolTip = A.LB.O(6168);
            spinLayers.EditValue = new decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            spinLayers.Location = new Point(167, 202);
            spinLayers.Name = A.LB.O(6197);
            spinLayers.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            spinLayers.Properties.Appearance.ForeColor = SystemColors.ControlText;
            spinLayers.Properties.Appearance.Options.UseBackColor = true;
            spinLayers.Properties.Appearance.Options.UseForeColor = true;
            spinLayers.Properties.Buttons.AddRange(new EditorButton[1]
            {
        new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            spinLayers.Properties.IsFloatValue = false;
            spinLayers.Properties.MaskSettings.Set(A.LB.O(6218), A.LB.O(6227));
            spinLayers.Properties.MaxValue = new decimal(new int[4]
            {
        10000,
        0,
        0,
        0
            });
            spinLayers.Properties.MinValue = new decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            spinLayers.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            spinLayers.Size = new Size(79, 20);
            spinLayers.TabIndex = 5;
            spinLayers.TextChanged += spin_TextChanged;
            lblLayersNumber.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLayersNumber.Appearance.Options.UseFont = true;
            lblLayersNumber.AutoEllipsis = true;
            lblLayersNumber.AutoSizeMode = LabelAutoSizeMode.None;
            lblLayersNumber.Location = new Point(12, 205);
            lblLayersNumber.Name = A.LB.O(6234);
            lblLayersNumber.Size = new Size(140, 13);
            lblLayersNumber.TabIndex = 557;
            lblLayersNumber.Text = A.LB.O(6263);
            lblLayersNumber.ToolTip = A.LB.O(6280);
            lblLayersDistance.AutoEllipsis = true;
            lblLayersDistance.AutoSizeMode = LabelAutoSizeMode.None;
            lblLayersDistance.Location = new Point(12, 231);
            lblLayersDistance.Name = A.LB.O(6317);
            lblLayersDistance.Size = new Size(140, 13);
            lblLayersDistance.TabIndex = 556;
            lblLayersDistance.Text = A.LB.O(6334);
            lblLayersDistance.ToolTip = A.LB.O(6357);
            lblRows.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRows.Appearance.Options.UseFont = true;
            lblRows.AutoEllipsis = true;
            lblRows.AutoSizeMode = LabelAutoSizeMode.None;
            lblRows.Location = new Point(12, 104);
            lblRows.Name = A.LB.O(6406);
            lblRows.Size = new Size(140, 13);
            lblRows.TabIndex = 554;
            lblRows.Text = A.LB.O(6415);
            lblRows.ToolTip = A.LB.O(6168);
            lblColumns.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblColumns.Appearance.Options.UseFont = true;
            lblColumns.AutoEllipsis = true;
            lblColumns.AutoSizeMode = LabelAutoSizeMode.None;
            lblColumns.Location = new Point(12, 27);
            lblColumns.Name = A.LB.O(6418);
            lblColumns.Size = new Size(140, 13);
            lblColumns.TabIndex = 553;
            lblColumns.Text = A.LB.O(6427);
            lblColumns.ToolTip = A.LB.O(6430);
            spinRows.EditValue = new decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            spinRows.Location = new Point(167, 125);
            spinRows.Name = A.LB.O(6463);
            spinRows.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            spinRows.Properties.Appearance.ForeColor = SystemColors.ControlText;
            spinRows.Properties.Appearance.Options.UseBackColor = true;
            spinRows.Properties.Appearance.Options.UseForeColor = true;
            spinRows.Properties.Buttons.AddRange(new EditorButton[1]
            {
        new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            spinRows.Properties.IsFloatValue = false;
            spinRows.Properties.MaskSettings.Set(A.LB.O(6218), A.LB.O(6227));
            spinRows.Properties.MaxValue = new decimal(new int[4]
            {
        10000,
        0,
        0,
        0
            });
            spinRows.Properties.MinValue = new decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            spinRows.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            spinRows.Size = new Size(79, 20);
            spinRows.TabIndex = 3;
            spinRows.TextChanged += spin_TextChanged;
            lblRowsNumber.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRowsNumber.Appearance.Options.UseFont = true;
            lblRowsNumber.AutoEllipsis = true;
            lblRowsNumber.AutoSizeMode = LabelAutoSizeMode.None;
            lblRowsNumber.Location = new Point(12, 128);
            lblRowsNumber.Name = A.LB.O(6484);
            lblRowsNumber.Size = new Size(140, 13);
            lblRowsNumber.TabIndex = 552;
            lblRowsNumber.Text = A.LB.O(6263);
            lblRowsNumber.ToolTip = A.LB.O(6280);
            lblRowsDistance.AutoEllipsis = true;
            lblRowsDistance.AutoSizeMode = LabelAutoSizeMode.None;
            lblRowsDistance.Location = new Point(12, 154);
            lblRowsDistance.Name = A.LB.O(6513);
            lblRowsDistance.Size = new Size(140, 13);
            lblRowsDistance.TabIndex = 551;
            lblRowsDistance.Text = A.LB.O(6334);
            lblRowsDistance.ToolTip = A.LB.O(6357);
            spinColumns.EditValue = new decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            spinColumns.Location = new Point(167, 48);
            spinColumns.Name = A.LB.O(6530);
            spinColumns.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            spinColumns.Properties.Appearance.ForeColor = SystemColors.ControlText;
            spinColumns.Properties.Appearance.Options.UseBackColor = true;
            spinColumns.Properties.Appearance.Options.UseForeColor = true;
            spinColumns.Properties.Buttons.AddRange(new EditorButton[1]
            {
        new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            spinColumns.Properties.IsFloatValue = false;
            spinColumns.Properties.MaskSettings.Set(A.LB.O(6218), A.LB.O(6227));
            spinColumns.Properties.MaxValue = new decimal(new int[4]
            {
        10000,
        0,
        0,
        0
            });
            spinColumns.Properties.MinValue = new decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            spinColumns.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            spinColumns.Size = new Size(79, 20);
            spinColumns.TabIndex = 1;
            spinColumns.TextChanged += spin_TextChanged;
            panelGraph.BorderStyle = BorderStyle.Fixed3D;
            panelGraph.Controls.Add(pBoxGraph);
            panelGraph.Location = new Point(272, 27);
            panelGraph.Name = A.LB.O(6551);
            panelGraph.Size = new Size(448, 347);
            panelGraph.TabIndex = 550;
            pBoxGraph.BackColor = Color.White;
            pBoxGraph.Cursor = Cursors.Default;
            pBoxGraph.Location = new Point(0, 0);
            pBoxGraph.Margin = new Padding(0);
            pBoxGraph.Name = A.LB.O(6558);
            pBoxGraph.Size = new Size(420, 320);
            pBoxGraph.TabIndex = 515;
            pBoxGraph.TabStop = false;
            btnCopy.ImageOptions.Image = (Image)componentResourceManager.GetObject(A.LB.O(6577));
            btnCopy.Location = new Point(272, 2);
            btnCopy.Name = A.LB.O(6630);
            btnCopy.Size = new Size(24, 24);
            btnCopy.TabIndex = 549;
            btnCopy.ToolTip = A.LB.O(6645);
            btnCopy.Visible = false;
            lblColumnsNumber.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblColumnsNumber.Appearance.Options.UseFont = true;
            lblColumnsNumber.AutoEllipsis = true;
            lblColumnsNumber.AutoSizeMode = LabelAutoSizeMode.None;
            lblColumnsNumber.Location = new Point(12, 51);
            lblColumnsNumber.Name = A.LB.O(6666);
            lblColumnsNumber.Size = new Size(140, 13);
            lblColumnsNumber.TabIndex = 548;
            lblColumnsNumber.Text = A.LB.O(6263);
            lblColumnsNumber.ToolTip = A.LB.O(6280);
            btnApply.Location = new Point(167, 351);
            btnApply.Name = A.LB.O(6695);
            btnApply.Size = new Size(79, 23);
            btnApply.TabIndex = 8;
            btnApply.Text = A.LB.O(6712);
            btnApply.Click += btnApply_Click;
            lblColumnsDistance.AutoEllipsis = true;
            lblColumnsDistance.AutoSizeMode = LabelAutoSizeMode.None;
            lblColumnsDistance.Location = new Point(12, 77);
            lblColumnsDistance.Name = A.LB.O(6723);
            lblColumnsDistance.Size = new Size(140, 13);
            lblColumnsDistance.TabIndex = 546;
            lblColumnsDistance.Text = A.LB.O(6334);
            lblColumnsDistance.ToolTip = A.LB.O(6357);
            lblAngle.AutoEllipsis = true;
            lblAngle.AutoSizeMode = LabelAutoSizeMode.None;
            lblAngle.Location = new Point(12, 328);
            lblAngle.Name = A.LB.O(6740);
            lblAngle.Size = new Size(140, 13);
            lblAngle.TabIndex = 547;
            lblAngle.Text = A.LB.O(6757);
            lblAngle.ToolTip = A.LB.O(6780);
            txtAngle.EditValue = A.LB.O(6841);
            txtAngle.Location = new Point(167, 325);
            txtAngle.Name = A.LB.O(6844);
            txtAngle.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtAngle.Properties.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtAngle.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtAngle.Properties.Appearance.Options.UseBackColor = true;
            txtAngle.Properties.Appearance.Options.UseFont = true;
            txtAngle.Properties.Appearance.Options.UseForeColor = true;
            txtAngle.Properties.Appearance.Options.UseTextOptions = true;
            txtAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAngle.Size = new Size(79, 20);
            txtAngle.TabIndex = 7;
            txtAngle.TextChanged += angle_TextChanged;
            txtLayersDistance.EditValue = A.LB.O(6841);
            txtLayersDistance.Location = new Point(167, 228);
            txtLayersDistance.Name = A.LB.O(6861);
            txtLayersDistance.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtLayersDistance.Properties.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLayersDistance.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtLayersDistance.Properties.Appearance.Options.UseBackColor = true;
            txtLayersDistance.Properties.Appearance.Options.UseFont = true;
            txtLayersDistance.Properties.Appearance.Options.UseForeColor = true;
            txtLayersDistance.Properties.Appearance.Options.UseTextOptions = true;
            txtLayersDistance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtLayersDistance.Size = new Size(79, 20);
            txtLayersDistance.TabIndex = 6;
            txtLayersDistance.InvalidValue += distance_InvalidValue;
            txtLayersDistance.TextChanged += distance_TextChanged;
            txtRowsDistance.EditValue = A.LB.O(6841);
            txtRowsDistance.Location = new Point(167, 151);
            txtRowsDistance.Name = A.LB.O(6878);
            txtRowsDistance.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtRowsDistance.Properties.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRowsDistance.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtRowsDistance.Properties.Appearance.Options.UseBackColor = true;
            txtRowsDistance.Properties.Appearance.Options.UseFont = true;
            txtRowsDistance.Properties.Appearance.Options.UseForeColor = true;
            txtRowsDistance.Properties.Appearance.Options.UseTextOptions = true;
            txtRowsDistance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtRowsDistance.Size = new Size(79, 20);
            txtRowsDistance.TabIndex = 4;
            txtRowsDistance.InvalidValue += distance_InvalidValue;
            txtRowsDistance.TextChanged += distance_TextChanged;
            txtColumnsDistance.EditValue = A.LB.O(6841);
            txtColumnsDistance.Location = new Point(167, 74);
            txtColumnsDistance.Name = A.LB.O(6895);
            txtColumnsDistance.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtColumnsDistance.Properties.Appearance.Font = new Font(A.LB.O(780), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtColumnsDistance.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtColumnsDistance.Properties.Appearance.Options.UseBackColor = true;
            txtColumnsDistance.Properties.Appearance.Options.UseFont = true;
            txtColumnsDistance.Properties.Appearance.Options.UseForeColor = true;
            txtColumnsDistance.Properties.Appearance.Options.UseTextOptions = true;
            txtColumnsDistance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtColumnsDistance.Size = new Size(79, 20);
            txtColumnsDistance.TabIndex = 2;
            txtColumnsDistance.InvalidValue += distance_InvalidValue;
            txtColumnsDistance.TextChanged += distance_TextChanged;
            base.ClientSize = new Size(761, 391);
            base.Controls.Add(txtColumnsDistance);
            base.Controls.Add(txtRowsDistance);
            base.Controls.Add(txtLayersDistance);
            base.Controls.Add(lblLayers);
            base.Controls.Add(spinLayers);
            base.Controls.Add(lblLayersNumber);
            base.Controls.Add(lblLayersDistance);
            base.Controls.Add(lblRows);
            base.Controls.Add(lblColumns);
            base.Controls.Add(spinRows);
            base.Controls.Add(lblRowsNumber);
            base.Controls.Add(lblRowsDistance);
            base.Controls.Add(spinColumns);
            base.Controls.Add(panelGraph);
            base.Controls.Add(btnCopy);
            base.Controls.Add(lblColumnsNumber);
            base.Controls.Add(btnApply);
            base.Controls.Add(lblColumnsDistance);
            base.Controls.Add(lblAngle);
            base.Controls.Add(txtAngle);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.IconOptions.Icon = (Icon)componentResourceManager.GetObject(A.LB.O(6912));
            MinimumSize = new Size(763, 423);
            base.Name = A.LB.O(6979);
            base.StartPosition = FormStartPosition.CenterParent;
            Text = A.LB.O(7012);
            Load += XglEditArrayForm_Load;
            ((System.ComponentModel.ISupportInitialize)(spinLayers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinColumns.Properties)).EndInit();
            panelGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pBoxGraph).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtLayersDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtRowsDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtColumnsDistance.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
