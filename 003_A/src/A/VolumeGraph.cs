/*
 * Holds the drawing state of a three-dimensional volume graph. This covers bitmaps, plot geometry,
 * scale values, view centre, rotation, zoom, pan and rotate flags, many cursors, the save dialog,
 * and links to the visualization, settings and item list. Other code reads and writes these fields
 * directly. Index, Count, Row and Column keep their values in private fields, so only the
 * properties reach them. VolumeDistributionGraph and VolumeResultGraph extend this state.
 * ReleaseResources frees the GDI objects owned by the graph.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A
{
	public class VolumeGraph
	{
		public MG Helper = new MG();

		public Bitmap GraphBitmap;

		public Bitmap BackgroundBitmap;

		public Bitmap OverlayBitmap;

		public int PlotWidth;

		public int PlotHeight;

		public double ScaleMin;

		public double ScaleMax;

		public int Steps;

		public int StartX;

		public int StartY;

		public int EndX;

		/// <summary>
		/// Index, Count, Row and Column only forward to private fields. Unlike AreaGraph's public
		/// CurrentIndex, these values cannot be reached by any other name.
		/// </summary>
		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		private int index;

		public int Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}

		private int count;

		public int Row
		{
			get
			{
				return row;
			}
			set
			{
				row = value;
			}
		}

		private int row;

		public int Column
		{
			get
			{
				return column;
			}
			set
			{
				column = value;
			}
		}

		private int column;

		/// <summary>
		/// Graph only forwards to the public field GraphType, so either name changes the same
		/// value.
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

		public double ScaleFactor;

		public double ValueMin;

		public double ValueMax;

		public Form ParentForm;

		public string Title;

		public string Subtitle;

		public System.Windows.Forms.SaveFileDialog SaveDialog = new System.Windows.Forms.SaveFileDialog();

		/// <summary>
		/// Built once per instance at construction by joining VL.FN() with the text GDN.O returns
		/// for its number.
		/// </summary>
		public string DefaultPath = string.Concat(VL.FN(), GDN.O(316154));

		public string FileName;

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

		public System.Windows.Forms.Cursor ZoomInCursor;

		public System.Windows.Forms.Cursor ZoomOutCursor;

		public System.Windows.Forms.Cursor PanCursor;

		public System.Windows.Forms.Cursor RotateCursor;

		public System.Windows.Forms.ToolTip InfoToolTip = new System.Windows.Forms.ToolTip();

		public System.Windows.Forms.TextBox EditTextBox = new System.Windows.Forms.TextBox();

		public XGSLab.ElementEx Element;

		public double ViewX;

		public double ViewY;

		public double ViewZ;

		public double CenterX;

		public double CenterY;

		public double CenterZ;

		public double RotationX;

		public double RotationY;

		public double RotationZ;

		public double Zoom;

		public double Distance;

		public bool IsRotating;

		public double Xmin;

		public double Xmax;

		public double Ymin;

		public double Ymax;

		public double Zmin;

		public double Zmax;

		public double MouseValueX;

		public double MouseValueY;

		/// <summary>
		/// StepX and StepY start at 10 for every volume graph, whereas AreaGraph leaves its StepX
		/// and StepY at 0.
		/// </summary>
		public double StepX = 10;

		public double StepY = 10;

		public System.Windows.Forms.Cursor RotateXCursor;

		public System.Windows.Forms.Cursor RotateYCursor;

		public System.Windows.Forms.Cursor RotateZCursor;

		public System.Windows.Forms.Cursor SizeCursor;

		public System.Windows.Forms.Cursor SelectCursor;

		public System.Windows.Forms.Cursor MeasureCursor;

		public bool IsPanning;

		public ValvoZa.Classes.Graphic.VolumeVisualization Visualization;

		public AreaSafetyDrawing Iex;

		public ChartSettings Fex;

		public BEX Bex;

		public System.Drawing.Graphics LegendGraphics;

		/// <summary>
		/// Items stays null until a caller assigns a list.
		/// </summary>
		public List<ULX> Items;

		/// <summary>
		/// Disposes the three bitmaps, the black and axis pens, the text brush and the two Graphics
		/// objects, each after a null check. The fields still reference the disposed objects
		/// afterwards, so no drawing may follow this call.
		/// </summary>
		public virtual void ReleaseResources()
		{
			Bitmap bitmap = GraphBitmap;
			if (bitmap != null)
			{
				bitmap.Dispose();
			}
			Bitmap bitmap2 = BackgroundBitmap;
			if (bitmap2 != null)
			{
				bitmap2.Dispose();
			}
			Bitmap bitmap3 = OverlayBitmap;
			if (bitmap3 != null)
			{
				bitmap3.Dispose();
			}
			Pen pen = BlackPen;
			if (pen != null)
			{
				pen.Dispose();
			}
			Pen pen2 = AxisPen;
			if (pen2 != null)
			{
				pen2.Dispose();
			}
			SolidBrush solidBrush = TextBrush;
			if (solidBrush != null)
			{
				solidBrush.Dispose();
			}
			Graphics graphics = GraphGraphics;
			if (graphics != null)
			{
				graphics.Dispose();
			}
			Graphics graphics2 = LegendGraphics;
			if (graphics2 != null)
			{
				graphics2.Dispose();
			}
		}
	}
}
