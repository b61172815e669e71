/*
 * Holds the drawing state of a two-dimensional area graph. This includes its bitmaps, plot
 * geometry and scale values, pens and brush, cursors, the save dialog, and links to the
 * visualization and settings objects. Other code fills and reads the public fields directly. The
 * only behaviour here is ReleaseResources, which derived graphs override to free their own objects
 * before calling this one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A
{
	public class AreaGraph
	{
		public MG Helper = new MG();

		public Bitmap GraphBitmap;

		public Bitmap BackgroundBitmap;

		public Bitmap OverlayBitmap;

		/// <summary>
		/// Index reads and writes the public field CurrentIndex and nothing more, so a change made
		/// through either name is seen through the other.
		/// </summary>
		public int Index
		{
			get
			{
				return CurrentIndex;
			}
			set
			{
				CurrentIndex = value;
			}
		}

		public int PlotWidth;

		public int PlotHeight;

		public double ScaleMin;

		public double ScaleMax;

		public int Steps;

		public int StartX;

		public int StartY;

		public int EndX;

		public int CurrentIndex;

		public int Count;

		public int Row;

		public int Column;

		public double ScaleFactor;

		public double ValueMin;

		public double ValueMax;

		/// <summary>
		/// Graph and GraphType are one value: the property only forwards to the public field.
		/// </summary>
		public EnumerationGraph Graph
		{
			get
			{
				return GraphType;
			}
			set
			{
				GraphType = value;
			}
		}

		public EnumerationGraph GraphType;

		public double StepX;

		public double StepY;

		public double Zoom;

		public Form ParentForm;

		public string Title;

		public string Subtitle;

		public System.Windows.Forms.SaveFileDialog SaveDialog = new System.Windows.Forms.SaveFileDialog();

		/// <summary>
		/// Computed once per instance at construction by joining the text from VL.FN() with the
		/// text GDN.O returns for its number.
		/// </summary>
		public string DefaultPath = string.Concat(VL.FN(), GDN.O(316154));

		public string FileName;

		public Pen BluePen = new Pen(Color.Blue);

		public Pen BlackPen = new Pen(Color.Black);

		public Pen AxisPen = new Pen(Color.Black);

		public SolidBrush TextBrush = new SolidBrush(Color.Black);

		public System.Drawing.Graphics GraphGraphics;

		public System.Drawing.Imaging.PixelFormat ImagePixelFormat;

		public System.Drawing.Point StartPoint;

		public System.Windows.Forms.Cursor DefaultCursor;

		public System.Windows.Forms.Cursor HandCursor;

		public System.Windows.Forms.Cursor MoveCursor;

		public System.Windows.Forms.Cursor ZoomCursor;

		public System.Windows.Forms.Cursor CrossCursor;

		public System.Windows.Forms.Cursor WaitCursor;

		public System.Windows.Forms.ToolTip InfoToolTip = new System.Windows.Forms.ToolTip();

		public System.Windows.Forms.TextBox EditTextBox = new System.Windows.Forms.TextBox();

		public double MouseValueX;

		public double MouseValueY;

		public double Xmin;

		public double Xmax;

		public double Ymin;

		public double Ymax;

		public ValvoZa.Classes.Graphic.AreaVisualization Visualization;

		public AreaSafetyDrawing Iex;

		public ChartSettings Fex;

		public BEX Bex;

		public System.Drawing.Graphics LegendGraphics;

		public System.Drawing.Font GraphFont;

		/// <summary>
		/// Disposes each bitmap, pen, brush and Graphics the graph owns. Each one is checked for
		/// null first, so a graph that was never fully set up can still be released. The fields
		/// keep pointing at the disposed objects afterwards, so the graph must not draw again after
		/// this call. AreaDistributionGraph frees its own objects and then calls this method last.
		/// </summary>
		public virtual void ReleaseResources()
		{
			System.Drawing.Bitmap bitmap = GraphBitmap;
			if (bitmap != null)
			{
				bitmap.Dispose();
			}
			System.Drawing.Bitmap bitmap2 = BackgroundBitmap;
			if (bitmap2 != null)
			{
				bitmap2.Dispose();
			}
			System.Drawing.Bitmap bitmap3 = OverlayBitmap;
			if (bitmap3 != null)
			{
				bitmap3.Dispose();
			}
			System.Drawing.Pen pen = BlackPen;
			if (pen != null)
			{
				pen.Dispose();
			}
			System.Drawing.Pen pen2 = AxisPen;
			if (pen2 != null)
			{
				pen2.Dispose();
			}
			System.Drawing.SolidBrush solidBrush = TextBrush;
			if (solidBrush != null)
			{
				solidBrush.Dispose();
			}
			System.Drawing.Pen pen3 = BluePen;
			if (pen3 != null)
			{
				pen3.Dispose();
			}
			System.Drawing.Pen pen4 = BlackPen;
			if (pen4 != null)
			{
				pen4.Dispose();
			}
			System.Drawing.Pen pen5 = AxisPen;
			if (pen5 != null)
			{
				pen5.Dispose();
			}
			System.Drawing.Graphics graphics = GraphGraphics;
			if (graphics != null)
			{
				graphics.Dispose();
			}
			System.Drawing.Graphics graphics2 = LegendGraphics;
			if (graphics2 != null)
			{
				graphics2.Dispose();
			}
		}
	}
}
