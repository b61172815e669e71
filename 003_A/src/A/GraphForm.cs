/*
 * Shows one result chart in a Windows Forms window with DevExpress bars. The constructor builds a
 * graph object whose concrete class follows the requested EnumerationGraph kind, then fills its
 * chart settings and sets up the toolbar and graph tool. The public Set...Data methods load line,
 * profile, ripple or force results into that object. The tooltip builders later read the same
 * arrays back and interpolate between samples at graph.WN. The nearest-conductor and
 * nearest-element searches measure plan or projected distances, and a 10 ms timer steps through
 * time samples, redrawing each frame and disposing the one before it. All members share state
 * through this.graph, so CreateGraph must run before anything touches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLab;

namespace A
{
	
	public partial class GraphForm : CD
	{
		
		/// <summary>
		/// Time-sample index of the animation frame being drawn. StartMfAnimation and
		/// StartEfAnimation reset it to 0, and each tick adds the rounded step before drawing, so
		/// the first frame drawn is sample step rather than sample 0.
		/// </summary>
		private int frameIndex;

		/// <summary>
		/// Samples to advance per tick, stored by the Start...Animation methods. It is rounded on
		/// every tick, so a step of 0.5 or less rounds to 0 and the animation stays on one frame
		/// until it is stopped.
		/// </summary>
		private double animationStep;

		private bool auxFlag;

		/// <summary>
		/// Section list passed to every MVN call in DrawTsvFrame together with the frame buffer; it
		/// starts as an empty list.
		/// </summary>
		private List<URX> lineSections = new List<URX>();

		
		/// <summary>
		/// The one graph object that every member reads and writes. CreateGraph replaces the
		/// instance, so cursors, bitmaps or settings stored on an earlier instance are not carried
		/// over.
		/// </summary>
		public LKN graph;

		/// <summary>The graph under the name the main window and BVN read it by.</summary>
		public LKN dwx { get => this.graph; set => this.graph = value; }

		/// <summary>
		/// Graph viewed as a CKN, set by StartMfAnimation and StartEfAnimation. The Draw...Frame
		/// methods take their scales, LcParam and drawing surface from it, so it must be set before
		/// they run.
		/// </summary>
		private CKN lineGraph;

		/// <summary>
		/// Bitmap of the frame last shown during animation; the form owns it until
		/// SwapAnimationFrame disposes it when the next frame arrives.
		/// </summary>
		private Image animationFrame;

		/// <summary>
		/// Graphics drawn on animationFrame, disposed together with it in SwapAnimationFrame.
		/// </summary>
		private Graphics animationGraphics;

		
		/// <summary>
		/// TSV frame buffer. DrawTsvFrame overwrites its Vrif, FieldArray and Uss entries line by
		/// line and then replaces the whole object with what MVN returns.
		/// </summary>
		private FD_LC_TSV tsvData = new FD_LC_TSV();

		
		/// <summary>
		/// MF frame buffer. StartMfAnimation swaps in a fresh instance set up by its O call, and
		/// DrawMfFrame writes one FieldArray entry per TD_LC_MF line.
		/// </summary>
		private FD_LC_MF mfData = new FD_LC_MF();

		
		/// <summary>
		/// EF frame buffer, handled the same way by StartEfAnimation and DrawEfFrame.
		/// </summary>
		private FD_LC_EF efData = new FD_LC_EF();

		
		/// <summary>
		/// Table read as [frame, 1] by DrawTsvFrame, and only when it has at least one row.
		/// </summary>
		private double[,] referenceValues;

		/// <summary>
		/// Time of the frame just drawn, copied from ox[frame] and written to timeLabel.
		/// </summary>
		private double currentTime;

		/// <summary>
		/// True until the first SizeChanged that arrives while the form is visible;
		/// GraphPanel_SizeChanged clears it so its BN call runs once.
		/// </summary>
		private bool firstResize = true;

		private double tolerance = 0.03;

		/// <summary>
		/// Unit system parsed in the constructor. When it is not SI, status coordinates are
		/// multiplied by 3.28084 and tooltip coordinates go through ImperialConversion.XN.
		/// </summary>
		private ProjectUnits projectUnits;

		/// <summary>
		/// Tool set up with the graph kind in the constructor; its fxt event drives
		/// GraphTool_Activated.
		/// </summary>
		private QKN graphTool;

		/// <summary>
		/// Flag exposed through ClosingForm; this class only stores it and returns it.
		/// </summary>
		private bool closingForm;

		
		private IContainer components;

		
		private Panel mainPanel;

		
		private Splitter splitter;

		
		private Panel legendPanel;

		
		private PictureBox legendPictureBox;

		
		private Panel graphPanel;

		
		public PictureBox graphPictureBox;

		
		/// <summary>
		/// Its Enabled state is what IsAnimating reports. The interval is 10 ms and each tick runs
		/// AnimationTimer_Tick.
		/// </summary>
		private Timer animationTimer;
		 
        
		private DevExpress.XtraEditors.LabelControl timeLabel;
		
		private ContextMenuStrip contextMenu;
        
		private DevExpress.XtraBars.BarManager barManager;
		
		private DevExpress.XtraBars.Bar mainBar;
		
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		
		private DevExpress.XtraBars.BarButtonItem snapshotButton;
		
		private DevExpress.XtraBars.BarButtonItem toggleButton;
		
		private DevExpress.XtraBars.BarButtonItem fullScreenButton;
		
		private DevExpress.XtraBars.Bar statusBar;
		
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		
		private DevExpress.XtraBars.BarStaticItem statusItem;
		
		private DevExpress.XtraBars.BarStaticItem coordItem1;
		
		private DevExpress.XtraBars.BarStaticItem coordItem2;
		
		private DevExpress.XtraBars.BarStaticItem coordItem3;
		
		private DevExpress.XtraBars.BarStaticItem infoItem;
		
		private DevExpress.XtraBars.BarStaticItem messageItem;
		
		private DevExpress.XtraBars.BarSubItem backgroundImageItem;
		/// <summary>
		/// Shown or hidden once in the constructor according to the graph kind; its click is wired
		/// to the ON handler.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem exportCsvButton;

		public GraphForm(IApplication owner, EnumerationGraph graphType) : base(owner)
		{
			// Controls are created first because the toolbar items and picture boxes are used
			// further down in this constructor.
			this.InitializeComponent();
			ProjectInfo projectInfo = YB.krv(owner);
			// Settings.FN is parsed here and again below. Enum.Parse throws ArgumentException if
			// the text is not a ProjectUnits member name, and construction then stops.
			this.projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN);
			// The graph must exist before InitCursors and the ChartSettings/AreaSafetyDrawing/BEX assignments below,
			// because they all write into this.graph.
			this.CreateGraph(graphType);
			this.InitCursors();
			ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN);
			// AreaSafetyDrawing and BEX are built on this same ChartSettings instance, so it must
			// be assigned before them.
			this.graph.ftu = new ChartSettings(((MainApplication)this.diy).O, this.diy.Settings.O, this.diy.Settings.AN, this.diy.Settings.InterfaceColors, this.diy.Settings.RN, this.diy.Settings.XN, this.diy.Settings.ImpHeight, this.diy.Settings.ImpRes, this.diy.Settings.TotalLegend, this.diy.SoilModelLayer, this.diy.SoilModelZone, this.diy.rk, this.diy.nk.AN, this.diy.Project.ProjectName, projectInfo.CusCompany, this.diy.PrLic.KeyId, OZ.Logo_XGSLab_150, OZ.LogoLegendaGSAFD, OZ.LogoLegendaXGSAFD, OZ.LogoLegendaXGSATD, OZ.LogoLegendaNETS, OZ.LogoLegendaSHIELD, units);
			this.graph.ftt = new AreaSafetyDrawing(this.graph.ftu, YB.krs(owner));
			this.graph.ftv = new BEX(this.graph.ftu);
			// Exactly nineteen kinds show the CSV export button and every other kind hides it.
			// MFLine and all the line-profile kinds, for example, are not in the list.
			if (this.graph.fsb == EnumerationGraph.TSVLine || this.graph.fsb == EnumerationGraph.MMGLine || this.graph.fsb == EnumerationGraph.EFLine || this.graph.fsb == EnumerationGraph.MMGCurLine || this.graph.fsb == EnumerationGraph.OPPLine || this.graph.fsb == EnumerationGraph.TSVCurrLineGraph || this.graph.fsb == EnumerationGraph.TSVMagSurfGraph || this.graph.fsb == EnumerationGraph.MMGMagnSurfGraph || this.graph.fsb == EnumerationGraph.MFLineXComp || this.graph.fsb == EnumerationGraph.EFLineXComp || this.graph.fsb == EnumerationGraph.MMGMgnCurLine || this.graph.fsb == EnumerationGraph.OPPMagnSurfGraph || this.graph.fsb == EnumerationGraph.TSVTransmissionGraph || this.graph.fsb == EnumerationGraph.MMGForcesMagnSurfGraph || this.graph.fsb == EnumerationGraph.TSVMagCurrLineGraph || this.graph.fsb == EnumerationGraph.MMGVibrationsLine || this.graph.fsb == EnumerationGraph.MMGVibrationsForceParallel || this.graph.fsb == EnumerationGraph.MMGRipple || this.graph.fsb == EnumerationGraph.TSVCoronaCompositeGraph)
			{
				this.exportCsvButton.Visibility = BarItemVisibility.Always;
			}
			else
			{
				this.exportCsvButton.Visibility = BarItemVisibility.Never;
			}
			// The tool receives the graph kind before its event is wired. When it raises fxt,
			// GraphTool_Activated sets the picture box cursor.
			this.graphTool = new QKN(this.diy);
			this.graphTool.O(this.graph.fsb);
			this.graphTool.fxt += new EventHandler(this.GraphTool_Activated);
			// KeyPreview lets ZAN_KeyDown see keys pressed while a child control such as the
			// picture box has focus.
			base.KeyPreview = true;
		}
		
		/// <summary>
		/// Turns false when the Draw...Frame methods stop the timer because the samples have run
		/// out, as well as after StopAnimation.
		/// </summary>
		public bool IsAnimating
		{
			get
			{
				return this.animationTimer.Enabled;
			}
		}
		
		public bool ClosingForm
		{
			get
			{
				return this.closingForm;
			}
			set
			{
				this.closingForm = value;
			}
		}
		
		/// <summary>
		/// Maps each kind to one concrete class. LKN covers soil, the pessimistic profile and any
		/// unlisted kind; UKN covers result lines and surfaces; NKN covers ripple and corona
		/// composite; CKN covers the TSV, MF and EF line profiles; EKN covers the EF profiles, Bic
		/// and the Hertz profiles; JKN covers observation points. For example, MFLineProfileMonit
		/// gives a CKN, which SetMfLineData and StartMfAnimation then need. fsb keeps the kind so
		/// later checks can branch on it.
		/// </summary>
		public void CreateGraph(EnumerationGraph graphType)
		{
			switch (graphType)
			{
			case EnumerationGraph.PessimisticProfileLine:
			case EnumerationGraph.Soil:
				this.graph = new LKN();
				break;
			case EnumerationGraph.TSVLine:
			case EnumerationGraph.TSVMagSurfGraph:
			case EnumerationGraph.TSVResPotSurfGraph:
			case EnumerationGraph.TSVRefPotSurfGraph:
			case EnumerationGraph.MMGLine:
			case EnumerationGraph.MMGMagnSurfGraph:
			case EnumerationGraph.MMGResPotSurfGraph:
			case EnumerationGraph.MMGRefPotSurfGraph:
			case EnumerationGraph.MFLine:
			case EnumerationGraph.MFLineXComp:
			case EnumerationGraph.MFLineYComp:
			case EnumerationGraph.MFLineZComp:
			case EnumerationGraph.EFLine:
			case EnumerationGraph.EFLineXComp:
			case EnumerationGraph.EFLineYComp:
			case EnumerationGraph.EFResPotSurfGraph:
			case EnumerationGraph.TSVCurrLineGraph:
			case EnumerationGraph.TSVMagCurrLineGraph:
			case EnumerationGraph.TSVCondCurrLineGraph:
			case EnumerationGraph.TSVRetCurrLineGraph:
			case EnumerationGraph.MMGCurLine:
			case EnumerationGraph.MMGMgnCurLine:
			case EnumerationGraph.MMGCondCurLine:
			case EnumerationGraph.MMGRetCurLine:
			case EnumerationGraph.MMGVibrationsLine:
			case EnumerationGraph.MMGVibrationsForceParallel:
			case EnumerationGraph.MMGVibrationsForcePerpendicular:
			case EnumerationGraph.MMGVibrationsElectricField:
			case EnumerationGraph.OPPLine:
			case EnumerationGraph.OPPMagnSurfGraph:
			case EnumerationGraph.OPPResPotSurfGraph:
			case EnumerationGraph.OPPRefPotSurfGraph:
			case EnumerationGraph.MMGForcesLine:
			case EnumerationGraph.MMGForcesMagnSurfGraph:
			case EnumerationGraph.MMGForcesMgnCurLine:
			case EnumerationGraph.MMGForcesCondCurLine:
			case EnumerationGraph.TSVTransGraph:
			case EnumerationGraph.TSVTransmissionGraph:
			case EnumerationGraph.TSVAttenLineGraph:
			case EnumerationGraph.TSVAttenCoefGraph:
				this.graph = new UKN();
				break;
			case EnumerationGraph.MMGRipple:
			case EnumerationGraph.TSVCoronaCompositeGraph:
				this.graph = new NKN();
				break;
			case EnumerationGraph.LineProfileLine:
			case EnumerationGraph.LineProfileLineEmagn:
			case EnumerationGraph.LineProfileLineBetween:
			case EnumerationGraph.LineProfileLineMonit:
				this.graph = new CKN();
				break;
			case EnumerationGraph.EFProfileLine:
			case EnumerationGraph.EFProfileLineXComp:
			case EnumerationGraph.EFProfileLineYComp:
			case EnumerationGraph.BicLine:
				this.graph = new EKN();
				break;
			case EnumerationGraph.ObsPointLine:
			case EnumerationGraph.ObsPointLineEmagn:
			case EnumerationGraph.ObsPointLineBetween:
			case EnumerationGraph.ObsPointLineMonit:
			case EnumerationGraph.ObsPointLineHertz:
				this.graph = new JKN();
				break;
			case EnumerationGraph.MFLineProfile:
			case EnumerationGraph.MFLineProfileEmagn:
			case EnumerationGraph.MFLineProfileBetween:
			case EnumerationGraph.MFLineProfileMonit:
				this.graph = new CKN();
				break;
			case EnumerationGraph.LineProfileLineHertz:
			case EnumerationGraph.LineProfileLineFieldHertz:
			case EnumerationGraph.LineProfileLineScreenLatticeHertz:
			case EnumerationGraph.LineProfileLineCSHCurrentHertz:
				this.graph = new EKN();
				break;
			case EnumerationGraph.EFLineProfile:
			case EnumerationGraph.EFLineProfileEmagn:
			case EnumerationGraph.EFLineProfileBetween:
			case EnumerationGraph.EFLineProfileMonit:
				this.graph = new CKN();
				break;
			case EnumerationGraph.LineProfileLineElecHertz:
			case EnumerationGraph.LineProfileLineFieldElecHertz:
			case EnumerationGraph.LineProfileLineScreenLatticeElecHertz:
			case EnumerationGraph.LineProfileLineCSHCurrentElecHertz:
				this.graph = new EKN();
				break;
			default:
				this.graph = new LKN();
				break;
			}
			if (this.graph != null)
			{
				this.graph.fsb = graphType;
			}
		}
		
		/// <summary>
		/// Two cursors are built from resource bitmaps and the third is the standard cross. If
		/// GetHicon or the Cursor constructor throws, the error is reported through VL.NN and the
		/// graph keeps whatever cursors it already had.
		/// </summary>
		private void InitCursors()
		{
			try
			{
				this.graph.fst = new Cursor(OZ.btnLenteCurs.GetHicon());
				this.graph.fsw = new Cursor(OZ.circleCentre.GetHicon());
				this.graph.fss = System.Windows.Forms.Cursors.Cross;
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(181307) + ex.Message);
			}
		}
		
		/// <summary>
		/// Enables snapshots and runs YN. It then takes the window title for the graph's kind from
		/// GraphTitles and runs IN before applying that title; the first text assigned to text is
		/// replaced before it is used.
		/// </summary>
		public void RefreshGraph()
		{
			string text = GDN.O(139900);
			this.snapshotButton.Enabled = true;
			this.YN();
			text = this.diy.Properties.Graphics.GraphTitles[this.graph.fsb];
			this.IN();
			this.Text = text;
		}
		 
        
		/// <summary>
		/// True for RKN, UKN, CKN, EKN and JKN, including their subclasses, since `is` also matches
		/// derived types. An LKN or NKN made by CreateGraph gives false unless it derives from one
		/// of these.
		/// </summary>
		private bool IsLineGraph()
		{
			return this.graph is RKN || this.graph is UKN || this.graph is CKN || this.graph is EKN || this.graph is JKN;
		}
		 
        
		/// <summary>
		/// SI labels pass through unchanged. Otherwise every occurrence of one localized text is
		/// replaced by another, the same swap that the non-SI distance labels in the tooltip
		/// builders apply.
		/// </summary>
		private string ConvertUnitLabel(string label, ProjectUnits units)
		{
			if (units == ProjectUnits.SI)
			{
				return label;
			}
			return label.Replace(GDN.O(9023), GDN.O(9030));
		}
		 
        
		/// <summary>
		/// Height comes before width here, but RectangleF takes width first, so the two are
		/// swapped. CreateRectangle(5, 6, 30, 40) gives a rectangle at (5, 6) that is 40 wide and
		/// 30 high. The doubles are narrowed to float.
		/// </summary>
		private RectangleF CreateRectangle(double x, double y, double height, double width)
		{
			return new RectangleF((float)x, (float)y, (float)width, (float)height);
		}
		 
        
		/// <summary>
		/// Inclusive on all four edges, unlike RectangleF.Contains, which excludes the right and
		/// bottom edges. For a 10×10 rectangle at (0, 0), the point (10, 10) counts as inside.
		/// </summary>
		private bool Contains(RectangleF rectangle, PointF point)
		{
			return point.X >= rectangle.Location.X && point.X <= rectangle.Location.X + rectangle.Width && point.Y >= rectangle.Location.Y && point.Y <= rectangle.Location.Y + rectangle.Height;
		}
		 
        
		/// <summary>
		/// Five axes share three status items. CAN.O and CAN.XN both write coordItem1, CAN.AN and
		/// CAN.FN both write coordItem2, and CAN.NN writes coordItem3. Any other axis returns
		/// without touching a caption.
		/// </summary>
		private void SetCoordinate(CAN axis, double value, bool show = true)
		{
			double feetPerMeter = 3.28084;
			DevExpress.XtraBars.BarStaticItem barStaticItem = null;
			string str = "";
			switch (axis)
			{
			case CAN.O:
				barStaticItem = this.coordItem1;
				str = GDN.O(181851);
				break;
			case CAN.AN:
				barStaticItem = this.coordItem2;
				str = GDN.O(181856);
				break;
			case CAN.NN:
				barStaticItem = this.coordItem3;
				str = GDN.O(181861);
				break;
			case CAN.XN:
				barStaticItem = this.coordItem1;
				str = GDN.O(181866);
				break;
			case CAN.FN:
				barStaticItem = this.coordItem2;
				str = GDN.O(181871);
				break;
			default:
				return;
			}
			if (show)
			{
				// The value is converted first and then rounded to two decimals. 12.346 shows as
				// 12.35 in SI; otherwise 12.346 × 3.28084 = 40.50525 shows as 40.51. The unit text
				// that follows changes to match.
				barStaticItem.Caption = str + GDN.O(5807) + Math.Round((this.projectUnits == ProjectUnits.SI) ? value : (value * feetPerMeter), 2).ToString() + ((this.projectUnits == ProjectUnits.SI) ? GDN.O(18088) : GDN.O(18097));
				return;
			}
			// With show set to false, the caption keeps the axis prefix and ends with a fixed text
			// instead of a number.
			barStaticItem.Caption = str + GDN.O(181876);
		}
		 
        
		private void SaveImageWithLegend(string path, Image image, Image legend, ImageFormat format)
		{
			// The legend comes from graph.frs, scaled by XEX.RN with the ratio (frr.Height + 1) /
			// (HFX.CN + 1).
			Bitmap bitmap = XEX.RN(this.graph.frs, (double)(this.graph.frr.Height + 1) / (double)(HFX.CN + 1));
			// Chart and legend are placed side by side. An 800×600 chart and a 200×650 legend give
			// a 1000×650 bitmap, with the legend starting at x = 800.
			Bitmap bitmap2 = new Bitmap(image.Width + bitmap.Width, Math.Max(image.Height, bitmap.Height));
			using (Graphics graphics = Graphics.FromImage(bitmap2))
			{
				graphics.DrawImage(image, 0, 0);
				graphics.DrawImage(bitmap, image.Width, 0);
			}
			// Any existing file is removed before saving. If Delete throws, for instance because
			// the file is locked, the exception leaves the method and nothing is saved.
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			bitmap2.Save(path, format);
		}
		
		public void SetTsvLineData(FD_LC_TSV data, WUX parameters, PlotArea screenSize, ShowLineRes selection, List<double> scales, bool showMod, bool showReal, bool showImaginary)
		{
			// Requires graph to be a CKN; for any other type the `as` cast gives null and the
			// first assignment throws NullReferenceException. The fields are filled from the
			// CloneSer result, not from data directly.
			FD_LC_TSV lc_TSV = EntityHelper.CloneSer<FD_LC_TSV>(data);
			CKN cKN = this.graph as CKN;
			cKN.Vrif = lc_TSV.Vrif;
			cKN.V2d = lc_TSV.FieldArray;
			cKN.Ut = lc_TSV.Ut;
			cKN.Us = lc_TSV.Us;
			cKN.Ust = lc_TSV.Ust;
			cKN.Uss = lc_TSV.Uss;
			cKN.Xl = lc_TSV.Xarray;
			cKN.Yl = lc_TSV.Yarray;
			cKN.Zl = lc_TSV.Zarray;
			cKN.LcParam = parameters;
			cKN.ScreenSize = screenSize;
			// scales needs at least four entries: Norm, NormV, YminAxis, and a fourth that is
			// truncated to int for fvl, so 3.9 becomes 3.
			cKN.Norm = scales[0];
			cKN.NormV = scales[1];
			cKN.YminAxis = scales[2];
			cKN.fvl = (int)scales[3];
			cKN.UTSelection = selection;
			cKN.ShowMod = showMod;
			cKN.ShowReal = showReal;
			cKN.ShowImaginary = showImaginary;
			// TSV data carries no component grid; ShowLineToolTip reads LcComponents only on its
			// non-TSV path.
			cKN.LcComponents = null;
		}
		
		public void SetMfLineData(FD_LC_MF data, WUX parameters, PlotArea screenSize, List<double> scales, bool[,] components)
		{
			FD_LC_MF fd_LC_MF = EntityHelper.CloneSer<FD_LC_MF>(data);
			// Same CKN requirement as SetTsvLineData. Here scales needs three entries and fvl is
			// left as it was.
			CKN cKN = this.graph as CKN;
			cKN.B2d = fd_LC_MF.FieldArray;
			cKN.B2dx = fd_LC_MF.FieldXArray;
			cKN.B2dy = fd_LC_MF.FieldYArray;
			// Every Z sample is negated before it is stored. For a Complex value, (2 + 3i) becomes
			// (−2 − 3i), so the magnitude stays the same while the real and imaginary parts flip.
			for (int i = 0; i < fd_LC_MF.FieldZArray.Length; i++)
			{
				fd_LC_MF.FieldZArray[i] *= -1.0;
			}
			cKN.B2dz = fd_LC_MF.FieldZArray;
			cKN.Xl = fd_LC_MF.Xarray;
			cKN.Yl = fd_LC_MF.Yarray;
			cKN.Zl = fd_LC_MF.Zarray;
			cKN.LcParam = parameters;
			cKN.ScreenSize = screenSize;
			cKN.Norm = scales[0];
			cKN.NormV = scales[1];
			cKN.YminAxis = scales[2];
			// The three TSV display flags are cleared; MF tooltips choose components from the grid
			// instead.
			cKN.ShowMod = false;
			cKN.ShowReal = false;
			cKN.ShowImaginary = false;
			// ShowLineToolTip reads this grid as [row, column]. Rows 0–3 select B2d, B2dx, B2dy
			// and B2dz, and columns 0–2 select magnitude, real and imaginary, so the grid must be
			// at least 4×3.
			cKN.LcComponents = components;
		}
		
		public void SetEfLineData(FD_LC_EF data, WUX parameters, PlotArea screenSize, List<double> scales, bool[,] components)
		{
			// Counterpart of SetMfLineData for the E2d arrays, with the same CKN requirement,
			// three scales and a 4×3 grid.
			FD_LC_EF fd_LC_EF = EntityHelper.CloneSer<FD_LC_EF>(data);
			CKN cKN = this.graph as CKN;
			cKN.E2d = fd_LC_EF.FieldArray;
			cKN.E2dx = fd_LC_EF.FieldXArray;
			cKN.E2dy = fd_LC_EF.FieldYArray;
			// Z samples are negated here the same way as in SetMfLineData.
			for (int i = 0; i < fd_LC_EF.FieldZArray.Length; i++)
			{
				fd_LC_EF.FieldZArray[i] *= -1.0;
			}
			cKN.E2dz = fd_LC_EF.FieldZArray;
			cKN.Xl = fd_LC_EF.Xarray;
			cKN.Yl = fd_LC_EF.Yarray;
			cKN.Zl = fd_LC_EF.Zarray;
			cKN.LcParam = parameters;
			cKN.ScreenSize = screenSize;
			cKN.Norm = scales[0];
			cKN.NormV = scales[1];
			cKN.YminAxis = scales[2];
			cKN.ShowMod = false;
			cKN.ShowReal = false;
			cKN.ShowImaginary = false;
			cKN.LcComponents = components;
		}
		
		public void SetProfileData(UKN profile, double position, bool showMagnitude, bool showReal, bool showImaginary, ResultsQueryClass query, int levels, double totalLength, List<string> tags, List<int> conductorIndexes, List<JLX> lines, List<double> distances, List<double> magnitudes, List<double> reals, List<double> imaginaries, List<TextBoxDistrib> textBoxes, List<string> zoneNames, string unitLabel, Color[] colors)
		{
			// Fills the UKN passed in, which need not be this.graph. The three value arrays are
			// sized from distances.Count and filled in list order. A shorter magnitudes, reals or
			// imaginaries list leaves trailing entries at 0.0, while a longer one throws
			// IndexOutOfRangeException.
			int num = 0;
			double step = 0.0;
			profile.O = unitLabel;
			profile.fwi = showMagnitude;
			profile.fwj = showReal;
			profile.fwk = showImaginary;
			profile.fvr = query.FromConductor;
			profile.fvs = query.ToConductor;
			profile.fwb = lines;
			profile.fwe = tags;
			profile.fwf = conductorIndexes;
			profile.fwh = query.Tag;
			profile.fwd = distances;
			profile.fvu = totalLength;
			profile.fvw = new double[distances.Count];
			profile.fvx = new double[distances.Count];
			profile.fvy = new double[distances.Count];
			profile.AN = textBoxes;
			profile.fwg = zoneNames;
			profile.fwt = position;
			foreach (double value in magnitudes)
			{
				profile.fvw[num] = value;
				num++;
			}
			num = 0;
			foreach (double value in reals)
			{
				profile.fvx[num] = reals[num];
				num++;
			}
			num = 0;
			foreach (double value in imaginaries)
			{
				profile.fvy[num] = imaginaries[num];
				num++;
			}
			num = 0;
			// Splits the result range into equal colour bands. MinR 0, MaxR 100 and levels 4 give
			// step 25 and the tuples (colors[1], 0, 25), (colors[2], 25, 50), (colors[3], 50, 75)
			// and (colors[4], 75, 100). With a 16-entry colors array, levels may be at most 15.
			step = Math.Abs((query.MaxR - query.MinR) / (double)levels);
			for (int i = 0; i < levels; i++)
			{
				profile.fwc.Add(new Tuple<Color, double, double>(colors[i + 1], query.MinR + (double)i * step, query.MinR + (double)(i + 1) * step));
			}
			// A closing entry with colors[15] and the range as (MaxR, MinR) follows the bands.
			// With levels 0 only this entry is added. fwc is appended to and not cleared here, so
			// a second call adds another full set.
			profile.fwc.Add(new Tuple<Color, double, double>(colors[15], query.MaxR, query.MinR));
		}
		
		public void SetRippleData(NKN ripple, ResultsQueryClass query, List<double> distances, List<double> firstValues, List<double> secondValues, List<double> thirdValues, List<TextBoxDistrib> textBoxes, string unitLabel)
		{
			// fou, fov and NN get new lists filled item by item, so later changes to the three
			// value lists do not reach the ripple. distances and textBoxes are stored as the same
			// list objects the caller passed.
			ripple.O = unitLabel;
			ripple.foy = query.Tag;
			ripple.XN = distances;
			ripple.fou = new List<double>();
			ripple.fov = new List<double>();
			ripple.NN = new List<double>();
			ripple.AN = textBoxes;
			foreach (double item in firstValues)
			{
				ripple.fou.Add(item);
			}
			foreach (double item2 in secondValues)
			{
				ripple.fov.Add(item2);
			}
			foreach (double item3 in thirdValues)
			{
				ripple.NN.Add(item3);
			}
		}
		
		public void SetForcesData(UKN profile, MMN forces, ResultsEMagnForcesQueryClass query, double position, int levels, List<TextBoxDistrib> textBoxes, Color[] colors)
		{
			profile.fvr = query.FromConductor;
			profile.fvs = query.ToConductor;
			profile.fwh = query.Tag;
			profile.O = forces.LabelUnit;
			profile.fwb = forces.Lines;
			profile.fwe = forces.TagList;
			profile.fwf = forces.ConductorIdx;
			profile.fwd = forces.DistanceList;
			profile.fvu = forces.Ltot;
			profile.fwg = forces.ZoneNames;
			profile.AN = textBoxes;
			profile.fwt = position;
			// ComponentPlotFlag and Values are emptied so CopyFrom starts from empty lists. The
			// bands and closing entry below are built as in SetProfileData and are likewise
			// appended to fwc.
			profile.EMagnForcesGraphVals.ComponentPlotFlag.Clear();
			profile.EMagnForcesGraphVals.Values.Clear();
			profile.EMagnForcesGraphVals.CopyFrom(forces.EMaF);
			double step = Math.Abs((query.MaxR - query.MinR) / (double)levels);
			for (int i = 0; i < levels; i++)
			{
				profile.fwc.Add(new Tuple<Color, double, double>(colors[i + 1], query.MinR + (double)i * step, query.MinR + (double)(i + 1) * step));
			}
			profile.fwc.Add(new Tuple<Color, double, double>(colors[15], query.MaxR, query.MinR));
		}
		 
        
		private void ZAN_Load(object sender, EventArgs e)
		{
			this.LoadGraph();
		}
		 
        
		private void ResetImage(bool redraw = true)
		{
			try
			{
				// Puts graph.frt back into the picture box and then runs HN. A failure goes to
				// VL.O instead of propagating, so the Escape handling in ZAN_KeyDown goes on to
				// clear the tooltips.
				this.graphPictureBox.Image = this.graph.frt;
				this.HN();
			}
			catch (Exception ex)
			{
				VL.O(GDN.O(182334), ex, null);
			}
		}
		 
		 
        
		public string StatusMessage
		{
			set
			{
				// The caption is a translated prefix, a fixed text and the value; RN passes the
				// chart value in here as text.
				this.messageItem.Caption = ((MainApplication)this.diy).O.O(GDN.O(142173)) + GDN.O(3360) + value;
			}
		}
		 
		 
        
		public Color StatusColor
		{
			set
			{
				// Uses the normal-state back colour of the same item that StatusMessage writes.
				this.messageItem.ItemAppearance.Normal.BackColor = value;
			}
			 
			 
			get
			{
				return this.messageItem.ItemAppearance.Normal.BackColor;
			}
		}
		 
        
		private void ZAN_Enter(object sender, EventArgs e)
		{
			// When the form gains focus, picks the detail panel page for the graph kind. The tests
			// run in order and the first match returns. Kinds in none of the lists, such as MFLine
			// or any ObsPoint kind, leave the current page showing.
			if (this.graph.fsb == EnumerationGraph.LineProfileLine || this.graph.fsb == EnumerationGraph.LineProfileLineEmagn || this.graph.fsb == EnumerationGraph.LineProfileLineBetween || this.graph.fsb == EnumerationGraph.LineProfileLineMonit)
			{
				MainWindow.DetailPanel.ShowPage(PanelPages.LineTSV);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.MFLineProfile || this.graph.fsb == EnumerationGraph.MFLineProfileEmagn || this.graph.fsb == EnumerationGraph.MFLineProfileBetween || this.graph.fsb == EnumerationGraph.MFLineProfileMonit)
			{
				MainWindow.DetailPanel.ShowPage(PanelPages.LineMF);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.EFLineProfile || this.graph.fsb == EnumerationGraph.EFLineProfileEmagn || this.graph.fsb == EnumerationGraph.EFLineProfileBetween || this.graph.fsb == EnumerationGraph.EFLineProfileMonit)
			{
				MainWindow.DetailPanel.ShowPage(PanelPages.LineEF);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.Soil)
			{
				MainWindow.DetailPanel.ShowPage(PanelPages.Soil);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.TSVLine || this.graph.fsb == EnumerationGraph.TSVMagSurfGraph || this.graph.fsb == EnumerationGraph.MMGLine || this.graph.fsb == EnumerationGraph.MMGMagnSurfGraph || this.graph.fsb == EnumerationGraph.MFLineXComp || this.graph.fsb == EnumerationGraph.EFLine || this.graph.fsb == EnumerationGraph.EFLineXComp || this.graph.fsb == EnumerationGraph.MMGCurLine || this.graph.fsb == EnumerationGraph.MMGMgnCurLine || this.graph.fsb == EnumerationGraph.OPPLine || this.graph.fsb == EnumerationGraph.OPPMagnSurfGraph || this.graph.fsb == EnumerationGraph.MMGForcesLine || this.graph.fsb == EnumerationGraph.MMGForcesMagnSurfGraph || this.graph.fsb == EnumerationGraph.TSVTransGraph || this.graph.fsb == EnumerationGraph.TSVTransmissionGraph || this.graph.fsb == EnumerationGraph.TSVMagCurrLineGraph)
			{
				MainWindow.DetailPanel.ShowPage(PanelPages.Results);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.MMGVibrationsLine || this.graph.fsb == EnumerationGraph.MMGVibrationsForceParallel || this.graph.fsb == EnumerationGraph.MMGVibrationsForcePerpendicular || this.graph.fsb == EnumerationGraph.MMGVibrationsElectricField)
			{
				MainWindow.DetailPanel.ShowPage(PanelPages.EMagnForce);
			}
		}
		 
        
		private void ZAN_ResizeEnd(object sender, EventArgs e)
		{
		}
		 
        
		private void GraphPanel_SizeChanged(object sender, EventArgs e)
		{
			// Size changes while the form is hidden are ignored, so layout passes before it is
			// shown do not use up the one-time BN call.
			if (!base.Visible)
			{
				return;
			}
			if (this.firstResize)
			{
				// The flag is cleared before BN runs, so a size change raised while BN works does
				// not call it again.
				this.firstResize = false;
				this.BN();
			}
		}
		 
        
		private int ShowProfileToolTip()
		{
			int result;
			// Builds the tooltip for a UKN profile at graph.WN and returns the section index it
			// used, or 0 after an exception. graph must be a UKN with fwb, fwd, fvw, fvx, fvy, fwe
			// and fwf filled, plus fwg for multi-zone soil. The tooltip lines go to fwu and the
			// conductor index to fwv.
			try
			{
				UKN profile = this.graph as UKN;
				int index = 0;
				bool showValues = false;
				double magnitude = 0.0;
				double real = 0.0;
				double imaginary = 0.0;
				double distance = 0.0;
				string separator = GDN.O(142322);
				// The three header labels are rebuilt from translated texts on every call.
				profile.CN = XL.O(((MainApplication)this.diy).O.O(GDN.O(13382)), 15) + separator;
				profile.RN = XL.O(((MainApplication)this.diy).O.O(GDN.O(9255)), 15) + separator;
				profile.UN = XL.O(((MainApplication)this.diy).O.O(GDN.O(182359)), 15) + separator;
				// Each pass scans forward while the section's left end, fwd[index] − fwb[index].O
				// / 2, is below graph.WN, and stops at the last section. The start index Count * i
				// / 10 is computed in integer arithmetic: 25 sections with i = 7 start at 17. The
				// passes run from i = 9 down to 0, and the index kept comes from the final pass,
				// which starts at 0.
				for (int i = 9; i >= 0; i--)
				{
					for (index = (int)Math.Ceiling((double)(profile.fwb.Count * i / 10)); profile.fwd[index] - profile.fwb[index].O / 2.0 < this.graph.WN; index++)
					{
						if (index == profile.fwb.Count - 1)
						{
							break;
						}
					}
				}
				// With more than one sample, values are shown only if the section found has its
				// left end beyond graph.WN. With one sample they are always shown.
				if (profile.fvw.GetLength(0) > 1)
				{
					if (profile.fwd[index] - profile.fwb[index].O / 2.0 > this.graph.WN)
					{
						showValues = true;
					}
				}
				else
				{
					showValues = true;
				}
				if (showValues)
				{
					double offset;
					// Interpolates from the previous section, where offset is that section's left
					// end minus graph.WN. With fvw[index − 1] = 10, fvw[index] = 14, offset = −0.5
					// and fwb[index].O = 2, the result is 10 + (10 − 14) × (−0.5 / 2) = 11. Real
					// and imaginary parts use the same formula.
					if (profile.fvw.GetLength(0) > 1 && index - 1 >= 0 && index < profile.fwb.Count)
					{
						offset = profile.fwd[index - 1] - profile.fwb[index - 1].O / 2.0 - this.graph.WN;
						distance = this.graph.WN;
						magnitude = profile.fvw[index - 1] + (profile.fvw[index - 1] - profile.fvw[index]) * (offset / profile.fwb[index].O);
						real = profile.fvx[index - 1] + (profile.fvx[index - 1] - profile.fvx[index]) * (offset / profile.fwb[index].O);
						imaginary = profile.fvy[index - 1] + (profile.fvy[index - 1] - profile.fvy[index]) * (offset / profile.fwb[index].O);
					}
					else
					{
						// At index 0, or with a single sample, the section's own values are shown
						// without interpolation.
						offset = profile.fwb[index].O - this.graph.WN;
						distance = this.graph.WN;
						magnitude = profile.fvw[index];
						real = profile.fvx[index];
						imaginary = profile.fvy[index];
					}
					string distanceLabel = XL.O(((MainApplication)this.diy).O.O(GDN.O(182382)), 15) + separator;
					// Non-SI swaps the unit texts the same way ConvertUnitLabel does, and SI
					// applies the reverse swap.
					profile.fwn = ((this.projectUnits == ProjectUnits.SI) ? distanceLabel.Replace(GDN.O(9030), GDN.O(9023)) : distanceLabel.Replace(GDN.O(9023), GDN.O(9030)));
					// SetComponentLabels sets fwo, fwp and EN for the result family. For kinds
					// that map to Profile it leaves them as they were.
					profile = this.SetComponentLabels(profile);
					string text;
					// Multi-zone soil adds the zone name from fwg and moves the conductor index
					// after the distance.
					if (this.diy.SoilModelZone == EnumSoilZones.MultiZone)
					{
						text = string.Concat(new string[]
						{
							profile.CN,
							profile.fwe[index],
							GDN.O(142365),
							profile.RN,
							profile.fwg[index].ToString(),
							GDN.O(142365),
							profile.fwn,
							XL.O<double>(distance, 4),
							GDN.O(142365),
							profile.UN,
							profile.fwf[index].ToString(),
							GDN.O(142365)
						});
					}
					else
					{
						text = string.Concat(new string[]
						{
							profile.CN,
							profile.fwe[index],
							GDN.O(142365),
							profile.UN,
							profile.fwf[index].ToString(),
							GDN.O(142365),
							profile.fwn,
							XL.O<double>(distance, 4),
							GDN.O(142365)
						});
					}
					// AutoPopDelay is in milliseconds, so the tooltip stays up for 10 s.
					this.graph.ftc.AutoPopDelay = 10000;
					// Appends only the parts the three flags enable, in the order magnitude, real,
					// imaginary. With all three flags false, nothing is appended.
					if (profile.fwi && !profile.fwj && !profile.fwk)
					{
						text = text + profile.fwo + XL.O<double>(magnitude, 4);
					}
					else if (profile.fwi && profile.fwj && profile.fwk)
					{
						text = text + profile.fwo + XL.O<double>(magnitude, 4) + GDN.O(142365) + profile.fwp + XL.O<double>(real, 4) + GDN.O(142365) + profile.EN + XL.O<double>(imaginary, 4);
					}
					else if (profile.fwi && profile.fwj && !profile.fwk)
					{
						text = text + profile.fwo + XL.O<double>(magnitude, 4) + GDN.O(142365) + profile.fwp + XL.O<double>(real, 4);
					}
					else if (profile.fwi && !profile.fwj && profile.fwk)
					{
						text = text + profile.fwo + XL.O<double>(magnitude, 4) + GDN.O(142365) + profile.EN + XL.O<double>(imaginary, 4);
					}
					else if (!profile.fwi && profile.fwj && profile.fwk)
					{
						text = text + profile.fwp + XL.O<double>(real, 4) + GDN.O(142365) + profile.EN + XL.O<double>(imaginary, 4);
					}
					else if (!profile.fwi && profile.fwj && !profile.fwk)
					{
						text = text + profile.fwp + XL.O<double>(real, 4);
					}
					else if (!profile.fwi && !profile.fwj && profile.fwk)
					{
						text = text + profile.EN + XL.O<double>(imaginary, 4);
					}
					// The tooltip is set first. The copy kept in fwu has one separator text
					// swapped for another and is then split on '¶'.
					this.graph.ftc.SetToolTip(this.graphPictureBox, text);
					text = text.Replace(GDN.O(142365), GDN.O(142576));
					profile.fwu = text.Split(new char[]
					{
						'¶'
					});
					profile.fwv = profile.fwf[index];
				}
				result = index;
			}
			catch (Exception ex)
			{
				VL.O(GDN.O(182405), ex, null);
				result = 0;
			}
			return result;
		}
		 
        
		private int ShowForcesToolTip(UKN profile)
		{
			int result;
			try
			{
				// Force variant of ShowProfileToolTip. It reads lists from the profile argument
				// but writes labels and results to this.graph cast to UKN, so graph must be a UKN.
				// Values holds one float list per component.
				List<double> distances = profile.fwd;
				List<string> tags = profile.fwe;
				List<int> conductorIndexes = profile.fwf;
				List<JLX> lines = profile.fwb;
				List<string> zoneNames = profile.fwg;
				int index = 0;
				bool showValues = false;
				double distance = 0.0;
				float[] values = new float[profile.EMagnForcesGraphVals.ComponentsCount];
				string separator = GDN.O(142322);
				UKN ukn = this.graph as UKN;
				ukn.CN = XL.O(((MainApplication)this.diy).O.O(GDN.O(13382)), 15) + separator;
				ukn.RN = XL.O(((MainApplication)this.diy).O.O(GDN.O(9255)), 15) + separator;
				ukn.UN = XL.O(((MainApplication)this.diy).O.O(GDN.O(182359)), 15) + separator;
				// Same section search as ShowProfileToolTip, run over lines and distances.
				for (int i = 9; i >= 0; i--)
				{
					for (index = (int)Math.Ceiling((double)(lines.Count * i / 10)); distances[index] - lines[index].O / 2.0 < this.graph.WN; index++)
					{
						if (index == lines.Count - 1)
						{
							break;
						}
					}
				}
				// The single-sample test uses the length of the first component list.
				if (profile.EMagnForcesGraphVals.Values[0].Count<float>() > 1)
				{
					if (distances[index] - lines[index].O / 2.0 > this.graph.WN)
					{
						showValues = true;
					}
				}
				else
				{
					showValues = true;
				}
				if (showValues)
				{
					double offset;
					if (profile.EMagnForcesGraphVals.Values[0].Count<float>() > 1 && index - 1 >= 0 && index < lines.Count)
					{
						offset = distances[index - 1] - lines[index - 1].O / 2.0 - this.graph.WN;
						distance = this.graph.WN;
						// Each component uses ShowProfileToolTip's interpolation, computed in
						// double and cast to float.
						for (int i = 0; i < values.Length; i++)
						{
							values[i] = profile.EMagnForcesGraphVals.Values[i][index - 1] + (profile.EMagnForcesGraphVals.Values[i][index - 1] - profile.EMagnForcesGraphVals.Values[i][index]) * (float)(offset / lines[index].O);
						}
					}
					else
					{
						offset = lines[index].O - this.graph.WN;
						distance = this.graph.WN;
						int component = 0;
						// Takes each component list's own sample. If Values holds more lists than
						// ComponentsCount, the values array is too short and the write throws.
						foreach (List<float> current in profile.EMagnForcesGraphVals.Values)
						{
							values[component] = current[index];
							component++;
						}
					}
					string distanceLabel = XL.O(((MainApplication)this.diy).O.O(GDN.O(182382)), 15) + separator;
					ukn.fwn = ((this.projectUnits == ProjectUnits.SI) ? distanceLabel.Replace(GDN.O(9030), GDN.O(9023)) : distanceLabel.Replace(GDN.O(9023), GDN.O(9030)));
					ukn = this.SetComponentLabels(ukn);
					string text;
					if (this.diy.SoilModelZone == EnumSoilZones.MultiZone)
					{
						text = string.Concat(new string[]
						{
							ukn.CN,
							tags[index],
							GDN.O(142365),
							ukn.RN,
							zoneNames[index].ToString(),
							GDN.O(142365),
							ukn.fwn,
							XL.O<double>(distance, 4),
							GDN.O(142365),
							ukn.UN,
							conductorIndexes[index].ToString(),
							GDN.O(142365)
						});
					}
					else
					{
						text = string.Concat(new string[]
						{
							ukn.CN,
							tags[index],
							GDN.O(142365),
							ukn.UN,
							conductorIndexes[index].ToString(),
							GDN.O(142365),
							ukn.fwn,
							XL.O<double>(distance, 4),
							GDN.O(142365)
						});
					}
					this.graph.ftc.AutoPopDelay = 10000;
					string componentsText = "";
					// Each component text goes through BVN.O with its plot flag. The separator
					// after it goes through BVN.O with the next component's flag and a non-empty
					// check. ToolTipsForcePlotString needs at least ComponentsCount entries.
					for (int i = 0; i < profile.EMagnForcesGraphVals.ComponentsCount; i++)
					{
						componentsText += BVN.O(profile.EMagnForcesGraphVals.ComponentPlotFlag[i], profile.ToolTipsForcePlotString[i] + XL.O<double>((double)values[i], 4));
						if (i < profile.EMagnForcesGraphVals.ComponentsCount - 1)
						{
							componentsText += BVN.O(!string.IsNullOrEmpty(componentsText) && profile.EMagnForcesGraphVals.ComponentPlotFlag[i + 1], GDN.O(142365));
						}
					}
					text += componentsText;
					this.graph.ftc.SetToolTip(this.graphPictureBox, text);
					text = text.Replace(GDN.O(142365), GDN.O(142576));
					ukn.fwu = text.Split(new char[]
					{
						'¶'
					});
					ukn.fwv = conductorIndexes[index];
				}
				result = index;
			}
			catch (Exception ex)
			{
				VL.O(GDN.O(182405), ex, null);
				result = 0;
			}
			return result;
		}
		 
        
		private void ShowLineToolTip(bool isTsv, CKN line, double scale)
		{
			// Tooltip for a CKN line at graph.WN. isTsv picks the path: TSV reads V2d plus Ut, Us,
			// Ust and Uss, using the Show flags and UTSelection. Otherwise B2d is tried before
			// E2d, using the LcComponents grid. scale multiplies only the first term of each field
			// value.
			int index;
			string valueLabel = "";
			double value = 0.0;
			double ust = 0.0;
			double uss = 0.0;
			double ut = 0.0;
			double us = 0.0;
			string separator = GDN.O(142322);
			line.LX = XL.O(((MainApplication)this.diy).O.O(GDN.O(182442)), 20) + separator;
			string distanceLabel = (this.projectUnits == ProjectUnits.SI) ? ((MainApplication)this.diy).O.O(GDN.O(182382)).Replace(GDN.O(9030), GDN.O(9023)) : ((MainApplication)this.diy).O.O(GDN.O(182382)).Replace(GDN.O(9023), GDN.O(9030));
			distanceLabel = XL.O(distanceLabel, 20) + separator;
			string ustLabel = XL.O(((MainApplication)this.diy).O.O(GDN.O(182465)), 20) + separator;
			string ussLabel = XL.O(((MainApplication)this.diy).O.O(GDN.O(182488)), 20) + separator;
			string utLabel = XL.O(((MainApplication)this.diy).O.O(GDN.O(182511)), 20) + separator;
			string usLabel = XL.O(((MainApplication)this.diy).O.O(GDN.O(182534)), 20) + separator;
			// The sample index is graph.WN / LcParam.EN, truncated. The first of V2d, B2d and E2d
			// that has more than one sample caps it at Count − 2, so index + 1 stays valid. With 5
			// samples, LcParam.EN = 10 and graph.WN = 60, the index 6 is capped to 3.
			index = (int)Math.Truncate(this.graph.WN / line.LcParam.EN);
			if (line.V2d.GetLength(0) > 1)
			{
				int count = line.V2d.GetLength(0);
				if (index >= count - 1)
				{
					index = count - 2;
				}
			}
			else if (line.B2d.GetLength(0) > 1)
			{
				int count = line.B2d.GetLength(0);
				if (index >= count - 1)
				{
					index = count - 2;
				}
			}
			else if (line.E2d.GetLength(0) > 1)
			{
				int count = line.E2d.GetLength(0);
				if (index >= count - 1)
				{
					index = count - 2;
				}
			}
			if (isTsv)
			{
				if (line.ShowMod)
				{
					valueLabel = XL.O(line.XX, 20) + separator;
					// Linear interpolation: the slope per LcParam.EN times how far graph.WN lies
					// past index × LcParam.EN.
					value = scale * line.V2d[index].Magnitude + (line.V2d[index + 1].Magnitude - line.V2d[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
				}
				else if (line.ShowReal)
				{
					valueLabel = XL.O(line.FX, 20) + separator;
					value = scale * line.V2d[index].Real + (line.V2d[index + 1].Real - line.V2d[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
				}
				else if (line.ShowImaginary)
				{
					valueLabel = XL.O(line.JX, 20) + separator;
					value = scale * line.V2d[index].Imaginary + (line.V2d[index + 1].Imaginary - line.V2d[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
				}
				// Ut, Us, Ust and Uss are interpolated by magnitude without scale; they appear
				// only in TSV tooltips.
				ut = line.Ut[index].Magnitude + (line.Ut[index + 1].Magnitude - line.Ut[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
				us = line.Us[index].Magnitude + (line.Us[index + 1].Magnitude - line.Us[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
				ust = line.Ust[index].Magnitude + (line.Ust[index + 1].Magnitude - line.Ust[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
				uss = line.Uss[index].Magnitude + (line.Uss[index + 1].Magnitude - line.Uss[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
			}
			// With Xl[3] = 30, Xl[4] = 40, LcParam.EN = 10 and graph.WN = 35, x = 30 + (10 / 10) ×
			// (35 − 30) = 35.
			double x = line.Xl[index] + (line.Xl[index + 1] - line.Xl[index]) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
			double y = line.Yl[index] + (line.Yl[index + 1] - line.Yl[index]) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
			double z = line.Zl[index] + (line.Zl[index + 1] - line.Zl[index]) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
			// Non-SI projects get converted axis labels, and their x, y and z values go through
			// ImperialConversion.XN. All three are rounded to two decimals; graph.WN is rounded
			// but not converted.
			string xLabel = XL.O(this.ConvertUnitLabel(line.ful, this.projectUnits), 20) + separator;
			string yLabel = XL.O(this.ConvertUnitLabel(line.fum, this.projectUnits), 20) + separator;
			string zLabel = XL.O(this.ConvertUnitLabel(line.NN, this.projectUnits), 20) + separator;
			string text = string.Concat(new string[]
			{
				xLabel,
				Math.Round((this.projectUnits == ProjectUnits.SI) ? x : ImperialConversion.XN(x, true), 2).ToString(),
				GDN.O(142365),
				yLabel,
				Math.Round((this.projectUnits == ProjectUnits.SI) ? y : ImperialConversion.XN(y, true), 2).ToString(),
				GDN.O(142365),
				zLabel,
				Math.Round((this.projectUnits == ProjectUnits.SI) ? z : ImperialConversion.XN(z, true), 2).ToString(),
				GDN.O(142365),
				distanceLabel,
				Math.Round(this.graph.WN, 2).ToString()
			});
			// Keeps the line tooltip up for 20 s.
			this.graph.ftc.AutoPopDelay = 20000;
			if (!isTsv)
			{
				// MF path. If B2d has one sample, the code falls through to E2d; if that also has
				// one sample, no value lines are added and the tooltip is not set in this call.
				if (line.B2d.GetLength(0) > 1)
				{
					// Each enabled cell overwrites valueLabel and value and then appends one line,
					// so the order follows the grid row by row.
					if (line.LcComponents[0, 0])
					{
						valueLabel = XL.O(line.XN, 20) + separator;
						value = scale * line.B2d[index].Magnitude + (line.B2d[index + 1].Magnitude - line.B2d[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[0, 1])
					{
						valueLabel = XL.O(line.FN, 20) + separator;
						value = scale * line.B2d[index].Real + (line.B2d[index + 1].Real - line.B2d[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[0, 2])
					{
						valueLabel = XL.O(line.JN, 20) + separator;
						value = scale * line.B2d[index].Imaginary + (line.B2d[index + 1].Imaginary - line.B2d[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[1, 0])
					{
						valueLabel = XL.O(line.EN, 20) + separator;
						value = scale * line.B2dx[index].Magnitude + (line.B2dx[index + 1].Magnitude - line.B2dx[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[1, 1])
					{
						valueLabel = XL.O(line.CN, 20) + separator;
						value = scale * line.B2dx[index].Real + (line.B2dx[index + 1].Real - line.B2dx[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[1, 2])
					{
						valueLabel = XL.O(line.UN, 20) + separator;
						value = scale * line.B2dx[index].Imaginary + (line.B2dx[index + 1].Imaginary - line.B2dx[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[2, 0])
					{
						valueLabel = XL.O(line.RN, 20) + separator;
						value = scale * line.B2dy[index].Magnitude + (line.B2dy[index + 1].Magnitude - line.B2dy[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[2, 1])
					{
						valueLabel = XL.O(line.VN, 20) + separator;
						value = scale * line.B2dy[index].Real + (line.B2dy[index + 1].Real - line.B2dy[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[2, 2])
					{
						valueLabel = XL.O(line.IN, 20) + separator;
						value = scale * line.B2dy[index].Imaginary + (line.B2dy[index + 1].Imaginary - line.B2dy[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[3, 0])
					{
						valueLabel = XL.O(line.QN, 20) + separator;
						value = scale * line.B2dz[index].Magnitude + (line.B2dz[index + 1].Magnitude - line.B2dz[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[3, 1])
					{
						valueLabel = XL.O(line.BN, 20) + separator;
						value = scale * line.B2dz[index].Real + (line.B2dz[index + 1].Real - line.B2dz[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[3, 2])
					{
						valueLabel = XL.O(line.PN, 20) + separator;
						value = scale * line.B2dz[index].Imaginary + (line.B2dz[index + 1].Imaginary - line.B2dz[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					this.graph.ftc.SetToolTip(this.graphPictureBox, text);
					return;
				}
				// EF path, with the same grid layout over E2d, E2dx, E2dy and E2dz.
				if (line.E2d.GetLength(0) > 1)
				{
					if (line.LcComponents[0, 0])
					{
						valueLabel = XL.O(line.GN, 20) + separator;
						value = scale * line.E2d[index].Magnitude + (line.E2d[index + 1].Magnitude - line.E2d[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[0, 1])
					{
						valueLabel = XL.O(line.ON, 20) + separator;
						value = scale * line.E2d[index].Real + (line.E2d[index + 1].Real - line.E2d[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[0, 2])
					{
						valueLabel = XL.O(line.ZN, 20) + separator;
						value = scale * line.E2d[index].Imaginary + (line.E2d[index + 1].Imaginary - line.E2d[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[1, 0])
					{
						valueLabel = XL.O(line.WN, 20) + separator;
						value = scale * line.E2dx[index].Magnitude + (line.E2dx[index + 1].Magnitude - line.E2dx[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[1, 1])
					{
						valueLabel = XL.O(line.KN, 20) + separator;
						value = scale * line.E2dx[index].Real + (line.E2dx[index + 1].Real - line.E2dx[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[1, 2])
					{
						valueLabel = XL.O(line.YN, 20) + separator;
						value = scale * line.E2dx[index].Imaginary + (line.E2dx[index + 1].Imaginary - line.E2dx[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[2, 0])
					{
						valueLabel = XL.O(line.HN, 20) + separator;
						value = scale * line.E2dy[index].Magnitude + (line.E2dy[index + 1].Magnitude - line.E2dy[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[2, 1])
					{
						valueLabel = XL.O(line.MN, 20) + separator;
						value = scale * line.E2dy[index].Real + (line.E2dy[index + 1].Real - line.E2dy[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[2, 2])
					{
						valueLabel = XL.O(line.TN, 20) + separator;
						value = scale * line.E2dy[index].Imaginary + (line.E2dy[index + 1].Imaginary - line.E2dy[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[3, 0])
					{
						valueLabel = XL.O(line.DN, 20) + separator;
						value = scale * line.E2dz[index].Magnitude + (line.E2dz[index + 1].Magnitude - line.E2dz[index].Magnitude) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[3, 1])
					{
						valueLabel = XL.O(line.AX, 20) + separator;
						value = scale * line.E2dz[index].Real + (line.E2dz[index + 1].Real - line.E2dz[index].Real) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					if (line.LcComponents[3, 2])
					{
						valueLabel = XL.O(line.NX, 20) + separator;
						value = scale * line.E2dz[index].Imaginary + (line.E2dz[index + 1].Imaginary - line.E2dz[index].Imaginary) / line.LcParam.EN * (this.graph.WN - index * line.LcParam.EN);
						text = text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4);
					}
					this.graph.ftc.SetToolTip(this.graphPictureBox, text);
					return;
				}
			}
			else
			{
				if (line.ShowMod)
				{
					// TSV with ShowMod: UTSelection decides the extra values. TBDLocal adds Ut and
					// Us; TBCLocal adds Ut, Us, Ust and Uss; GlobalConductor adds Ust and Uss
					// after rounding to two decimals. Any other selection adds just the reference
					// and the field value.
					if (line.UTSelection == ShowLineRes.TBDLocal)
					{
						this.graph.ftc.SetToolTip(this.graphPictureBox, string.Concat(new string[]
						{
							text,
							GDN.O(142365),
							line.LX,
							XL.O<double>(line.Vrif[index].Magnitude, 4),
							GDN.O(142365),
							valueLabel,
							XL.O<double>(value, 4),
							GDN.O(142365),
							utLabel,
							XL.O<double>(ut, 4),
							GDN.O(142365),
							usLabel,
							XL.O<double>(us, 4)
						}));
						return;
					}
					// In the MMG module the reference shows the real part of Vrif, elsewhere its
					// magnitude. TBDLocal shows the magnitude in every module.
					if (line.UTSelection == ShowLineRes.TBCLocal)
					{
						this.graph.ftc.SetToolTip(this.graphPictureBox, string.Concat(new string[]
						{
							text,
							GDN.O(142365),
							line.LX,
							(this.diy.Module == XGSLabModule.MMG) ? XL.O<double>(line.Vrif[index].Real, 4) : XL.O<double>(line.Vrif[index].Magnitude, 4),
							GDN.O(142365),
							valueLabel,
							XL.O<double>(value, 4),
							GDN.O(142365),
							utLabel,
							XL.O<double>(ut, 4),
							GDN.O(142365),
							usLabel,
							XL.O<double>(us, 4),
							GDN.O(142365),
							ustLabel,
							XL.O<double>(ust, 4),
							GDN.O(142365),
							ussLabel,
							XL.O<double>(uss, 4)
						}));
						return;
					}
					if (line.UTSelection == ShowLineRes.GlobalConductor)
					{
						this.graph.ftc.SetToolTip(this.graphPictureBox, string.Concat(new string[]
						{
							text,
							GDN.O(142365),
							line.LX,
							(this.diy.Module == XGSLabModule.MMG) ? XL.O<double>(line.Vrif[index].Real, 4) : XL.O<double>(line.Vrif[index].Magnitude, 4),
							GDN.O(142365),
							valueLabel,
							XL.O<double>(Math.Round(value, 2), 4),
							GDN.O(142365),
							ustLabel,
							XL.O<double>(Math.Round(ust, 2), 4),
							GDN.O(142365),
							ussLabel,
							XL.O<double>(Math.Round(uss, 2), 4)
						}));
						return;
					}
					this.graph.ftc.SetToolTip(this.graphPictureBox, string.Concat(new string[]
					{
						text,
						GDN.O(142365),
						line.LX,
						(this.diy.Module == XGSLabModule.MMG) ? XL.O<double>(line.Vrif[index].Real, 4) : XL.O<double>(line.Vrif[index].Magnitude, 4),
						GDN.O(142365),
						valueLabel,
						XL.O<double>(value, 4)
					}));
					return;
				}
				else
				{
					// With the real or imaginary display, only the coordinate block and one field
					// value are shown. With no flag set, value stays 0 and valueLabel stays empty.
					this.graph.ftc.SetToolTip(this.graphPictureBox, text + GDN.O(142365) + valueLabel + XL.O<double>(value, 4));
				}
			}
		}
		 
        
		private ResultsGraphType GetResultsGraphType()
		{
			// Groups kinds into families for SetComponentLabels. Base kinds such as TSVLine,
			// MMGLine or OPPLine are in no list and fall through to Profile.
			ResultsGraphType result = ResultsGraphType.TSV;
			if (this.graph.fsb == EnumerationGraph.TSVMagSurfGraph || this.graph.fsb == EnumerationGraph.TSVResPotSurfGraph || this.graph.fsb == EnumerationGraph.TSVRefPotSurfGraph)
			{
				result = ResultsGraphType.TSV;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGMagnSurfGraph || this.graph.fsb == EnumerationGraph.MMGResPotSurfGraph || this.graph.fsb == EnumerationGraph.MMGRefPotSurfGraph)
			{
				result = ResultsGraphType.MMG;
			}
			else if (this.graph.fsb == EnumerationGraph.MFLineXComp || this.graph.fsb == EnumerationGraph.MFLineYComp || this.graph.fsb == EnumerationGraph.MFLineZComp)
			{
				result = ResultsGraphType.MF;
			}
			else if (this.graph.fsb == EnumerationGraph.EFLineXComp || this.graph.fsb == EnumerationGraph.EFLineYComp || this.graph.fsb == EnumerationGraph.EFResPotSurfGraph)
			{
				result = ResultsGraphType.EF;
			}
			else if (this.graph.fsb == EnumerationGraph.TSVMagCurrLineGraph || this.graph.fsb == EnumerationGraph.TSVCondCurrLineGraph || this.graph.fsb == EnumerationGraph.TSVRetCurrLineGraph)
			{
				result = ResultsGraphType.TSVFlow;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGMgnCurLine || this.graph.fsb == EnumerationGraph.MMGCondCurLine || this.graph.fsb == EnumerationGraph.MMGRetCurLine)
			{
				result = ResultsGraphType.MMGFlow;
			}
			else if (this.graph.fsb == EnumerationGraph.OPPMagnSurfGraph || this.graph.fsb == EnumerationGraph.OPPResPotSurfGraph || this.graph.fsb == EnumerationGraph.OPPRefPotSurfGraph)
			{
				result = ResultsGraphType.OPP;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGForcesMagnSurfGraph || this.graph.fsb == EnumerationGraph.MMGForcesMgnCurLine || this.graph.fsb == EnumerationGraph.MMGForcesCondCurLine)
			{
				result = ResultsGraphType.MM;
			}
			else if (this.graph.fsb == EnumerationGraph.TSVTransmissionGraph || this.graph.fsb == EnumerationGraph.TSVAttenLineGraph || this.graph.fsb == EnumerationGraph.TSVAttenCoefGraph)
			{
				result = ResultsGraphType.TRAN;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGVibrationsForceParallel || this.graph.fsb == EnumerationGraph.MMGVibrationsForcePerpendicular || this.graph.fsb == EnumerationGraph.MMGVibrationsElectricField)
			{
				result = ResultsGraphType.VIBRATION;
			}
			else
			{
				result = ResultsGraphType.Profile;
			}
			return result;
		}
		 
        
		private EnumerationGraph GetBaseGraph()
		{
			// Maps derived kinds to the base kind of their family, for example TSVAttenCoefGraph
			// to TSVTransGraph and MFLineZComp to MFLine. Every other kind, base kinds included,
			// gives PessimisticProfileLine.
			EnumerationGraph result = EnumerationGraph.PessimisticProfileLine;
			if (this.graph.fsb == EnumerationGraph.TSVResPotSurfGraph || this.graph.fsb == EnumerationGraph.TSVRefPotSurfGraph)
			{
				result = EnumerationGraph.TSVLine;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGResPotSurfGraph || this.graph.fsb == EnumerationGraph.MMGRefPotSurfGraph)
			{
				result = EnumerationGraph.MMGLine;
			}
			else if (this.graph.fsb == EnumerationGraph.MFLineYComp || this.graph.fsb == EnumerationGraph.MFLineZComp)
			{
				result = EnumerationGraph.MFLine;
			}
			else if (this.graph.fsb == EnumerationGraph.EFLineYComp || this.graph.fsb == EnumerationGraph.EFResPotSurfGraph)
			{
				result = EnumerationGraph.EFLine;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGCondCurLine || this.graph.fsb == EnumerationGraph.MMGRetCurLine)
			{
				result = EnumerationGraph.MMGCurLine;
			}
			else if (this.graph.fsb == EnumerationGraph.OPPResPotSurfGraph || this.graph.fsb == EnumerationGraph.OPPRefPotSurfGraph)
			{
				result = EnumerationGraph.OPPLine;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGForcesMgnCurLine || this.graph.fsb == EnumerationGraph.MMGForcesCondCurLine)
			{
				result = EnumerationGraph.MMGForcesLine;
			}
			else if (this.graph.fsb == EnumerationGraph.TSVAttenLineGraph || this.graph.fsb == EnumerationGraph.TSVAttenCoefGraph)
			{
				result = EnumerationGraph.TSVTransGraph;
			}
			else if (this.graph.fsb == EnumerationGraph.TSVCondCurrLineGraph || this.graph.fsb == EnumerationGraph.TSVRetCurrLineGraph)
			{
				result = EnumerationGraph.TSVCurrLineGraph;
			}
			else if (this.graph.fsb == EnumerationGraph.MMGVibrationsForcePerpendicular || this.graph.fsb == EnumerationGraph.MMGVibrationsElectricField)
			{
				result = EnumerationGraph.MMGVibrationsLine;
			}
			return result;
		}
		 
        
		private UKN SetComponentLabels(UKN profile)
		{
			// Writes the magnitude, real and imaginary label texts fwo, fwp and EN for the current
			// family, built around a unit text that depends on the project units. It changes the
			// profile passed in and returns that same object.
			string text = GDN.O(142322);
			// Parses the setting again instead of reading projectUnits; both come from the same
			// Settings string.
			ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN);
			string left;
			if (units != ProjectUnits.SI)
			{
				left = GDN.O(182557);
			}
			else
			{
				left = GDN.O(108305);
			}
			string text2 = left;
			string text3 = (units == ProjectUnits.SI) ? GDN.O(129700) : GDN.O(182562);
			switch (this.GetResultsGraphType())
			{
			case ResultsGraphType.TSV:
				profile.fwo = XL.O(GDN.O(182579) + text2 + GDN.O(27659), 15) + text;
				profile.fwp = XL.O(GDN.O(182594) + text2 + GDN.O(27659), 15) + text;
				profile.EN = XL.O(GDN.O(182611) + text2 + GDN.O(27659), 15) + text;
				return profile;
			case ResultsGraphType.MMG:
				profile.fwo = XL.O(GDN.O(182579) + text2 + GDN.O(182628), 15) + text;
				profile.fwp = XL.O(GDN.O(182594) + text2 + GDN.O(182628), 15) + text;
				profile.EN = XL.O(GDN.O(182611) + text2 + GDN.O(182628), 15) + text;
				return profile;
			case ResultsGraphType.MF:
				profile.fwo = XL.O(GDN.O(182633), 15) + text;
				profile.fwp = XL.O(GDN.O(182654), 15) + text;
				profile.EN = XL.O(GDN.O(182677), 15) + text;
				return profile;
			case ResultsGraphType.EF:
				profile.fwo = XL.O(GDN.O(177357), 15) + text;
				profile.fwp = XL.O(GDN.O(182700), 15) + text;
				profile.EN = XL.O(GDN.O(182719), 15) + text;
				return profile;
			case ResultsGraphType.TSVFlow:
				profile.fwo = XL.O(GDN.O(182738), 15) + text;
				profile.fwp = XL.O(GDN.O(182755), 15) + text;
				profile.EN = XL.O(GDN.O(182755), 15) + text;
				return profile;
			case ResultsGraphType.MMGFlow:
				profile.fwo = XL.O(GDN.O(61092), 15) + text;
				profile.fwp = XL.O(GDN.O(182774), 15) + text;
				profile.EN = XL.O(GDN.O(182793), 15) + text;
				return profile;
			case ResultsGraphType.OPP:
				profile.fwo = XL.O(GDN.O(182812) + text2 + GDN.O(27659), 15) + text;
				profile.fwp = XL.O(GDN.O(182827) + text2 + GDN.O(27659), 15) + text;
				profile.EN = XL.O(GDN.O(182844) + text2 + GDN.O(27659), 15) + text;
				return profile;
			case ResultsGraphType.MM:
				profile.fwo = XL.O(GDN.O(72927), 15) + text;
				profile.fwp = XL.O(GDN.O(182861), 15) + text;
				profile.EN = XL.O(GDN.O(182880), 15) + text;
				return profile;
			case ResultsGraphType.TRAN:
				profile.fwo = XL.O(GDN.O(182899) + text2 + GDN.O(27659), 15) + text;
				profile.fwp = XL.O(GDN.O(182912) + text2 + GDN.O(27659), 15) + text;
				profile.EN = XL.O(GDN.O(182923) + text2 + GDN.O(182938), 15) + text;
				return profile;
			case ResultsGraphType.VIBRATION:
			{
				// Appends seven labels on every call without clearing: name 0, then X, Y and Z,
				// then names 1–3. ValuesNames therefore needs at least four entries, and the list
				// grows with each call. ShowForcesToolTip reads only the first ComponentsCount
				// entries.
				List<string> valuesNames = profile.EMagnForcesGraphVals.ValuesNames;
				profile.ToolTipsForcePlotString.Add(XL.O(valuesNames[0] + GDN.O(5807) + text3, 15) + text);
				profile.ToolTipsForcePlotString.Add(XL.O(FieldPart.X.ToString() + GDN.O(5807) + text3, 15) + text);
				profile.ToolTipsForcePlotString.Add(XL.O(FieldPart.Y.ToString() + GDN.O(5807) + text3, 15) + text);
				profile.ToolTipsForcePlotString.Add(XL.O(FieldPart.Z.ToString() + GDN.O(5807) + text3, 15) + text);
				profile.ToolTipsForcePlotString.Add(XL.O(valuesNames[1] + GDN.O(5807) + text3, 15) + text);
				profile.ToolTipsForcePlotString.Add(XL.O(valuesNames[2] + GDN.O(5807) + text3, 15) + text);
				profile.ToolTipsForcePlotString.Add(XL.O(valuesNames[3] + GDN.O(5807) + text3, 15) + text);
				return profile;
			}
			}
			// Profile, and any family without a case, returns the profile with its labels
			// unchanged.
			return profile;
		}
		 
        
		private List<ElementEx> FilterElements(List<ElementEx> elements, int firstConductor, int lastConductor, List<string> tags, string sortMode)
		{
			// Keeps elements whose C lies in [firstConductor, lastConductor], both ends included,
			// then gathers them tag by tag in the order of tags. Elements whose tag is not listed
			// are dropped, and a tag listed twice adds its elements twice.
			List<ElementEx> result = new List<ElementEx>();
			elements = elements.Where((ElementEx x) => x.C >= firstConductor && x.C <= lastConductor).ToList<ElementEx>();
			foreach (string tagName in tags)
			{
				foreach (ElementEx element in elements.Where((ElementEx x) => x.Tag == tagName).ToList<ElementEx>())
				{
					result.Add(element);
				}
			}
			if (sortMode == GDN.O(182943))
			{
				// Sorts by the mean z of the two ends. OrderBy is stable, so equal keys keep the
				// order of the tag groups.
				result = result.OrderBy((ElementEx x) => (x.ly_ze + x.ly_zs) / 2.0).ToList<ElementEx>();
			}
			else if (sortMode == GDN.O(182948))
			{
				// Sorts by mid x + mid y − mid z. Ends (0, 0, −1) and (2, 4, −3) give 1 + 2 + 2 =
				// 5.
				result = result.OrderBy((ElementEx x) => (x.ly_xe + x.ly_xs) / 2.0 + (x.ly_ye + x.ly_ys) / 2.0 - (x.ly_ze + x.ly_zs) / 2.0).ToList<ElementEx>();
			}
			return result;
		}
		 
        
		private List<ElementEx> SortElements(List<ElementEx> elements, string sortMode)
		{
			// Same two sort modes as FilterElements, without filtering; any other mode text
			// returns the list in the order it was given.
			if (sortMode == GDN.O(182943))
			{
				elements = elements.OrderBy((ElementEx x) => (x.ly_ze + x.ly_zs) / 2.0).ToList<ElementEx>();
			}
			else if (sortMode == GDN.O(182948))
			{
				elements = elements.OrderBy((ElementEx x) => (x.ly_xe + x.ly_xs) / 2.0 + (x.ly_ye + x.ly_ys) / 2.0 - (x.ly_ze + x.ly_zs) / 2.0).ToList<ElementEx>();
			}
			return elements;
		}
		 
        
		private List<Conductors> FindNearestConductors(List<Conductors> conductors, ref double distance)
		{
			// Finds the conductor whose plan segment, with z ignored, passes nearest to (graph.WN,
			// graph.KN). It hides the tooltip first, writes the best distance to distance (1E+09
			// if nothing qualifies) and returns the chosen conductor or its whole group.
			Conductors nearest = null;
			double candidateMin = 1E+09;
			double nearestMin = 1E+09;
			double current = 1E+09;
			double best;
			double depth = -500.0;
			double epsilon = HFX.NX;
			double length = 0.0;
			List<Conductors> result = new List<Conductors>();
			List<ElementEx> candidateElements = new List<ElementEx>();
			List<ElementEx> nearestElements = new List<ElementEx>();
			this.graph.ftc.Hide(this.graphPictureBox);
			best = current;
			foreach (Conductors conductor in conductors)
			{
				length = FieldGeometry.O(conductor.ly_Xs, conductor.ly_Ys, 0.0, conductor.ly_Xe, conductor.ly_Ye, 0.0);
				double startDistance = FieldGeometry.O(conductor.ly_Xs, conductor.ly_Ys, 0.0, this.graph.WN, this.graph.KN, 0.0);
				double endDistance = FieldGeometry.O(conductor.ly_Xe, conductor.ly_Ye, 0.0, this.graph.WN, this.graph.KN, 0.0);
				// Whenever the point is nearer to either end of this conductor than the best
				// distance so far, the search restarts: best goes back to 1E+09 and nearest to
				// null.
				if (best > startDistance || best > endDistance)
				{
					best = 1E+09;
					nearest = null;
				}
				// A conductor is measured only if the point lies within the conductor's length of
				// both ends. For conductor (0,0)–(10,0), point (5,3) is about 5.83 from each end
				// and qualifies; point (12,0) is 12 from the start and is skipped.
				if (startDistance < length && endDistance < length)
				{
					current = XEX.O(conductor.ly_Xs, conductor.ly_Ys, conductor.ly_Xe, conductor.ly_Ye, this.graph.WN, this.graph.KN);
					// A conductor must be nearer by more than epsilon (HFX.NX) to win. A relative
					// difference below epsilon counts as a tie.
					if (current < best - epsilon)
					{
						best = current;
						nearest = conductor;
					}
					else if (Math.Abs((current - best) / best) < epsilon)
					{
						// Ties are broken by element midpoints. Each conductor's elements come
						// from OnElements or OffElements according to its Enabled flag, their
						// midpoints are measured in 3D to (graph.WN, graph.KN, −500), and the
						// conductor with the nearer element takes over.
						Conductors candidate = conductor;
						if (candidate.Enabled)
						{
							candidateElements = this.diy.OnElements.Where((ElementEx x) => x.C == candidate.idx).ToList<ElementEx>();
						}
						else
						{
							candidateElements = this.diy.OffElements.Where((ElementEx x) => x.C == candidate.idx).ToList<ElementEx>();
						}
						Conductors previous = nearest;
						if (previous.Enabled)
						{
							nearestElements = this.diy.OnElements.Where((ElementEx x) => x.C == previous.idx).ToList<ElementEx>();
						}
						else
						{
							nearestElements = this.diy.OffElements.Where((ElementEx x) => x.C == previous.idx).ToList<ElementEx>();
						}
						foreach (ElementEx item in candidateElements)
						{
							double elementDistance = FieldGeometry.O((item.ly_xs + item.ly_xe) / 2.0, (item.ly_ys + item.ly_ye) / 2.0, (item.ly_zs + item.ly_ze) / 2.0, this.graph.WN, this.graph.KN, depth);
							if (elementDistance < candidateMin)
							{
								candidateMin = elementDistance;
							}
						}
						foreach (ElementEx item2 in nearestElements)
						{
							double elementDistance2 = FieldGeometry.O((item2.ly_xs + item2.ly_xe) / 2.0, (item2.ly_ys + item2.ly_ye) / 2.0, (item2.ly_zs + item2.ly_ze) / 2.0, this.graph.WN, this.graph.KN, depth);
							if (elementDistance2 < nearestMin)
							{
								nearestMin = elementDistance2;
							}
						}
						if (candidateMin < nearestMin)
						{
							nearest = conductor;
						}
					}
				}
			}
			distance = best;
			// IDMain 0 returns the conductor alone. A positive IDMain returns every conductor in
			// the list that shares it, ordered by ID, the chosen one included. A negative IDMain
			// returns an empty list.
			if (nearest != null)
			{
				if (nearest.IDMain == 0)
				{
					result.Add(nearest);
				}
				if (nearest.IDMain > 0)
				{
					result.AddRange((from x in conductors
					where x.IDMain == nearest.IDMain
					orderby x.ID
					select x).ToList<Conductors>());
				}
			}
			return result;
		}
		 
        
		private ElementEx FindNearestElement(AxonometricParams axonometric, List<ElementEx> onElements, List<ElementEx> offElements, PlotArea screenSize, double scale, ref double distance, int firstConductor, int lastConductor, List<string> tags, bool includeOffElements = false)
		{
			// Screen-space counterpart of FindNearestConductors. Element ends are projected with
			// XEX.O using fts.alfa, the offsets and screenSize.NN, then compared with the point
			// (fru / fsf, frv / fse). On elements are filtered by conductor range and tags, sorted
			// and kept only if visible; off elements are sorted, kept only if visible and searched
			// only when includeOffElements is set.
			double epsilon = HFX.NX;
			double current = 1E+09;
			double best;
			ElementEx result = null;
			LLX start = new LLX(0.0, 0.0, 0.0);
			LLX end = new LLX(0.0, 0.0, 0.0);
			LLX projectedStart = new LLX(0.0, 0.0, 0.0);
			LLX projectedEnd = new LLX(0.0, 0.0, 0.0);
			double offsetX = 0.0;
			double offsetY = 0.0;
			double extentX = 0.0;
			double extentY = 0.0;
			// Fills offsetX and offsetY by reference from graph.fts for the projections below.
			XEX.O(this.graph.fts, ref offsetX, ref offsetY, ref extentX, ref extentY);
			double cursorX = this.graph.fru / this.graph.fsf;
			double cursorY = this.graph.frv / this.graph.fse;
			this.graph.ftc.Hide(this.graphPictureBox);
			current = 1E+09;
			best = current;
			onElements = this.FilterElements(onElements, firstConductor, lastConductor, tags, GDN.O(182948));
			onElements = onElements.Where(this.IsElementVisible).ToList<ElementEx>();
			offElements = this.SortElements(offElements, GDN.O(182948));
			offElements = offElements.Where(this.IsOffElementVisible).ToList<ElementEx>();
			foreach (ElementEx elementEx in onElements)
			{
				start = new LLX(elementEx.ly_xs, elementEx.ly_ys, elementEx.ly_zs);
				projectedStart = XEX.O(start.X, start.Y, start.Z, this.graph.fts.alfa, offsetX, offsetY, screenSize.NN, axonometric);
				end = new LLX(elementEx.ly_xe, elementEx.ly_ye, elementEx.ly_ze);
				projectedEnd = XEX.O(end.X, end.Y, end.Z, this.graph.fts.alfa, offsetX, offsetY, screenSize.NN, axonometric);
				double startDistance = FieldGeometry.O(projectedStart.X, projectedStart.Y, 0.0, cursorX, cursorY, 0.0);
				double endDistance = FieldGeometry.O(cursorX, cursorY, 0.0, projectedEnd.X, projectedEnd.Y, 0.0);
				double length = FieldGeometry.O(projectedStart.X, projectedStart.Y, 0.0, projectedEnd.X, projectedEnd.Y, 0.0);
				// Same restart rule as FindNearestConductors, applied to the projected ends.
				if (best > startDistance || best > endDistance)
				{
					best = 1E+09;
					result = null;
				}
				if (startDistance < length && endDistance < length)
				{
					current = XEX.O(projectedStart.X, projectedStart.Y, projectedEnd.X, projectedEnd.Y, cursorX, cursorY);
					// There is no tie-break here. A later element must be nearer by more than
					// epsilon, so among equal distances the one earlier in the sorted order stays,
					// unless a restart clears it.
					if (current < best - epsilon)
					{
						best = current;
						result = elementEx;
					}
				}
			}
			if (includeOffElements)
			{
				// The off pass shares best and result with the on pass, so an off element replaces
				// an on one only when it is nearer by more than epsilon, or after a restart.
				foreach (ElementEx elementEx2 in offElements)
				{
					start = new LLX(elementEx2.ly_xs, elementEx2.ly_ys, elementEx2.ly_zs);
					projectedStart = XEX.O(start.X, start.Y, start.Z, this.graph.fts.alfa, offsetX, offsetY, screenSize.NN, axonometric);
					end = new LLX(elementEx2.ly_xe, elementEx2.ly_ye, elementEx2.ly_ze);
					projectedEnd = XEX.O(end.X, end.Y, end.Z, this.graph.fts.alfa, offsetX, offsetY, screenSize.NN, axonometric);
					double startDistance2 = FieldGeometry.O(projectedStart.X, projectedStart.Y, 0.0, cursorX, cursorY, 0.0);
					double endDistance2 = FieldGeometry.O(cursorX, cursorY, 0.0, projectedEnd.X, projectedEnd.Y, 0.0);
					double length2 = FieldGeometry.O(projectedStart.X, projectedStart.Y, 0.0, projectedEnd.X, projectedEnd.Y, 0.0);
					if (best > startDistance2 || best > endDistance2)
					{
						best = 1E+09;
						result = null;
					}
					if (startDistance2 < length2 && endDistance2 < length2)
					{
						current = XEX.O(projectedStart.X, projectedStart.Y, projectedEnd.X, projectedEnd.Y, cursorX, cursorY);
						if (current < best - epsilon)
						{
							best = current;
							result = elementEx2;
						}
					}
				}
			}
			distance = best;
			return result;
		}
		
		public void StopAnimation()
		{
			// Stops the ticks only; the last frame stays on screen and frameIndex is kept.
			this.animationTimer.Stop();
		}
		
		public void StartAnimation(double step)
		{
			// Unlike the MF and EF starts, this neither resets frameIndex nor sets lineGraph, so
			// both keep their earlier values.
			this.animationStep = step;
			this.animationTimer.Start();
		}
		
		public void StartMfAnimation(double step)
		{
			// Shows the time label and points lineGraph at graph as a CKN. It then replaces mfData
			// with a buffer set up by its O call using the last TD_LC_MF index and restarts from
			// frame 0. graph must be a CKN for the frames to draw.
			this.timeLabel.Visible = true;
			this.animationStep = step;
			CKN ckn = this.graph as CKN;
			this.lineGraph = ckn;
			this.mfData = new FD_LC_MF();
			this.mfData.O(0.0, 0.0, this.diy.oz.Count<TD_LC_MF>() - 1);
			this.frameIndex = 0;
			this.animationTimer.Start();
		}
		
		public void StartEfAnimation(double step)
		{
			// EF counterpart of StartMfAnimation, using the TD_LC_EF lines in pa.
			this.timeLabel.Visible = true;
			this.animationStep = step;
			CKN ckn = this.graph as CKN;
			this.lineGraph = ckn;
			this.efData = new FD_LC_EF();
			this.efData.O(0.0, 0.0, this.diy.pa.Count<TD_LC_EF>() - 1);
			this.frameIndex = 0;
			this.animationTimer.Start();
		}
		
		public void DrawTsvFrame(int frame)
		{
			// Draws time sample frame of the TSV lines in oy. If there are no lines, or frame is
			// not below the first line's sample count, it stops the timer instead: with 200
			// samples the animation ends at frame 200.
			List<ZoneTouchStepFactors> junctions = MainWindow.kug(this.diy);
			if (this.diy.oy.Count<TD_LC_TSV>() == 0)
			{
				this.StopAnimation();
				return;
			}
			if (frame >= this.diy.oy[0].v2d.GetLength(0))
			{
				this.StopAnimation();
				return;
			}
			// For each line, copies this sample's field and Uss values into the buffer. When
			// referenceValues has rows, it also copies a real-only reference from column 1 of row
			// frame.
			for (int i = 0; i < this.diy.oy.Count<TD_LC_TSV>(); i++)
			{
				if (this.referenceValues.GetLength(0) > 0)
				{
					this.tsvData.Vrif[i] = new Complex(this.referenceValues[frame, 1], 0.0);
				}
				this.tsvData.FieldArray[i] = (Complex)this.diy.oy[i].v2d[frame];
				this.tsvData.Uss[i] = (Complex)this.diy.oy[i].uss[frame];
			}
			this.currentTime = this.diy.ox[frame];
			// The order of the soil tests matters: two-layer soil is checked first, so a two-layer
			// model goes through MVN.FN even when multi-zone. A model matching none of the three
			// leaves tsvData unchanged for this frame.
			if (this.diy.SoilModelLayer == EnumSoilLayers.TwoLayered)
			{
				this.tsvData = MVN.FN(this.tsvData, this.lineGraph.LcParam, this.lineSections, junctions, this.diy.Standard, this.diy.Module, null);
			}
			else if (this.diy.SoilModelZone == EnumSoilZones.MultiZone)
			{
				this.tsvData = MVN.XN(this.tsvData, this.lineGraph.LcParam, this.lineSections, this.diy.Standard, null);
			}
			else if (this.diy.SoilModelLayer == EnumSoilLayers.HomogeneousSoil)
			{
				this.tsvData = MVN.XN(this.tsvData, this.lineGraph.LcParam, this.lineSections, junctions, this.diy.Standard, this.diy.Module, null);
			}
			// Each frame starts from a fresh clone of graph.frr in pixel format graph.fsn, so
			// curves from earlier frames do not remain.
			this.lineGraph.AN = this.graph.frr.Clone(new Rectangle(0, 0, this.graph.frr.Width, this.graph.frr.Height), this.graph.fsn);
			this.graphPictureBox.Refresh();
			this.lineGraph.fuk = Graphics.FromImage(this.lineGraph.AN);
			// LCResultsTSV is called once for each i from 0 to Count − 2, so a single line draws
			// nothing.
			for (int i = 0; i < this.diy.oy.Count<TD_LC_TSV>() - 1; i++)
			{
				XEX.LCResultsTSV(this.lineGraph.fvl, i, this.lineGraph.Norm, this.lineGraph.NormV, this.lineGraph.YminAxis, this.lineGraph.LcParam, this.tsvData, this.lineGraph.ScreenSize, this.diy.Module, this.diy.AreTSVLimitsApplied, ComplexPart.None, this.lineGraph.fuk, this.graph.ftu);
			}
			this.timeLabel.Text = VL.XN(this.currentTime.ToString(GDN.O(9039))) + GDN.O(166615);
			// The new frame is shown before SwapAnimationFrame disposes the old one, so the
			// picture box never holds a disposed image.
			this.graphPictureBox.Image = this.lineGraph.AN;
			this.SwapAnimationFrame();
		}
		
		public void DrawMfFrame(int frame)
		{
			if (this.diy.oz.Count<TD_LC_MF>() == 0)
			{
				this.StopAnimation();
				return;
			}
			if (frame >= this.diy.oz[0].b2d.GetLength(0))
			{
				this.StopAnimation();
				return;
			}
			for (int i = 0; i < this.diy.oz.Count<TD_LC_MF>(); i++)
			{
				this.mfData.FieldArray[i] = (Complex)this.diy.oz[i].b2d[frame];
			}
			this.currentTime = this.diy.ox[frame];
			this.lineGraph.AN = this.graph.frr.Clone(new Rectangle(0, 0, this.graph.frr.Width, this.graph.frr.Height), this.graph.fsn);
			this.graphPictureBox.Refresh();
			this.lineGraph.fuk = Graphics.FromImage(this.lineGraph.AN);
			for (int i = 0; i < this.diy.oz.Count<TD_LC_MF>() - 1; i++)
			{
				// Only cell [0, 0] is enabled, so each call draws the first component alone.
				bool[,] components = new bool[4, 4];
				components[0, 0] = true;
				XEX.O(HFX.GN, i, this.lineGraph.Norm, this.lineGraph.NormV, this.lineGraph.YminAxis, this.lineGraph.LcParam, this.mfData, this.lineGraph.ScreenSize, this.lineGraph.fuk, this.graph.ftu, components, 0, null);
			}
			this.timeLabel.Text = VL.XN(this.currentTime.ToString(GDN.O(9039))) + GDN.O(166615);
			this.graphPictureBox.Image = this.lineGraph.AN;
			this.SwapAnimationFrame();
		}
		
		public void DrawEfFrame(int frame)
		{
			if (this.diy.pa.Count<TD_LC_EF>() == 0)
			{
				this.StopAnimation();
				return;
			}
			if (frame >= this.diy.pa[0].e2d.GetLength(0))
			{
				this.StopAnimation();
				return;
			}
			for (int i = 0; i < this.diy.pa.Count<TD_LC_EF>(); i++)
			{
				this.efData.FieldArray[i] = (Complex)this.diy.pa[i].e2d[frame];
			}
			this.currentTime = this.diy.ox[frame];
			this.lineGraph.AN = this.graph.frr.Clone(new Rectangle(0, 0, this.graph.frr.Width, this.graph.frr.Height), this.graph.fsn);
			this.graphPictureBox.Refresh();
			this.lineGraph.fuk = Graphics.FromImage(this.lineGraph.AN);
			for (int i = 0; i < this.diy.pa.Count<TD_LC_EF>() - 1; i++)
			{
				XEX.O(i, this.lineGraph.Norm, this.lineGraph.NormV, this.lineGraph.YminAxis, this.lineGraph.LcParam, this.efData, this.lineGraph.ScreenSize, this.lineGraph.fuk, this.graph.ftu, this.diy.qd, 0, null);
			}
			this.timeLabel.Text = VL.XN(this.currentTime.ToString(GDN.O(9039))) + GDN.O(166615);
			this.graphPictureBox.Image = this.lineGraph.AN;
			this.SwapAnimationFrame();
		}

		private void SwapAnimationFrame()
		{
			// Takes ownership of the frame just drawn. It disposes the previous Graphics and
			// bitmap (there are none on the first frame) and keeps the new pair so the next frame
			// can dispose them.
			if (this.animationGraphics != null)
			{
				this.animationGraphics.Dispose();
			}
			if (this.animationFrame != null)
			{
				this.animationFrame.Dispose();
			}
			this.animationGraphics = this.lineGraph.fuk;
			this.animationFrame = this.lineGraph.AN;
		}
		 
        
		private void AnimationTimer_Tick(object sender, EventArgs e)
		{
			// Advances before drawing. Math.Round uses banker's rounding, so a step of 2.5
			// advances 2 and a step of 3.5 advances 4. Only the three Monit kinds draw; for any
			// other kind the index grows every tick with nothing drawn.
			this.frameIndex += (int)Math.Round(1.0 * this.animationStep, 0);
			if (this.graph.fsb == EnumerationGraph.LineProfileLineMonit)
			{
				this.DrawTsvFrame(this.frameIndex);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.MFLineProfileMonit)
			{
				this.DrawMfFrame(this.frameIndex);
				return;
			}
			if (this.graph.fsb == EnumerationGraph.EFLineProfileMonit)
			{
				this.DrawEfFrame(this.frameIndex);
			}
		}
		 
        
		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.PN();
		}
		 
        
		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.KN();
		}
		 
        
		private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.WN();
		}
		 
        
		private void snapshotButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.ON();
		}
		 
        
		private void toggleButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.QN();
		}
		 
        
		private void fullScreenButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GN();
		}
		 
        
		private void ZAN_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Every key first sets tooltips to stay 200 s. Escape restores graph.frt through
				// ResetImage and clears all tooltips; Return blanks the picture box tooltip; any
				// other key clears all tooltips. An exception ends with RemoveAll.
				this.graph.ftc.AutoPopDelay = 200000;
				switch (e.KeyCode)
				{
				case Keys.Escape:
					this.ResetImage(true);
					this.graph.ftc.RemoveAll();
					break;
				case Keys.Return:
					this.graph.ftc.SetToolTip(this.graphPictureBox, "");
					break;
				default:
					this.graph.ftc.RemoveAll();
					break;
				}
			}
			catch (Exception)
			{
				this.graph.ftc.RemoveAll();
			}
		}
		 
        
		private void backgroundImageItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.LoadBackgroundImage();
		}
		 
        
		private void LoadBackgroundImage()
		{
			// The chosen file goes through EU.O with 0.1, and that result goes through EU.O with
			// 0.5f to become BackgroundImage. It is also drawn over the whole box through
			// CreateGraphics, which is not kept, so the next repaint shows only BackgroundImage
			// and Image. Cancelling the dialog changes nothing.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = GDN.O(183002);
			openFileDialog.InitialDirectory = GDN.O(183178);
			openFileDialog.Title = GDN.O(183185);
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				using (Graphics graphics = this.graphPictureBox.CreateGraphics())
				{
					Bitmap image = EU.O(openFileDialog.FileName, 0.1);
					this.graphPictureBox.BackgroundImage = EU.O(image, 0.5f);
					EU.O(graphics, image, new Rectangle(0, 0, this.graphPictureBox.Width, this.graphPictureBox.Height), 0, 0, image.Width, image.Height);
				}
			}
		}
		 
        
		private void GraphTool_Activated(object sender, EventArgs e)
		{
			// Raised by graphTool's fxt event: the picture box takes the graph's GN cursor and the
			// tool's AN flag is set.
			this.graphPictureBox.Cursor = this.graph.GN;
			this.graphTool.AN = true;
		}
		
		public void LoadGraph()
		{
		}
		
		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes the timer, the context menu and the bar manager,
			// because each was created with this container.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		 
        
		/// <summary>
		/// Lays out the graph panel filling the space left of a disabled splitter and a 262-pixel
		/// legend panel, with the toolbar docked left and the status bar at the bottom. It wires
		/// the picture box mouse events to RN, VN, IN, BN and QN, SizeChanged to
		/// GraphPanel_SizeChanged, the 10 ms timer, and the form's Load, ResizeEnd, Enter and
		/// KeyDown handlers. MaxItemId 28 is above every item Id used, the highest being 26.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GraphForm));
			this.mainPanel = new Panel();
			this.graphPanel = new Panel();
			this.timeLabel = new DevExpress.XtraEditors.LabelControl();
			this.graphPictureBox = new PictureBox();
			this.splitter = new Splitter();
			this.legendPanel = new Panel();
			this.legendPictureBox = new PictureBox();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.animationTimer = new Timer(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mainBar = new DevExpress.XtraBars.Bar();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.exportCsvButton = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.snapshotButton = new DevExpress.XtraBars.BarButtonItem();
			this.toggleButton = new DevExpress.XtraBars.BarButtonItem();
			this.fullScreenButton = new DevExpress.XtraBars.BarButtonItem();
			this.statusBar = new DevExpress.XtraBars.Bar();
			this.messageItem = new DevExpress.XtraBars.BarStaticItem();
			this.statusItem = new DevExpress.XtraBars.BarStaticItem();
			this.coordItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.coordItem2 = new DevExpress.XtraBars.BarStaticItem();
			this.coordItem3 = new DevExpress.XtraBars.BarStaticItem();
			this.infoItem = new DevExpress.XtraBars.BarStaticItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.backgroundImageItem = new DevExpress.XtraBars.BarSubItem();
			this.mainPanel.SuspendLayout();
			this.graphPanel.SuspendLayout();
			((ISupportInitialize)this.graphPictureBox).BeginInit();
			this.legendPanel.SuspendLayout();
			((ISupportInitialize)this.legendPictureBox).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			base.SuspendLayout();
			this.mainPanel.Controls.Add(this.graphPanel);
			this.mainPanel.Controls.Add(this.splitter);
			this.mainPanel.Controls.Add(this.legendPanel);
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.Location = new Point(50, 0);
			this.mainPanel.Name = GDN.O(4759);
			this.mainPanel.Size = new Size(836, 677);
			this.mainPanel.TabIndex = 8;
			this.graphPanel.AutoScroll = true;
			this.graphPanel.BackColor = Color.White;
			this.graphPanel.BackgroundImageLayout = ImageLayout.None;
			this.graphPanel.BorderStyle = BorderStyle.Fixed3D;
			this.graphPanel.Controls.Add(this.timeLabel);
			this.graphPanel.Controls.Add(this.graphPictureBox);
			this.graphPanel.Dock = DockStyle.Fill;
			this.graphPanel.Location = new Point(0, 0);
			this.graphPanel.Name = GDN.O(142655);
			this.graphPanel.Size = new Size(571, 677);
			this.graphPanel.TabIndex = 7;
			this.graphPanel.SizeChanged += new EventHandler(this.GraphPanel_SizeChanged);
			this.timeLabel.Appearance.BackColor = Color.Transparent;
			this.timeLabel.Appearance.Font = new Font(GDN.O(7319), 15f);
			this.timeLabel.Appearance.Options.UseBackColor = true;
			this.timeLabel.Appearance.Options.UseFont = true;
			this.timeLabel.AutoEllipsis = true;
			this.timeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.timeLabel.ImeMode = ImeMode.On;
			this.timeLabel.Location = new Point(58, 43);
			this.timeLabel.Name = GDN.O(183293);
			this.timeLabel.Size = new Size(123, 29);
			this.timeLabel.TabIndex = 9;
			this.timeLabel.Text = GDN.O(183312);
			this.timeLabel.Visible = false;
			this.graphPictureBox.BackColor = Color.Snow;
			this.graphPictureBox.BackgroundImageLayout = ImageLayout.None;
			this.graphPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.graphPictureBox.Location = new Point(0, 0);
			this.graphPictureBox.Margin = new Padding(0);
			this.graphPictureBox.Name = GDN.O(83231);
			this.graphPictureBox.Size = new Size(567, 399);
			this.graphPictureBox.TabIndex = 1;
			this.graphPictureBox.TabStop = false;
			this.graphPictureBox.MouseClick += new MouseEventHandler(this.RN);
			this.graphPictureBox.MouseDoubleClick += new MouseEventHandler(this.VN);
			this.graphPictureBox.MouseDown += new MouseEventHandler(this.IN);
			this.graphPictureBox.MouseMove += new MouseEventHandler(this.BN);
			this.graphPictureBox.MouseUp += new MouseEventHandler(this.QN);
			this.splitter.Dock = DockStyle.Right;
			this.splitter.Enabled = false;
			this.splitter.Location = new Point(571, 0);
			this.splitter.Name = GDN.O(142672);
			this.splitter.Size = new Size(3, 677);
			this.splitter.TabIndex = 5;
			this.splitter.TabStop = false;
			this.legendPanel.AutoScroll = true;
			this.legendPanel.BackColor = Color.White;
			this.legendPanel.BackgroundImageLayout = ImageLayout.None;
			this.legendPanel.BorderStyle = BorderStyle.Fixed3D;
			this.legendPanel.Controls.Add(this.legendPictureBox);
			this.legendPanel.Dock = DockStyle.Right;
			this.legendPanel.Location = new Point(574, 0);
			this.legendPanel.Name = GDN.O(142691);
			this.legendPanel.Size = new Size(262, 677);
			this.legendPanel.TabIndex = 6;
			this.legendPictureBox.BackColor = Color.Transparent;
			this.legendPictureBox.Location = new Point(0, 0);
			this.legendPictureBox.Name = GDN.O(142708);
			this.legendPictureBox.Size = new Size(250, 520);
			this.legendPictureBox.TabIndex = 3;
			this.legendPictureBox.TabStop = false;
			this.contextMenu.Name = GDN.O(39911);
			this.contextMenu.Size = new Size(61, 4);
			this.animationTimer.Interval = 10;
			this.animationTimer.Tick += new EventHandler(this.AnimationTimer_Tick);
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
			{
				this.mainBar,
				this.statusBar
			});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				this.barButtonItem1,
				this.barButtonItem2,
				this.barButtonItem3,
				this.snapshotButton,
				this.toggleButton,
				this.fullScreenButton,
				this.statusItem,
				this.coordItem1,
				this.coordItem2,
				this.coordItem3,
				this.infoItem,
				this.messageItem,
				this.backgroundImageItem,
				this.exportCsvButton
			});
			this.barManager.MainMenu = this.mainBar;
			this.barManager.MaxItemId = 28;
			this.barManager.StatusBar = this.statusBar;
			this.mainBar.BarName = GDN.O(142723);
			this.mainBar.DockCol = 0;
			this.mainBar.DockRow = 0;
			this.mainBar.DockStyle = BarDockStyle.Left;
			this.mainBar.FloatLocation = new Point(-243, 384);
			this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
				new DevExpress.XtraBars.LinkPersistInfo(this.exportCsvButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.snapshotButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.toggleButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.fullScreenButton)
			});
			this.mainBar.OptionsBar.AllowQuickCustomization = false;
			this.mainBar.OptionsBar.RotateWhenVertical = false;
			this.mainBar.Text = GDN.O(142723);
			this.barButtonItem1.Caption = GDN.O(74158);
			this.barButtonItem1.Id = 0;
			this.barButtonItem1.ImageOptions.Image = (Image)componentResourceManager.GetObject(GDN.O(142742));
			this.barButtonItem1.ImageOptions.LargeImage = (Image)componentResourceManager.GetObject(GDN.O(142801));
			this.barButtonItem1.Name = GDN.O(142870);
			this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.barButtonItem1_ItemClick);
			this.exportCsvButton.Id = 26;
			this.exportCsvButton.ImageOptions.Image = OZ.ExpCsv_32x32;
			this.exportCsvButton.Name = GDN.O(183337);
			this.exportCsvButton.ItemClick += new ItemClickEventHandler(this.ON);
			this.barButtonItem2.Caption = GDN.O(139233);
			this.barButtonItem2.Id = 1;
			this.barButtonItem2.ImageOptions.Image = (Image)componentResourceManager.GetObject(GDN.O(142891));
			this.barButtonItem2.ImageOptions.LargeImage = (Image)componentResourceManager.GetObject(GDN.O(142952));
			this.barButtonItem2.Name = GDN.O(143023);
			this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick);
			this.barButtonItem3.Caption = GDN.O(1414);
			this.barButtonItem3.Id = 2;
			this.barButtonItem3.ImageOptions.Image = (Image)componentResourceManager.GetObject(GDN.O(143046));
			this.barButtonItem3.ImageOptions.LargeImage = (Image)componentResourceManager.GetObject(GDN.O(143105));
			this.barButtonItem3.Name = GDN.O(143174);
			this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
			this.snapshotButton.Caption = GDN.O(143195);
			this.snapshotButton.Id = 3;
			this.snapshotButton.ImageOptions.Image = OZ.if_device_camera_16;
			this.snapshotButton.ImageOptions.LargeImage = OZ.if_device_camera_32;
			this.snapshotButton.Name = GDN.O(143263);
			this.snapshotButton.ItemClick += new ItemClickEventHandler(this.snapshotButton_ItemClick);
			this.toggleButton.ButtonStyle = BarButtonStyle.DropDown;
			this.toggleButton.Caption = GDN.O(143627);
			this.toggleButton.Id = 6;
			this.toggleButton.ImageOptions.Image = (Image)componentResourceManager.GetObject(GDN.O(143642));
			this.toggleButton.ImageOptions.LargeImage = (Image)componentResourceManager.GetObject(GDN.O(143707));
			this.toggleButton.Name = GDN.O(143782);
			this.toggleButton.ItemClick += new ItemClickEventHandler(this.toggleButton_ItemClick);
			this.fullScreenButton.Caption = GDN.O(143809);
			this.fullScreenButton.Id = 8;
			this.fullScreenButton.ImageOptions.Image = OZ.if_ic_fullscreen_16px_352400;
			this.fullScreenButton.ImageOptions.LargeImage = OZ.if_ic_fullscreen_32px_352400;
			this.fullScreenButton.Name = GDN.O(143901);
			this.fullScreenButton.ItemClick += new ItemClickEventHandler(this.fullScreenButton_ItemClick);
			this.statusBar.BarName = GDN.O(144496);
			this.statusBar.CanDockStyle = BarCanDockStyle.Bottom;
			this.statusBar.DockCol = 0;
			this.statusBar.DockRow = 0;
			this.statusBar.DockStyle = BarDockStyle.Bottom;
			this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.messageItem, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.statusItem, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.coordItem1),
				new DevExpress.XtraBars.LinkPersistInfo(this.coordItem2),
				new DevExpress.XtraBars.LinkPersistInfo(this.coordItem3),
				new DevExpress.XtraBars.LinkPersistInfo(this.infoItem)
			});
			this.statusBar.OptionsBar.AllowQuickCustomization = false;
			this.statusBar.OptionsBar.DrawDragBorder = false;
			this.statusBar.OptionsBar.UseWholeRow = true;
			this.statusBar.Text = GDN.O(144496);
			this.messageItem.Caption = GDN.O(7398);
			this.messageItem.Id = 18;
			this.messageItem.Name = GDN.O(144517);
			this.statusItem.Caption = GDN.O(144542);
			this.statusItem.Id = 13;
			this.statusItem.Name = GDN.O(144567);
			this.coordItem1.Caption = GDN.O(2443);
			this.coordItem1.Id = 14;
			this.coordItem1.Name = GDN.O(105879);
			this.coordItem2.Caption = GDN.O(61389);
			this.coordItem2.Id = 15;
			this.coordItem2.Name = GDN.O(105870);
			this.coordItem3.Caption = GDN.O(61392);
			this.coordItem3.Id = 16;
			this.coordItem3.Name = GDN.O(105632);
			this.infoItem.Caption = GDN.O(70863);
			this.infoItem.Id = 17;
			this.infoItem.Name = GDN.O(144584);
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Manager = this.barManager;
			this.barDockControlTop.Size = new Size(886, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 677);
			this.barDockControlBottom.Manager = this.barManager;
			this.barDockControlBottom.Size = new Size(886, 23);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager;
			this.barDockControlLeft.Size = new Size(50, 677);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(886, 0);
			this.barDockControlRight.Manager = this.barManager;
			this.barDockControlRight.Size = new Size(0, 677);
			this.backgroundImageItem.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			this.backgroundImageItem.Caption = GDN.O(183350);
			this.backgroundImageItem.Id = 23;
			this.backgroundImageItem.Name = GDN.O(183371);
			this.backgroundImageItem.ItemClick += new ItemClickEventHandler(this.backgroundImageItem_ItemClick);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(886, 700);
			base.Controls.Add(this.mainPanel);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.IconOptions.Icon = (Icon)componentResourceManager.GetObject(GDN.O(183396));
			base.Name = GDN.O(183449);
			base.StartPosition = FormStartPosition.Manual;
			this.Text = GDN.O(144696);
			this.Load += new EventHandler(this.ZAN_Load);
			this.ResizeEnd += new EventHandler(this.ZAN_ResizeEnd);
			this.Enter += new EventHandler(this.ZAN_Enter);
			this.KeyDown += new KeyEventHandler(this.ZAN_KeyDown);
			this.mainPanel.ResumeLayout(false);
			this.graphPanel.ResumeLayout(false);
			((ISupportInitialize)this.graphPictureBox).EndInit();
			this.legendPanel.ResumeLayout(false);
			((ISupportInitialize)this.legendPictureBox).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		 
        
		private bool IsElementVisible(ElementEx element)
		{
			// True only when both ends pass XEX.O against graph.fts; an element with either end
			// failing is excluded from FindNearestElement.
			return XEX.O(new LLX(element.ly_xs, element.ly_ys, element.ly_zs), this.graph.fts) && XEX.O(new LLX(element.ly_xe, element.ly_ye, element.ly_ze), this.graph.fts);
		}
		 
        
		private bool IsOffElementVisible(ElementEx element)
		{
			// Same test as IsElementVisible, applied to the off-element list.
			return XEX.O(new LLX(element.ly_xs, element.ly_ys, element.ly_zs), this.graph.fts) && XEX.O(new LLX(element.ly_xe, element.ly_ye, element.ly_ze), this.graph.fts);
		}

		/// <summary>
		/// Shows a chart drawn outside the window (MainWindow's ShowGraph hands over the graph and legend
		/// bitmaps, the value and the owner), as LT.RN does for its charts: the graph keeps the
		/// bitmaps (frr the chart, frs its legend, as SaveImageWithLegend reads them; frt the image
		/// shown), the picture boxes show them and the value goes to the status text.
		/// </summary>
		public void RN(ref Bitmap graphImage, ref Bitmap legend, double value, Form owner, EnumerationGraph graphType)
		{
			// The kind is overwritten with graphType, so ZAN_Enter, AnimationTimer_Tick and the
			// title lookup follow this value rather than the constructor's kind.
			this.graph.fsb = graphType;
			this.graph.frr = graphImage;
			this.graph.frs = legend;
			// frt is the same bitmap as frr, so ResetImage shows the chart passed here, and
			// disposing either one disposes both.
			this.graph.frt = graphImage;
			this.graphPictureBox.Image = graphImage;
			this.legendPictureBox.Image = legend;
			// The value is formatted with the current culture.
			this.StatusMessage = value.ToString();
			// Becomes an MDI child only when the owner is an MDI container and this form is still
			// top-level with no parent; otherwise its parenting is left as it is.
			if (owner != null && owner.IsMdiContainer && this.MdiParent == null && this.TopLevel)
			{
				this.MdiParent = owner;
			}
		}

		/// <summary>
		/// Starts the time animation of the EF line graph (MainWindow.RefreshEFieldGraph: a non-zero value
		/// shows BMPG_TEF over the time-domain EF lines pa and calls QN(value)): StartEfAnimation,
		/// the animation that steps through pa.
		/// </summary>
		public void QN(double step) => StartEfAnimation(step);
	}
}
