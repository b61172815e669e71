/*
 * Extends the volume graph with result data. This includes grids of coordinates, values and
 * complex values, a sorted profile, a result list, selected cell and point, and summary complex
 * and module values. The Show properties and AutoScale only forward to public bool fields. Every
 * two-dimensional array starts at size 1 by 1, so index [0, 0] is valid before real data is
 * assigned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A
{
	public class VolumeResultGraph : VolumeGraph
	{
		public string DefaultLabelX = GDN.O(72796);

		public string DefaultLabelY = GDN.O(72807);

		public string DefaultLabelZ = GDN.O(72818);

		public Bitmap ResultBitmap;

		public Graphics ResultGraphics;

		/// <summary>
		/// ShowGrid, ShowLegend and ShowValues only forward to GridVisible, LegendVisible and
		/// ValuesVisible, which all start false.
		/// </summary>
		public bool ShowGrid
		{
			get
			{
				return GridVisible;
			}
			set
			{
				GridVisible = value;
			}
		}

		public bool GridVisible;

		public bool ShowLegend
		{
			get
			{
				return LegendVisible;
			}
			set
			{
				LegendVisible = value;
			}
		}

		public bool LegendVisible;

		public bool ShowValues
		{
			get
			{
				return ValuesVisible;
			}
			set
			{
				ValuesVisible = value;
			}
		}

		public bool ValuesVisible;

		/// <summary>
		/// Automatic scaling is on by default; AutoScale below reads and writes this field.
		/// </summary>
		public bool AutoScaleEnabled = true;

		/// <summary>
		/// These arrays hold a single element until replaced, so reading [0, 0] gives 0 or Complex
		/// zero instead of throwing.
		/// </summary>
		public int[,] CellIndexes = new int[1, 1];

		public double[,] GridX = new double[1, 1];

		public double[,] GridY = new double[1, 1];

		public double[,] GridValues = new double[1, 1];

		public Complex[,] ComplexValues = new Complex[1, 1];

		public double[,] ModuleValues = new double[1, 1];

		/// <summary>
		/// SortedList keeps entries ordered by key, and adding a key that is already present
		/// throws.
		/// </summary>
		public SortedList<double, double> Profile = new SortedList<double, double>();

		public List<URX> Results = new List<URX>();

		public string Unit;

		public string Quantity;

		public double ResultMin;

		public double ResultMax;

		public ShowAreaRes ResultMode;

		/// <summary>
		/// The integer 0 converts implicitly to the Complex value zero.
		/// </summary>
		public Complex SelectedValue = 0;

		public int SelectedRow;

		public int SelectedColumn;

		public string CaptionX;

		public string CaptionY;

		public string CaptionZ;

		public string MinText;

		public string MaxText;

		public string MeanText;

		public string FormatText;

		public string ValueText = "";

		public bool AutoScale
		{
			get
			{
				return AutoScaleEnabled;
			}
			set
			{
				AutoScaleEnabled = value;
			}
		}

		public List<BilinearPatch> Points = new List<BilinearPatch>();

		public BilinearPatch SelectedPoint;

		public Complex ComplexX;

		public Complex ComplexY;

		public Complex ComplexZ;

		public Complex ComplexTotal;

		public Complex ComplexMin;

		public Complex ComplexMax;

		public Complex ComplexMean;

		public Complex ComplexRef;

		public double ModuleX;

		public double ModuleY;

		public double ModuleZ;

		public double ModuleTotal;

		public double ModuleMin;

		public double ModuleMax;

		public double ModuleMean;

		public double ModuleRef;

		public BilinearPatch Origin = new BilinearPatch(0, 0, 0, 0);
	}
}
