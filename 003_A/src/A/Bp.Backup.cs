/*
 * Defines two distribution graphs. VolumeDistributionGraph adds level lists, colour ranges and
 * caption texts to VolumeGraph. AreaDistributionGraph adds a colour bar, level bounds and extra
 * Graphics objects to AreaGraph. Both classes expose a TextBoxes list that starts empty. Only
 * AreaDistributionGraph frees additional objects, by overriding ReleaseResources.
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
	public class VolumeDistributionGraph : VolumeGraph
	{
		public string Label = "";

		public Bitmap ColorBarBitmap;

		public List<double> XValues = new List<double>();

		public List<double> YValues = new List<double>();

		/// <summary>
		/// Unlike the other lists here, Levels is not created at construction and stays null until
		/// a caller assigns it; Indexes below behaves the same way.
		/// </summary>
		public List<double> Levels;

		public List<double> Values = new List<double>();

		public List<int> Indexes;

		public List<Tuple<Color, double, double>> ColorRanges = new List<Tuple<Color, double, double>>();

		public List<string> Labels = new List<string>();

		public string Unit;

		public string TitleX;

		public string TitleY;

		public string CaptionX;

		public string CaptionY;

		public string CaptionZ;

		public string ValueText;

		public string MinText;

		public string MaxText;

		public string MeanText;

		public string UnitText;

		public string FormatText;

		public int LevelCount;

		public int SelectedLevel;

		public string[] LevelLabels;

		public int DecimalDigits;

		private List<ValvoZa.Classes.Support.TextBoxDistrib> textBoxes = new List<ValvoZa.Classes.Support.TextBoxDistrib>();

		/// <summary>
		/// The setter swaps in a whole new list, so code still holding the old list will not see
		/// items added afterwards.
		/// </summary>
		public List<ValvoZa.Classes.Support.TextBoxDistrib> TextBoxes
		{
			get
			{
				return textBoxes;
			}
			set
			{
				textBoxes = value;
			}
		}
	}

	public class AreaDistributionGraph : AreaGraph
	{
		public bool IsSelected;

		public double LevelMin;

		public double LevelMax;

		public int LevelCount;

		public Bitmap ColorBarBitmap;

		public Graphics ColorBarGraphics;

		public List<CheckWarning> Regions;

		public List<ProjectCheckError> Grids;

		public Graphics ImageGraphics;

		public Graphics CellGraphics;

		public string Unit;

		public string TitleX;

		public string TitleY;

		public string CaptionX;

		public string CaptionY;

		public string ValueText;

		public string FormatText;

		public bool ShowValues;

		public int SelectedRow;

		public int SelectedColumn;

		public string[] LevelLabels;

		public CellSide Side;

		public int DecimalDigits;

		private List<ValvoZa.Classes.Support.TextBoxDistrib> textBoxes = new List<ValvoZa.Classes.Support.TextBoxDistrib>();

		public List<ValvoZa.Classes.Support.TextBoxDistrib> TextBoxes
		{
			get
			{
				return textBoxes;
			}
			set
			{
				textBoxes = value;
			}
		}

		/// <summary>
		/// Disposes the colour bar bitmap and the image and cell Graphics objects first, each after
		/// a null check. It then calls the base method, which frees the shared bitmaps, pens, brush
		/// and Graphics objects.
		/// </summary>
		public override void ReleaseResources()
		{
			Bitmap bitmap = ColorBarBitmap;
			if (bitmap != null)
			{
				bitmap.Dispose();
			}
			Graphics graphics = ImageGraphics;
			if (graphics != null)
			{
				graphics.Dispose();
			}
			Graphics graphics2 = ImageGraphics;
			if (graphics2 != null)
			{
				graphics2.Dispose();
			}
			Graphics graphics3 = CellGraphics;
			if (graphics3 != null)
			{
				graphics3.Dispose();
			}
			base.ReleaseResources();
		}
	}
}
