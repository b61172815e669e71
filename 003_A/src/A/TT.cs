/*
 * Models the yearly ground temperature as a wave that shrinks and lags with depth, T = Tm +
 * A·e^(−d)·sin(2π(t − ts)/365 − d) with d = z·√(π/(D·365)), draws four graphs from it and rebuilds
 * the project's soil layer profile from them. Seasonal_Load reads the project's seasonal
 * parameters and, when none exists yet, takes a snapshot of the current layers into
 * mSoilItemsInit. PerformComputation then runs DrawTemperatureGraph, DoComputeSeries,
 * DrawResistivityFactorGraph, DrawSeasonalGraph and CreateProfile in that order. The order
 * matters: the depth series left in mTemperatureSeries feeds mSeasonalFactors, and those factors,
 * with the snapshot, feed the rebuilt mSoilItems. btnApply_Click writes mSoilItems back as the
 * project's layers and stores the dates, diffusivity and frost depth. The text-changed handlers
 * derive mean temperature, frost depth and diffusivity from one another and gate the Compute and
 * Apply buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using GraphRect = A.PlotArea;
namespace A {
    public partial class TT : CD 
    {
        /// <summary>
        /// Drawing surfaces of the four graphs; each Draw method replaces its own with one made
        /// from a fresh bitmap, and ObjPanel replaces it again when the bitmap is handed to the
        /// picture box.
        /// </summary>
        Graphics gTemperature;
        Graphics gResistivityFactor;
        Graphics gDepth;
        Graphics gSeasonal;
        /// <summary>
        /// The bitmaps last shown in each picture box; ResetGraphs repaints these same objects with
        /// the background colour.
        /// </summary>
        Bitmap bmpTemperature;
        Bitmap bmpResistivityFactor;
        Bitmap bmpDepth;
        Bitmap bmpSeasonalFactor;
        /// <summary>
        /// Two rows, row 0 for the tm date and row 1 for the tc date, each with 2001 temperatures
        /// at depth steps of 0.01; written by DoComputeSeries and read by DrawSeasonalGraph.
        /// </summary>
        double[,] mTemperatureSeries;
        /// <summary>
        /// One seasonal factor per column of mTemperatureSeries; must be allocated to that length
        /// before DrawSeasonalGraph writes it, and CreateProfile averages it per layer.
        /// </summary>
        double[] mSeasonalFactors;

        /// <summary>
        /// Holds the designer components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private GridView gridView1;
        private BindingSource libSoilsBindingSource;
        private XtraScrollableControl xtraScrollableControl1;
        private PanelControl panelControl1;
        private SimpleButton btnApply;
        private LabelControl lblIncrement;
        private LabelControl lblAmplitude;
        private LabelControl lblMeanTemperature;
        private TextEdit meanTemperatureEdit;
        private SimpleButton btnCompute;
        private TextEdit incrementEdit;
        private TextEdit amplitudeEdit;
        public PictureBox picResistivityFactor;
        private SimpleButton btnCopyResistivityFactor;
        private SimpleButton btnCopySeasonalFactor;
        public PictureBox picSeasonalFactor;
        private Panel panelResistivityFactor;
        private Panel panelSeasonalFactor;
        private LabelControl lblTs;
        private LabelControl lblSeasonalFactorTitle;
        private LabelControl lblResistivityFactorTitle;
        private LabelControl lblAirTemperature;
        private LabelControl lblTm;
        private LabelControl lblSeasonalMaxDepth;
        private TextEdit seasonalMaxDepthEdit;
        private SimpleButton btnRefreshSeasonal;
        private LabelControl lblSeasonalCaption;
        private LabelControl lblDates;
        private LabelControl lblTc;
        private LabelControl lblDiffusivity;
        private LabelControl lblSoil;
        private TextEdit diffusivityEdit;
        private LabelControl lblDepthCaption;
        private LabelControl lblTemperatureCaption;
        private SimpleButton btnRefreshDepth;
        private SimpleButton btnRefreshTemperature;
        private LabelControl lblDepthMaxDepth;
        private LabelControl lblTemperatureEndDate;
        private TextEdit depthMaxDepthEdit;
        private LabelControl lblDepthTitle;
        private LabelControl lblTemperatureTitle;
        private Panel panelDepth;
        public PictureBox picDepth;
        private Panel panelTemperature;
        public PictureBox picTemperature;
        private SimpleButton btnCopyDepth;
        private SimpleButton btnCopyTemperature;
        private LabelControl lblTemperatureSection;
        private LabelControl lblSoilSection;
        private TextEdit airTemperatureEdit;
        private LookUpEdit lookUpEditSoils;
        private BindingSource prmAnalysisBindingSource;
        private Panel panelLayers;
        public PictureBox picLayers;
        private CheckEdit chkLayers;
        private SimpleButton btnRefreshLayers;
        private SimpleButton btnCopyLayers;
        private LabelControl lblLayersGraphTitle;
        private LabelControl lblLayersTitle;
        private SimpleButton btnPrintLayers;
        private GridControl gridControlIn;
        private GridView gridViewIn;
        private GridView gridView2;
        private GridControl gridControlOut;
        private GridView gridViewOut;
        private GridView gridView3;
        private BindingSource soilLayerItemInitBindingSource;
        private SimpleButton btnInfoTemperature;
        private SimpleButton btnInfoLayers;
        private SimpleButton btnInfoDepth;
        private XtraTabControl tabControlLayers;
        private XtraTabPage tabPageLayers;
        private XtraTabPage tabPageLayersInit;
        private LabelControl lblSeparatorTc;
        private LabelControl lblSeparatorTm;
        private LabelControl lblSeparatorTs;
        private LabelControl lblSeparatorEnd;
        private ComboBoxEdit endMonthEdit;
        private ComboBoxEdit tcDayEdit;
        private ComboBoxEdit tmDayEdit;
        private ComboBoxEdit tcMonthEdit;
        private ComboBoxEdit tmMonthEdit;
        private ComboBoxEdit tsMonthEdit;
        private ComboBoxEdit tsDayEdit;
        private ComboBoxEdit endDayEdit;
        private SimpleButton btnApplyMinimum;
        private LabelControl lblMinimumSection;
        private ComboBoxEdit minimumMonthEdit;
        private ComboBoxEdit minimumDayEdit;
        private LabelControl lblSeparatorMinimum;
        private LabelControl lblMinimumDate;
        private LabelControl lblMinimumDepth;
        private TextEdit minimumDepthEdit;
        private LabelControl lblFrostDepth;
        private TextEdit frostDepthEdit;

        /// <summary>
        /// The rebuilt layers that the In grid shows and btnApply_Click writes into the project;
        /// CreateProfile replaces the whole list on each computation.
        /// </summary>
        List<SoilLayerItems> mSoilItems = new List<SoilLayerItems>();
        /// <summary>
        /// Reference copy of the project's layers, ordered by idx; CreateProfile splits these and
        /// looks up their values, and the Out grid shows them.
        /// </summary>
        List<SoilLayerItemInit> mSoilItemsInit = new List<SoilLayerItemInit>();
        Font mTextFont = new System.Drawing.Font(GDN.O(14329), 12);
        Font mTextFont10 = new System.Drawing.Font(GDN.O(7319), 11);
        /// <summary>
        /// Upper bound used by the multilayer validators and their error texts.
        /// </summary>
        double mMaxDistance = 12;
        /// <summary>
        /// Both the period of the temperature wave and the number of daily samples in each yearly
        /// curve.
        /// </summary>
        private double daysInYear = 365;
        /// <summary>
        /// Month lengths used to refill the day combos; February has 28 days, so 29 February cannot
        /// be picked.
        /// </summary>
        int[] calendarArray = new int[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        /// <summary>
        /// Every graph bitmap is 807 × 441 pixels, independent of the 348 × 190 picture boxes that
        /// show them.
        /// </summary>
        int mBoilHeight = 441;
        int mBoilWidth = 807;
        /// <summary>
        /// Curve colours by index; Seasonal_Load fills indexes 1 to 5, and index 0 keeps the
        /// default empty colour, so the drawing code starts at index 1.
        /// </summary>
        private Color[] clrs = new Color[6];



        /// <summary>
        /// Only builds the controls and wires their events; data is read later in Seasonal_Load,
        /// when the Load event fires.
        /// </summary>
        public TT(IApplication globals) : base(globals)
        {
            InitializeComponent();
        }

        /// <summary>The application object under the name this window's code uses (CD's diy).</summary>
        private IApplication globals => diy;

        /// <summary>
        /// The messages under the names this window's code uses: VL's, called in the same shapes
        /// elsewhere (an error text with its exception and no source, a yes/no question with an
        /// empty caption, an information message).
        /// </summary>
        private static class ErrorManager
        {
            /// <summary>
            /// Reports a message with its exception; the Draw methods call this and then rethrow,
            /// so the user sees the error before the caller stops.
            /// </summary>
            public static void Error(string message, Exception ex, object source) => VL.O(message, ex, source);
            public static void Error(Exception ex) => VL.O(ex);
            public static void Information(string message) => VL.NN(message);
            /// <summary>
            /// Callers treat a false result as the user refusing and stop there.
            /// </summary>
            public static bool Verify(string question, string caption) => VL.O(question, caption);
            /// <summary>
            /// Enables or disables an edit with its background, as BVN.O(control, label, enabled) does
            /// for the edit forms; both calls pass false as the last flag, whose role is not shown.
            /// </summary>
            public static void SetControlEnabled(Control control, bool enabled, bool flag) => BVN.O(control, (LabelControl)null, enabled);
        }

        /// <summary>
        /// The soil's effective values under the name this window's code uses: VQN.O, as the main
        /// window, the simulator and VQN.AN work out a layer's effective resistivity and permittivity.
        /// </summary>
        private static class DielectricHelper
        {
            /// <summary>
            /// CreateProfile reads Rho from the result as the effective resistivity and Eps as the
            /// effective permittivity, computed from the low-frequency resistivity, the
            /// high-frequency permittivity, the soil model and a frequency.
            /// </summary>
            public static JQN Computation(IApplication app, double rho, double eps, SoilFreqDep model, double frequency) => VQN.O(app, rho, eps, model, frequency);
        }

        /// <summary>
        /// The length column format under the name this window's code uses: VR's, as MNN formats its
        /// length columns (no conversion in a metric project, the length unit otherwise).
        /// </summary>
        private static class ColumnFormatter
        {
            /// <summary>
            /// UpdateReport calls this with translation 0 and multiply 1, choosing Meter for metric
            /// projects and Foot otherwise.
            /// </summary>
            public static void FormatLengthColumn(GridColumn column, LengthUnit unit, double translation, double multiply)
                => VR.SetColumnFormat(column, unit == LengthUnit.Meter ? EJ.None : EJ.Length, translation, multiply);
        }

        /// <summary>The edit bound checks under the names this window's code uses (ValueChecks's, as A/CoronaForm.CoronaAndHandlers call them).</summary>
        private static class ValidationHelper
        {
            /// <summary>
            /// The validators use this as the lower bound and IsGreaterThan as the upper bound.
            /// </summary>
            public static bool IsLowerThan(TextEdit edit, double min) => ValueChecks.XN(edit, min);
            public static bool IsGreaterThan(TextEdit edit, double max) => ValueChecks.NN(edit, max);
            /// <summary>Not a number, or at most the bound (the bound itself is refused), as ValueChecks's checks read the edit.</summary>
            public static bool IsLowerOrEqual(TextEdit edit, double min) => !double.TryParse(edit.Text, out double value) || value <= min;
            /// <summary>
            /// True for any text that is not empty, numeric or not, so an upper bound only applies
            /// once something is typed.
            /// </summary>
            public static bool IsNotEmpty(string text) => !string.IsNullOrEmpty(text);
            /// <summary>
            /// True when the text parses as a double in the current culture.
            /// </summary>
            public static bool IsNumber(string text) => double.TryParse(text, out double _);
        }

        /// <summary>
        /// Dates as the day of the year (1 to 365, no leap day), the way the seasonal parameters
        /// store ts/tm/tc, and back to day and month for the editors.
        /// </summary>
        private static class MathHelper
        {
            /// <summary>
            /// Same day counts as calendarArray; the year is always 365 days here.
            /// </summary>
            private static readonly int[] monthDays = new int[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            /// <summary>
            /// Adds the lengths of all whole months before the given one to the day. Example: 15
            /// March gives 15 + 31 + 28 = 74. The month is expected in 1 to 12, and the day is not
            /// checked against the month's length.
            /// </summary>
            public static int DayFromMonth(int day, int month)
            {
                int dayOfYear = day;
                for (int i = 0; i < month - 1; i++)
                {
                    dayOfYear += monthDays[i];
                }
                return dayOfYear;
            }

            /// <summary>The day (first ref) and month (second ref) of a day of the year.</summary>
            public static void SeasonFromDay(int dayOfYear, ref int day, ref int month)
            {
                // Walks forward through the months, taking away each month's length while the day
                // still runs past it. Example: 74 becomes 43 after January and 15 after February,
                // giving day 15 of month 3.
                month = 1;
                // The month stops at 12, so a day of the year over 365 gives a December day above
                // 31 instead of wrapping into the next year.
                while (month < 12 && dayOfYear > monthDays[month - 1])
                {
                    dayOfYear -= monthDays[month - 1];
                    month++;
                }
                day = dayOfYear;
            }
        }

        /// <summary>
        /// The axis step under the name this window's code uses: BEX.O's 1-2-5 ladder, which takes
        /// the minimum before the maximum (NiceNumbers takes the maximum first: niceMax, niceMin).
        /// </summary>
        private static class AxisHelper
        {
            public static void NiceNumbers(double max, double min, ref double niceMax, ref double niceMin, ref double div, bool noPadding = false)
                => BEX.O(min, max, ref niceMin, ref niceMax, ref div, noPadding);
        }

        /// <summary>
        /// The graph drawing under the names this window's code uses: XEX's, called in the same
        /// shapes by CoronaForm and FD (scale factors, linear and semilog grids, the picture-box fit).
        /// </summary>
        private static class DrawingHelper
        {
            /// <summary>
            /// Fills scaleX and scaleY, which the callers hold as xOff and yOff, from the step
            /// counts and the bitmap's edges; the callers then pass them to DrawGridGraph.
            /// </summary>
            public static void CreateGridV1(int maxStepX, int maxStepY, int minStepY, ref double scaleX, ref double scaleY, double stepX, double stepY, int top, int bottom, int right, int left, int minStepX)
                => XEX.O(maxStepX, maxStepY, minStepY, ref scaleX, ref scaleY, stepX, stepY, top, bottom, right, left, minStepX);

            public static void DrawGridGraph(int maxStepX, int minStepX, int maxStepY, int minStepY, double scaleX, double scaleY, double stepValueX, double stepValueY, string labelX, string labelY, double referenceWidth, double referenceHeight, int decimals, int marginX, int marginY, Font font, Font noteFont, GraphRect area, Graphics graphics, Color[] palette, bool showSubdivisions, bool xLabelsAtTop, bool yLabelsAtLeft, double offsetSteps)
                => XEX.O(maxStepX, minStepX, maxStepY, minStepY, scaleX, scaleY, stepValueX, stepValueY, labelX, labelY, referenceWidth, referenceHeight, decimals, marginX, marginY, font, noteFont, area, graphics, palette, showSubdivisions, xLabelsAtTop, yLabelsAtLeft, offsetSteps);

            /// <summary>
            /// Draws the grid with a logarithmic y axis; it hands back the log10 value at the
            /// bottom (logStartY) and the pixels per decade (scaleY), which the callers use to
            /// place log10 of each value.
            /// </summary>
            public static void DrawLogGridGraph(int maxStepX, int minStepX, double maxY, double minY, ref double logStartY, string labelX, string labelY, double referenceWidth, double referenceHeight, int decimals, int marginX, int marginY, double scaleX, double stepValueX, ref double scaleY, Font font, Font secondaryFont, Font noteFont, GraphRect area, Graphics graphics, Color[] palette, bool showSubdivisions, bool xLabelsAtTop, bool yLabelsAtLeft)
                => XEX.XN(maxStepX, minStepX, maxY, minY, ref logStartY, labelX, labelY, referenceWidth, referenceHeight, decimals, marginX, marginY, scaleX, stepValueX, ref scaleY, font, secondaryFont, noteFont, area, graphics, palette, showSubdivisions, xLabelsAtTop, yLabelsAtLeft);

            /// <summary>
            /// Puts the finished bitmap into the picture box inside its panel.
            /// </summary>
            public static void PlotOneSingleImage(PictureBox pictureBox, Panel panel, Bitmap image) => XEX.O(pictureBox, panel, image);

            /// <summary>Fills the graph's bitmap with the background colour (nothing to clear before the first drawing).</summary>
            public static void ClearGraph(Graphics graphics, Bitmap bitmap, Color background)
            {
                // Both are null until the graph has been drawn once, so ResetGraphs before the
                // first computation does nothing here.
                if (graphics == null || bitmap == null)
                {
                    return;
                }
                using (SolidBrush brush = new SolidBrush(background))
                {
                    graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                }
            }
        }

        /// <summary>
        /// The graph bitmaps handed to their picture boxes, as the preview forms' ObjPanel(ref
        /// Bitmap, double, Form) does: the bitmap becomes the graph's bitmap and image, and its
        /// Graphics the one later drawings (and ClearGraph) use.
        /// </summary>
        private void PrepareTemperatureImage(ref Bitmap myBitmap, double scala, Form oFormOwner)
            => ObjPanel(myBitmap, picTemperature, ref bmpTemperature, ref gTemperature);

        /// <summary>
        /// Same hand-over as for the temperature graph, for the resistivity factor graph.
        /// </summary>
        private void PrepareResistivityFactorImage(ref Bitmap myBitmap, double scala, Form oFormOwner)
            => ObjPanel(myBitmap, picResistivityFactor, ref bmpResistivityFactor, ref gResistivityFactor);

        private void PrepareSeasonalImage(ref Bitmap myBitmap, double scala, Form oFormOwner)
            => ObjPanel(myBitmap, picSeasonalFactor, ref bmpSeasonalFactor, ref gSeasonal);

        private void PrepareDepthImage(ref Bitmap myBitmap, double scala, Form oFormOwner)
            => ObjPanel(myBitmap, picDepth, ref bmpDepth, ref gDepth);

        /// <summary>
        /// Keeps the bitmap in the graph's field, shows it in the picture box and makes a new
        /// Graphics on it; a failure is reported and not rethrown, so drawing continues.
        /// </summary>
        private void ObjPanel(Bitmap myBitmap, PictureBox picture, ref Bitmap graphBitmap, ref Graphics graphics)
        {
            try
            {
                graphBitmap = myBitmap;
                picture.Image = graphBitmap;
                graphics = Graphics.FromImage(graphBitmap);
            }
            catch (Exception ex)
            {
                ErrorManager.Error(ex);
            }
        }

        /// <summary>The rebuilt layer profile's graph (picLayers).</summary>
        private void DrawProfileGraph()
        {
            // How the layer profile is drawn is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Hidden texts of this window, by name (see FormsTexts): not decoded.</summary>
        private static class SharedStrings
        {
            internal static string SentenceFormatNumberDefault => "#" + nameof(SentenceFormatNumberDefault);
        }

        /// <summary>
        /// The project's rows under the names this window's code uses: the get-or-create readers of
        /// part 004 for the project's seasonal parameters and soil parameters, by the project's id
        /// (as the other naming's CSeasonalAnalysisParam/CSoilParameters in EFExtensions read them).
        /// </summary>
        private static class ProjectHelper
        {
            /// <summary>
            /// Both readers return the project's existing row or create one, so Seasonal_Load and
            /// btnApply_Click always get a row to read or write.
            /// </summary>
            public static SeasonalAnalysisParam GetSeasonalParam(IApplication app) => UFX.iu(app.Project.ctx, app.Project.IDProject);
            public static SoilParameter GetParametersSoil(IApplication app) => UFX.O(app.Project.ctx, app.Project.IDProject);
            /// <summary>The project's current soil layers (the context's loaded rows), in layer order.</summary>
            public static List<SoilLayerItems> GetListOfSoilItemsLocal(IApplication app)
                => app.Project.ctx.SoilLayerItems.Local.Where(f => f.IDProject == app.Project.IDProject).OrderBy(f => f.idx).ToList();
            /// <summary>The project's reference snapshot of the layers, in layer order (empty when none was taken).</summary>
            public static List<SoilLayerItemInit> GetListOfSoilItemsInit(IApplication app)
                => app.Project.ctx.SoilLayerItemInit.Where(f => f.IDProject == app.Project.IDProject).OrderBy(f => f.idx).ToList();
            /// <summary>Removes the project's snapshot rows before a new snapshot is added (UpdateMultilayerTable).</summary>
            public static void RemoveTemporarySoilLayers(IApplication app)
                => app.Project.ctx.SoilLayerItemInit.RemoveRange(app.Project.ctx.SoilLayerItemInit.Where(f => f.IDProject == app.Project.IDProject).ToList());
            /// <summary>Removes the project's current layers before the rebuilt ones are added (Apply).</summary>
            public static void ClearTemporarySoilLayers(IApplication app)
                => app.Project.ctx.SoilLayerItems.RemoveRange(app.Project.ctx.SoilLayerItems.Where(f => f.IDProject == app.Project.IDProject).ToList());
        }

        /// <summary>
        /// Loads soils and seasonal parameters, fills the date editors, translates the form, takes
        /// the layer snapshot and works out the mean temperature. Any failure is reported and the
        /// wait cursor is reset.
        /// </summary>
        private void Seasonal_Load(object sender, EventArgs e)
        {
            try
            {
                // Reused as the day (a) and month (b) outputs of the three SeasonFromDay calls
                // below.
                int a = 1, b = 1;
                // Loading fills the context's Local collections; the soil list and
                // GetListOfSoilItemsLocal read only Local, so they stay empty without it.
                globals.Project.ctx.LibSoils.Load();
                globals.Project.ctx.SeasonalAnalysisParam.Load();

                SeasonalAnalysisParam prmAnalysis = ProjectHelper.GetSeasonalParam(globals);
                // The designer binds the air temperature, increment, amplitude, diffusivity and
                // soil edits to this source, so they take the stored values from here.
                prmAnalysisBindingSource.DataSource = prmAnalysis;

                // ts, tm and tc are stored as days of the year and cast to int here, so any
                // fraction is dropped. Each month is set before its day, because a month change
                // refills the day list and would otherwise move the day to the first entry.
                MathHelper.SeasonFromDay((int)prmAnalysis.ts, ref a, ref b);
                tsMonthEdit.Text = b.ToString();
                tsDayEdit.Text = a.ToString();
                MathHelper.SeasonFromDay((int)prmAnalysis.tm, ref a, ref b);
                tmMonthEdit.Text = b.ToString();
                tmDayEdit.Text = a.ToString();
                MathHelper.SeasonFromDay((int)prmAnalysis.tc, ref a, ref b);
                tcMonthEdit.Text = b.ToString();
                tcDayEdit.Text = a.ToString();
                // A stored zero leaves the edit as the binding set it. Writing the frost depth
                // fires its TextChanged event, which derives the diffusivity again from it.
                if (prmAnalysis.dff != 0)
                {
                    diffusivityEdit.Text = prmAnalysis.dff.ToString(SharedStrings.SentenceFormatNumberDefault);
                }

                if (prmAnalysis.hfr != 0)
                {
                    frostDepthEdit.Text = prmAnalysis.hfr.ToString(SharedStrings.SentenceFormatNumberDefault);
                }

                Cursor.Current = Cursors.WaitCursor;

                // Only soils whose Type equals the name of SoilType.Dry are offered;
                // UpdateLookUpSoil offers every loaded soil instead.
                this.lookUpEditSoils.Properties.DataSource = globals.Project.ctx.LibSoils.Local.Where(soil => soil.Type == SoilType.Dry.ToString()).ToList();

                globals.Languages.TranslateForm(this);
                this.Text = GDN.O(150368);
                tabPageLayers.Text = globals.Languages.Translate(GDN.O(150373));
                tabPageLayersInit.Text = globals.Languages.Translate(GDN.O(150396));
                btnInfoTemperature.ToolTip = globals.Languages.Translate(GDN.O(81159));
                btnInfoDepth.ToolTip = globals.Languages.Translate(GDN.O(81159));
                btnInfoLayers.ToolTip = globals.Languages.Translate(GDN.O(81159));
                // Index 0 is left unset; the depth graph uses indexes 1 and 2, and the factor
                // graphs use index 1.
                clrs[1] = Color.Blue;
                clrs[2] = Color.Lime;
                clrs[3] = Color.Magenta;
                clrs[4] = Color.Olive;
                clrs[5] = Color.DarkOrange;
                // Takes the layer snapshot when none exists and binds both grids.
                UpdateMultilayerTable();

                // Called directly with a null sender, so the mean temperature and the Compute
                // button follow the values the bindings have just loaded.
                airTemperatureEdit_TextChanged(null, EventArgs.Empty);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Reported without rethrowing, so the window still opens, maybe only partly
                // filled.
                ErrorManager.Error(GDN.O(150419), ex, null);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike Seasonal_Load, lists every loaded soil with no type filter.
        /// </summary>
        public void UpdateLookUpSoil()
        {
            this.lookUpEditSoils.Properties.DataSource = globals.Project.ctx.LibSoils.Local.ToList();
        }

        /// <summary>
        /// Makes sure a reference snapshot exists, then binds it and refreshes both grids. The
        /// snapshot is rebuilt only when the project has no snapshot rows, so a snapshot that
        /// already exists is kept even when the current layers have changed since.
        /// </summary>
        private void UpdateMultilayerTable()
        {
            bool isOk = true;
            List<SoilLayerItems> listOfSoilItemsLocal = ProjectHelper.GetListOfSoilItemsLocal(globals);
            mSoilItemsInit = ProjectHelper.GetListOfSoilItemsInit(globals);
            // Only a starting value; each loop pass below makes a new item.
            SoilLayerItemInit tmSoilItem = new SoilLayerItemInit();
            if (mSoilItemsInit.Count == 0)
            {
                isOk = false;
            }
            if (isOk == false)
            {
                // The project's snapshot rows are removed from the context before the copy, so a
                // project never has two snapshot sets.
                ProjectHelper.RemoveTemporarySoilLayers(globals);
                mSoilItemsInit.Clear();
                // Copies each current layer's ids, index, resistivities, permittivities, thickness
                // h and depth z into a new snapshot row, which goes both into the context and into
                // the local list.
                foreach (SoilLayerItems tmSoilItemLocal in listOfSoilItemsLocal)
                {
                    tmSoilItem = new SoilLayerItemInit();
                    tmSoilItem.IDProject = tmSoilItemLocal.IDProject;
                    tmSoilItem.idx = tmSoilItemLocal.idx;
                    tmSoilItem.IDZone = tmSoilItemLocal.IDZone;
                    tmSoilItem.Rho_lf = tmSoilItemLocal.Rho_lf;
                    tmSoilItem.Rho_eff = tmSoilItemLocal.Rho_eff;
                    tmSoilItem.Epsr_hf = tmSoilItemLocal.Epsr_hf;
                    tmSoilItem.Epsr_eff = tmSoilItemLocal.Epsr_eff;
                    tmSoilItem.h = tmSoilItemLocal.h;
                    tmSoilItem.z = tmSoilItemLocal.z;
                    globals.Project.ctx.SoilLayerItemInit.Add(tmSoilItem);
                    mSoilItemsInit.Add(tmSoilItem);
                }
                CN();
            }
            // The grids are bound by UpdateGrid; this source is just pointed at the same snapshot
            // list.
            soilLayerItemInitBindingSource.DataSource = mSoilItemsInit;
            // mSoilItems is still empty at load, so the In grid starts with no rows.
            UpdateGrid();
            gridViewIn.RefreshData();
            gridViewOut.RefreshData();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnResetGraphs_Click(object sender, EventArgs e)
        {
            ResetGraphs();
        }
        /// <summary>
        /// Clipboard.SetImage throws ArgumentNullException for a null image, so the copy buttons
        /// need the graph to have been drawn first.
        /// </summary>
        private void btnCopyResistivityFactor_Click(object sender, System.EventArgs e)
        {
            Clipboard.SetImage(picResistivityFactor.Image);
        }
        private void btnCopySeasonalFactor_Click(object sender, System.EventArgs e)
        {
            Clipboard.SetImage(picSeasonalFactor.Image);
        }
        private void btnCopyTemperature_Click(object sender, System.EventArgs e)
        {
            Clipboard.SetImage(picTemperature.Image);
        }
        private void btnCopyDepth_Click(object sender, System.EventArgs e)
        {
            Clipboard.SetImage(picDepth.Image);
        }

        private void btnCompute_Click(object sender, EventArgs e)
        {
            PerformComputation();
        }
        /// <summary>
        /// Runs the whole computation in its fixed order. It stops with a message when amplitude,
        /// diffusivity or the soil is missing, and stops when an exception comes up from any step,
        /// which that step has already reported.
        /// </summary>
        private void PerformComputation()
        {
            try
            {
                double amplitude = 0.0;
                double diffusivity = 0.0;

                // A failed parse leaves amplitude at 0, which the check below catches.
                double.TryParse(amplitudeEdit.Text, out amplitude);
                // When no soil is picked, EditValue is not a boxed int, so the check reads 0 and
                // asks for input.
                if (!double.TryParse(diffusivityEdit.Text, out diffusivity) || amplitude == 0 || diffusivity == 0 || (lookUpEditSoils.EditValue as int? ?? 0) == 0)
                {
                    ErrorManager.Information(globals.Languages.Translate(GDN.O(150480)));
                    return;
                }
                // The temperature graph uses only the edits; nothing after it reads its output.
                DrawTemperatureGraph();
                // Also draws the depth graph. It returns null when amplitude or diffusivity is
                // zero, and the computation stops quietly.
                mTemperatureSeries = DoComputeSeries();
                if (mTemperatureSeries == null) { return; }
                // Sized to the 2001 depth samples so DrawSeasonalGraph can write one factor per
                // sample.
                mSeasonalFactors = new double[mTemperatureSeries.GetLength(1)];
                // Uses only the soil's own parameters, not the series.
                DrawResistivityFactorGraph();
                // Must run before CreateProfile, which averages the factors written here.
                DrawSeasonalGraph(mTemperatureSeries);
                CreateProfile();
                DrawProfileGraph();
                // Apply is only enabled after a full run, and CheckInputs disables it again on any
                // input change.
                btnApply.Enabled = true;
            }
            catch (Exception e)
            {
                // The failing step has already reported its own error; this report comes on top of
                // it.
                ErrorManager.Error(e);
            }
        }

        /// <summary>
        /// Draws the temperature over the year at depths 0, 1, 2, 5 and 10, with vertical markers
        /// at the tm and tc days and an x axis that ends at the chosen end date. Any parse failure
        /// is reported and rethrown.
        /// </summary>
        private void DrawTemperatureGraph()
        {
            try
            {
                // Depths of the five yearly curves, in the same length unit as the diffusivity's
                // damping term.
                double[] tmPeak = new double[] { 0, 1, 2, 5, 10 };
                double meanTemperature = double.Parse(meanTemperatureEdit.Text);
                double amplitude = double.Parse(amplitudeEdit.Text);
                double[,] persisDF;
                double diffusivity = double.Parse(diffusivityEdit.Text);
                // Start values that are far outside any temperature, so the first sample sets
                // both.
                double vmax = -10000000000;
                double vmin = 10000000000;
                int minX, maxY, minY;
                int tmDay = MathHelper.DayFromMonth(int.Parse(tmDayEdit.Text), int.Parse(tmMonthEdit.Text));
                int tcDay = MathHelper.DayFromMonth(int.Parse(tcDayEdit.Text), int.Parse(tcMonthEdit.Text));
                // Indexes 0 and 1 colour the tm and tc markers and indexes 2 to 6 the five depth
                // curves, so the list needs two more entries than tmPeak has.
                var colorList = new List<Color> { Color.Blue, Color.Lime, Color.Aqua, Color.Gold, Color.Magenta, Color.Brown, Color.RosyBrown };
                if (amplitude == 0 || diffusivity == 0 || (lookUpEditSoils.EditValue as int? ?? 0) == 0)
                {
                    ErrorManager.Information(globals.Languages.Translate(GDN.O(150480)));
                    return;
                }
                double endDay;
                double xOff = 1;
                double yOff = 1;
                double niceMax = 0;
                double niceMin = 0;
                double xDiv = 0;
                double yDiv = 0;
                double xScaleFactor = 0;
                double yScaleFactor = 0;
                // About 1/12 of the height, which equals the 10 % lower padding of a range drawn
                // at 1.2 times its size. Example: 441 × 0.083333 ≈ 36.7 pixels.
                double yIncr = 0.083333;

                Bitmap bmp = new Bitmap(mBoilWidth, mBoilHeight);
                GraphRect rectGraphs = new GraphRect(0, 0, mBoilWidth - 1, mBoilHeight - 1);
                string xUnit, yUnit;
                Pen pen = new Pen(Color.Black);
                SolidBrush sb = new SolidBrush(globals.Settings.GraphColors[3]);
                // The last day shown; the x axis runs from day 0 to this day.
                endDay = MathHelper.DayFromMonth(int.Parse(endDayEdit.Text), int.Parse(endMonthEdit.Text));
                xUnit = GDN.O(150503);
                yUnit = GDN.O(150510);
                gTemperature = Graphics.FromImage(bmp);
                gTemperature.FillRectangle(sb, 0, 0, bmp.Width, bmp.Height);
                // Five rows of 365 daily temperatures, one row per depth.
                persisDF = new double[tmPeak.GetLength(0), (int)daysInYear];
                for (int i = 0; i < tmPeak.GetLength(0); i++)
                {
                    // Fills row i and widens vmax and vmin so that all five curves share one y
                    // scale.
                    getMinMaxFromDF(persisDF, i, tmPeak, ref vmax, ref vmin);
                }

                // Pixels per day. Example: an end of 31 December gives 365, and 806 / 365 ≈ 2.21
                // pixels per day.
                xScaleFactor = (bmp.Width - 1) / endDay;
                // Scales the temperature range to the height with 20 % headroom, 10 % above and 10
                // % below.
                yScaleFactor = (bmp.Height - 1) / (1.2 * (vmax - vmin));
                // niceMax and niceMin are overwritten by the second call; only the steps xDiv and
                // yDiv are used.
                AxisHelper.NiceNumbers(endDay, 0, ref niceMax, ref niceMin, ref xDiv, false);
                AxisHelper.NiceNumbers(vmax, vmin, ref niceMax, ref niceMin, ref yDiv);
                var numX = (int)Math.Round(endDay / xDiv, 0);
                minX = 0;
                // Grid limits in units of yDiv, padded by 10 % of the range on each side to match
                // yScaleFactor.
                maxY = (int)Math.Round((vmax + 0.1 * (vmax - vmin)) / yDiv, 0);
                minY = (int)Math.Round((vmin - 0.1 * (vmax - vmin)) / yDiv, 0);
                // Works out the grid offsets for these step counts, which DrawGridGraph then draws
                // with.
                DrawingHelper.CreateGridV1(numX, maxY, minY, ref xOff, ref yOff, xDiv, yDiv, 0, bmp.Height, bmp.Width, 0, 0);
                DrawingHelper.DrawGridGraph(numX, minX, maxY, minY, xOff, yOff, xDiv, yDiv, xUnit, yUnit, globals.Settings.GridTextColor, globals.Settings.GridForeColor, 3, 30, 30, mTextFont, null, rectGraphs, gTemperature, globals.Settings.GraphColors, false, false, true, 0);
                pen.Width = 2;
                pen.Color = colorList[0];
                // Vertical marker at the tm day, drawn across the whole height.
                gTemperature.DrawLine(pen, (int)Math.Round(tmDay * xScaleFactor, 0), bmp.Height, (int)Math.Round(tmDay * xScaleFactor, 0), 0);
                pen.Color = colorList[1];
                gTemperature.DrawLine(pen, (int)Math.Round(tcDay * xScaleFactor, 0), bmp.Height, (int)Math.Round(tcDay * xScaleFactor, 0), 0);
                // Goes from the deepest curve up, so the surface curve is drawn last and on top.
                for (int j = tmPeak.GetLength(0) - 1; j >= 0; j--)
                {
                    pen.Color = colorList[j + 2];
                    // Joins sample i to sample i + 1; i + 1 stays at or below 364 because endDay
                    // is at most 365.
                    for (int i = 0; i < endDay - 1; i++)
                    {
                        // The y pixel counts up from the bottom: (value − vmin) scaled, plus the
                        // lower padding.
                        gTemperature.DrawLine(pen, (int)Math.Round(i * xScaleFactor, 0),
                             bmp.Height - (int)Math.Round((persisDF[j, i] - vmin) * yScaleFactor + bmp.Height * yIncr, 0),
                             (int)Math.Round((i + 1) * xScaleFactor, 0),
                             bmp.Height - (int)Math.Round((persisDF[j, i + 1] - vmin) * yScaleFactor + bmp.Height * yIncr, 0));
                    }
                }
                // The bitmap becomes bmpTemperature and the picture's image; gTemperature is
                // replaced by a Graphics on it.
                PrepareTemperatureImage(ref bmp, 1, this);
                DrawingHelper.PlotOneSingleImage(picTemperature, panelTemperature, bmpTemperature);
            }
            catch (Exception ex)
            {
                // Rethrown after reporting, so PerformComputation does not go on to the next
                // graphs.
                ErrorManager.Error(GDN.O(150519), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Computes the temperature against depth on the tm day and on the tc day, draws both
        /// curves up to the chosen maximum depth and returns the full series. It returns null,
        /// after a message, when amplitude or diffusivity is zero.
        /// </summary>
        private double[,] DoComputeSeries()
        {
            double[,] tmPersistDfM;
            try
            {
                double amplitude = double.Parse(amplitudeEdit.Text);
                double diffusivity = double.Parse(diffusivityEdit.Text);
                if (amplitude == 0 || diffusivity == 0)
                {
                    ErrorManager.Information(globals.Languages.Translate(GDN.O(150480)));
                    return null;
                }
                // Row 0 uses the tm day and row 1 the tc day; DrawSeasonalGraph depends on that
                // row order.
                int[] tmMinMax = { MathHelper.DayFromMonth(int.Parse(tmDayEdit.Text), int.Parse(tmMonthEdit.Text)), MathHelper.DayFromMonth(int.Parse(tcDayEdit.Text), int.Parse(tcMonthEdit.Text)) };
                double meanTemperature = double.Parse(meanTemperatureEdit.Text);
                // The day ts shifts the wave's phase: at the surface, T equals Tm on that day and
                // rises after it.
                int phaseDay = MathHelper.DayFromMonth(int.Parse(tsDayEdit.Text), int.Parse(tsMonthEdit.Text));
                double xOff = 1;
                double yOff = 1;
                double niceMax = 0;
                double niceMin = 0;
                double xDiv = 0;
                double yDiv = 0;
                double tmXScaleFactor = 0;
                double tmYScaleFactor = 0;
                double tmYIncr = 0.083333;
                var tbmpBoil = new Bitmap(mBoilWidth, mBoilHeight);
                Pen pen = new Pen(System.Drawing.Color.Black);
                pen.Width = 2;
                SolidBrush sb = new SolidBrush(globals.Settings.GraphColors[3]);
                GraphRect tmRectGraphs = new GraphRect(0, 0, mBoilWidth - 1, mBoilHeight - 1);
                // Only sets the drawn range; the series is always computed down to sample 2000.
                double maxDepth = double.Parse(depthMaxDepthEdit.Text);
                var xUnit = GDN.O(9023);
                var yUnit = GDN.O(150510);
                gDepth = Graphics.FromImage(tbmpBoil);
                gDepth.FillRectangle(sb, 0, 0, tbmpBoil.Width, tbmpBoil.Height);
                // 2001 samples at depths 0, 0.01, … 20.
                tmPersistDfM = new double[tmMinMax.GetLength(0), 2001];
                double vmax = -10000000000;
                double vmin = 10000000000;
                double damping;
                for (int i = 0; i < tmMinMax.GetLength(0); i++)
                {
                    pen.Color = clrs[i + 1];
                    for (int j = 0; j <= 2000; j++)
                    {
                        // Damping at depth 0.01·j. Example: D = 0.05 gives √(π/18.25) ≈ 0.415 per
                        // unit, so at depth 1 the swing shrinks by e^−0.415 ≈ 0.66 and lags by
                        // 0.415 rad.
                        damping = 0.01 * j * Math.Sqrt(Math.PI / (diffusivity * daysInYear));
                        // Mean plus the damped, phase-shifted wave. At depth 0 on day ts it gives
                        // the mean temperature itself.
                        tmPersistDfM[i, j] = meanTemperature + amplitude * Math.Exp(-damping) * Math.Sin(2 * Math.PI * (tmMinMax[i] - phaseDay) / daysInYear - damping);
                        vmax = Math.Max(vmax, tmPersistDfM[i, j]);
                        vmin = Math.Min(vmin, tmPersistDfM[i, j]);
                    }
                }
                // Pixels per depth unit across the chosen maximum depth.
                tmXScaleFactor = (tbmpBoil.Width - 1) / maxDepth;
                tmYScaleFactor = (tbmpBoil.Height - 1) / (1.2 * (vmax - vmin));
                AxisHelper.NiceNumbers(maxDepth, 0, ref niceMax, ref niceMin, ref xDiv, false);
                AxisHelper.NiceNumbers(vmax, vmin, ref niceMax, ref niceMin, ref yDiv);
                var tmNumX = (int)Math.Round(maxDepth / xDiv, 0);
                var tmMinX = 0;
                var maxY = (int)Math.Round((vmax + 0.1 * (vmax - vmin)) / yDiv, 0);
                var minY = (int)Math.Round((vmin - 0.1 * (vmax - vmin)) / yDiv, 0);
                DrawingHelper.CreateGridV1(tmNumX, maxY, minY, ref xOff, ref yOff, xDiv, yDiv, 0, tbmpBoil.Height, tbmpBoil.Width, 0, 0);
                DrawingHelper.DrawGridGraph(tmNumX, tmMinX, maxY, minY, xOff, yOff, xDiv, yDiv, xUnit, yUnit, globals.Settings.GridTextColor, globals.Settings.GridForeColor, 3, 30, 30, mTextFont, null, tmRectGraphs, gDepth, globals.Settings.GraphColors, false, false, true, 0);
                for (int i = 0; i < tmMinMax.GetLength(0); i++)
                {
                    pen.Color = clrs[i + 1];
                    // Draws maxDepth·100 segments to sample j + 1; keeping maxDepth at most 20, as
                    // maxDepthEdit_Validating does, keeps j + 1 within the 2001 columns.
                    for (int j = 0; j < maxDepth * 100; j++)
                    {
                        gDepth.DrawLine(pen, (int)Math.Round(j * 0.01 * tmXScaleFactor, 0),
                            tbmpBoil.Height - (int)Math.Round((tmPersistDfM[i, j] - vmin) * tmYScaleFactor + tbmpBoil.Height * tmYIncr, 0),
                            (int)Math.Round((j + 1) * 0.01 * tmXScaleFactor, 0),
                            tbmpBoil.Height - (int)Math.Round((tmPersistDfM[i, j + 1] - vmin) * tmYScaleFactor + tbmpBoil.Height * tmYIncr, 0));
                    }
                }
                // The bitmap becomes bmpDepth and the depth picture's image.
                PrepareDepthImage(ref tbmpBoil, 1, this);
                DrawingHelper.PlotOneSingleImage(picDepth, panelDepth, bmpDepth);
            }
            catch (Exception tmEx)
            {
                // Rethrown so that PerformComputation leaves mTemperatureSeries as it was and
                // stops.
                ErrorManager.Error(GDN.O(150566), tmEx, null);
                throw;
            }
            return tmPersistDfM;

        }

        /// <summary>
        /// Plots the soil's resistivity factor from −15 to 40 degrees in steps of 0.1 on a
        /// logarithmic axis, using the chosen soil's T0, Alpha, Beta and F. Any failure is reported
        /// and rethrown.
        /// </summary>
        private void DrawResistivityFactorGraph()
        {
            try
            {
                if ((lookUpEditSoils.EditValue as int? ?? 0) == 0)
                {
                    ErrorManager.Information(globals.Languages.Translate(GDN.O(150480)));
                    return;
                }
                double temperature;
                double maxFactor = -1000000000;
                double minFactor = 1000000000;
                double lastTemperature;
                double maxT = 40;
                double minT = -15;
                // 551 samples: k from −150 to 400 at 0.1 degrees each.
                double[] factors = new double[551];
                int minX, idx;
                double niceMax = 0;
                double niceMin = 0;
                double xDiv = 0;
                double xScaleFactor = 0;
                double yMin = 0;
                double yScaleFactor = 0;
                Bitmap boilBmp = new Bitmap(mBoilWidth, mBoilHeight);
                GraphRect graphRect = new GraphRect(0, 0, mBoilWidth - 1, mBoilHeight - 1);
                string xUnit, yUnit;
                Pen pen = new Pen(System.Drawing.Color.Black);
                pen.Width = 2;
                SolidBrush sb = new SolidBrush(globals.Settings.GraphColors[3]);
                // The soil is looked up by the lookup's value among the loaded soils only.
                var tmSoil = globals.Project.ctx.LibSoils.Local.SingleOrDefault(v => v.ID == (int)lookUpEditSoils.EditValue);
                xUnit = GDN.O(150510);
                yUnit = GDN.O(150613);
                gResistivityFactor = Graphics.FromImage(boilBmp);
                gResistivityFactor.FillRectangle(sb, 0, 0, boilBmp.Width, boilBmp.Height);
                // idx = k + 150 shifts the samples to 0 to 550.
                for (int k = -150; k <= 400; k++)
                {
                    idx = k + 150;
                    temperature = k * 0.1;
                    // Above T0 the factor is (1 + β(T0 − 25)) / (1 + β(T − 25)), which is 1 at T0.
                    // At T0 itself and below, the exponential branch applies and gives F at T0.
                    if (temperature > tmSoil.T0)
                    {
                        factors[idx] = (1 + tmSoil.Beta * (tmSoil.T0 - 25)) / (1 + tmSoil.Beta * (temperature - 25));
                    }
                    else
                    {
                        factors[idx] = tmSoil.F * Math.Exp(-tmSoil.Alpha * (temperature - tmSoil.T0));
                    }

                    maxFactor = Math.Max(factors[idx], maxFactor);
                    minFactor = Math.Min(factors[idx], minFactor);
                }

                // Pixels per degree across 55 degrees: 806 / 55 ≈ 14.65.
                xScaleFactor = (boilBmp.Width - 1) / (maxT - minT);
                AxisHelper.NiceNumbers(maxT, minT, ref niceMax, ref niceMin, ref xDiv, false);
                // Grid step counts on each side of zero, in units of xDiv.
                var xIncr = (int)Math.Round(maxT / xDiv, 0);
                minX = (int)Math.Round(minT / xDiv, 0);
                // Hands back yMin (log10 at the bottom) and yScaleFactor, which are used below to
                // place log10 of each factor.
                DrawingHelper.DrawLogGridGraph(xIncr, minX, maxFactor, minFactor, ref yMin, xUnit, yUnit, globals.Settings.GridTextColor, globals.Settings.GridForeColor, 3, 30, 30, xScaleFactor, xDiv, ref yScaleFactor, mTextFont, mTextFont10, null, graphRect, gResistivityFactor, globals.Settings.GraphColors, true, false, true);
                pen.Color = clrs[1];
                // Starts at −149 so that idx − 1 never drops below 0.
                for (int i = -149; i <= 400; i++)
                {
                    idx = i + 150;
                    lastTemperature = (i - 1) * 0.1;
                    temperature = i * 0.1;
                    // Shifted by |minT| so that −15 degrees sits at the left edge; Math.Log10
                    // needs each factor to be positive.
                    gResistivityFactor.DrawLine(pen, (int)Math.Round((lastTemperature + Math.Abs(minT)) * xScaleFactor, 0),
                        boilBmp.Height - (int)Math.Round((Math.Log10(factors[idx - 1]) - yMin) * yScaleFactor, 0),
                        (int)Math.Round((temperature + Math.Abs(minT)) * xScaleFactor, 0),
                        boilBmp.Height - (int)Math.Round((Math.Log10(factors[idx]) - yMin) * yScaleFactor, 0));

                }
                // The bitmap becomes bmpResistivityFactor and the picture's image.
                PrepareResistivityFactorImage(ref boilBmp, 1, this);
                DrawingHelper.PlotOneSingleImage(picResistivityFactor, panelResistivityFactor, bmpResistivityFactor);
            }
            catch (Exception ex)
            {
                ErrorManager.Error(GDN.O(150622), ex, null);
                throw;
            }
        }

        /// <summary>
        /// For each depth sample, divides the soil's factor at the tc-day temperature by its factor
        /// at the tm-day temperature, stores the result in mSeasonalFactors and plots it on a log
        /// axis against depth. Where both temperatures are equal, as deep down, the result is 1.
        /// </summary>
        private void DrawSeasonalGraph(double[,] z)
        {
            try
            {
                if ((lookUpEditSoils.EditValue as int? ?? 0) == 0)
                {
                    ErrorManager.Information(globals.Languages.Translate(GDN.O(150480)));
                    return;
                }

                // Replaced by the edit's value a few lines below.
                double maxDepth = 20;
                double minDepth = 0;
                double val, Ndfr;
                double maxX = -0.000000001;
                double minX = 1000000000;
                double yMin = 0;
                int minx;
                double niceMax = 0;
                double niceMin = 0;
                double xDiv = 0;
                double tmXScaleFactor = 0;
                double yScaleFactor = 0;
                Bitmap boilBmp = new Bitmap(mBoilWidth, mBoilHeight);
                string xUnit, yUnit;
                Pen pen = new Pen(System.Drawing.Color.Black);
                pen.Width = 2;
                SolidBrush sb = new SolidBrush(globals.Settings.GraphColors[3]);
                var tmSoil = globals.Project.ctx.LibSoils.Local.SingleOrDefault(v => v.ID == (int)lookUpEditSoils.EditValue);
                GraphRect graphRect = new GraphRect(0, 0, mBoilWidth - 1, mBoilHeight - 1);
                // Parsed with double.Parse; a text that is not a number throws, and the error is
                // reported and rethrown.
                maxDepth = double.Parse(seasonalMaxDepthEdit.Text);
                xUnit = GDN.O(9023);
                yUnit = GDN.O(150613);
                gSeasonal = Graphics.FromImage(boilBmp);
                gSeasonal.FillRectangle(sb, 0, 0, boilBmp.Width, boilBmp.Height);
                for (int k = 0; k < z.GetLength(1); k++)
                {
                    // val is the reciprocal of the tm-day factor, with the same three branches:
                    // above T0, between Tcut and T0, and at or below Tcut, where Tcut is used in
                    // place of the temperature.
                    if (z[0, k] > tmSoil.T0)
                    {
                        val = (1 + tmSoil.Beta * (z[0, k] - 25)) / (1 + tmSoil.Beta * (tmSoil.T0 - 25));
                    }
                    else if (z[0, k] <= tmSoil.T0 && z[0, k] > tmSoil.Tcut)
                    {
                        val = 1 / (tmSoil.F * Math.Exp(-tmSoil.Alpha * (z[0, k] - tmSoil.T0)));
                    }
                    else
                    {
                        val = 1 / (tmSoil.F * Math.Exp(-tmSoil.Alpha * (tmSoil.Tcut - tmSoil.T0)));
                    }

                    // Ndfr is the tc-day factor itself, with the same branches, so the product
                    // below is the ratio of the tc-day factor to the tm-day factor.
                    if (z[1, k] > tmSoil.T0)
                    {
                        Ndfr = (1 + tmSoil.Beta * (tmSoil.T0 - 25)) / (1 + tmSoil.Beta * (z[1, k] - 25));
                    }
                    else if (z[1, k] <= tmSoil.T0 && z[1, k] > tmSoil.Tcut)
                    {
                        Ndfr = tmSoil.F * Math.Exp(-tmSoil.Alpha * (z[1, k] - tmSoil.T0));
                    }
                    else
                    {
                        Ndfr = tmSoil.F * Math.Exp(-tmSoil.Alpha * (tmSoil.Tcut - tmSoil.T0));
                    }

                    // Every entry up to the length of z is written; mSeasonalFactors must be at
                    // least that long.
                    mSeasonalFactors[k] = val * Ndfr;
                    maxX = Math.Max(mSeasonalFactors[k], maxX);
                    minX = Math.Min(mSeasonalFactors[k], minX);

                }

                // When the ratio of maximum to minimum, computed through XL.XN, is below 4, the
                // range given to the log grid is widened: the maximum is doubled and the minimum
                // divided by 1.2.
                if ((XL.XN(maxX) / XL.XN(minX)) < 4)
                {
                    maxX = 2 * maxX;
                    minX /= 1.2;
                }

                // Pixels per depth unit across the chosen maximum depth.
                tmXScaleFactor = (boilBmp.Width - 1) / (maxDepth - minDepth);
                AxisHelper.NiceNumbers(maxDepth, minDepth, ref niceMax, ref niceMin, ref xDiv, false);
                int num = (int)Math.Round(maxDepth / xDiv, 0);
                minx = (int)Math.Round(minDepth / xDiv, 0);
                DrawingHelper.DrawLogGridGraph(num, minx, maxX, minX, ref yMin, xUnit, yUnit, globals.Settings.GridTextColor, globals.Settings.GridForeColor, 2, 30, 30, tmXScaleFactor, xDiv, ref yScaleFactor, mTextFont, mTextFont10, null, graphRect, gSeasonal, globals.Settings.GraphColors, true, false, true);
                pen.Color = clrs[1];
                // Draws all 2001 samples at depth 0.01·i; points beyond maxDepth land right of the
                // bitmap and are clipped by GDI+.
                for (int i = 1; i < z.GetLength(1); i++)
                {
                    gSeasonal.DrawLine(pen, (int)Math.Round((i - 1) * 0.01 * tmXScaleFactor, 0),
                        boilBmp.Height - (int)Math.Round((Math.Log10(mSeasonalFactors[i - 1]) - yMin) * yScaleFactor, 0),
                        (int)Math.Round(i * 0.01 * tmXScaleFactor, 0),
                        boilBmp.Height - (int)Math.Round((Math.Log10(mSeasonalFactors[i]) - yMin) * yScaleFactor, 0));

                }
                // The bitmap becomes bmpSeasonalFactor and the picture's image.
                PrepareSeasonalImage(ref boilBmp, 1, this);
                DrawingHelper.PlotOneSingleImage(picSeasonalFactor, panelSeasonalFactor, bmpSeasonalFactor);
            }
            catch (Exception tmEx)
            {
                // Rethrown so PerformComputation skips CreateProfile, which needs these factors.
                ErrorManager.Error(GDN.O(150661), tmEx, null);
                throw;
            }
        }

        /// <summary>
        /// After the user confirms, replaces the project's layers with mSoilItems, raises rhomax,
        /// stores the dates, diffusivity and frost depth, marks the project as modified and
        /// refreshes any open result grid and the detail panel.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            var s = globals.Languages.Translate(GDN.O(150704));
            var msgRes = globals.Languages.Translate(GDN.O(150727));
            // When the status is NewDataLoad, the user has to confirm once more, and the status
            // becomes Clean before the main question is asked.
            if (globals.Status.Value == XGSLabStatusEnum.NewDataLoad)
            {
                if (!ErrorManager.Verify(msgRes, ""))
                {
                    // Refusing leaves the project and its status as they were.
                    Cursor = Cursors.Default; return; 
                }
                globals.Status.Value = XGSLabStatusEnum.Clean;
            }
            if (ErrorManager.Verify(s, ""))
            {
                // All of the project's current layers are removed first, so the rebuilt list is
                // the whole profile.
                ProjectHelper.ClearTemporarySoilLayers(globals);
                // Added in idx order so the context gets the layers from the top down.
                foreach (var item in mSoilItems.OrderBy(n => n.idx).ToList())
                {
                    globals.Project.ctx.SoilLayerItems.Add(item);
                }
                var soilParamLocal = ProjectHelper.GetParametersSoil(globals);
                // rhomax only grows: it becomes the larger of itself and the highest new Rho_lf.
                // Max needs mSoilItems to hold at least one layer, which a computation leaves.
                soilParamLocal.rhomax = Math.Max(soilParamLocal.rhomax, mSoilItems.Max(n => n.Rho_lf)); 
                var prmAnalysis = ProjectHelper.GetSeasonalParam(globals);
                // Dates are stored as days of the year, which Seasonal_Load turns back into day
                // and month.
                prmAnalysis.ts = MathHelper.DayFromMonth(int.Parse(tsDayEdit.Text), int.Parse(tsMonthEdit.Text));
                prmAnalysis.tm = MathHelper.DayFromMonth(int.Parse(tmDayEdit.Text), int.Parse(tmMonthEdit.Text));
                prmAnalysis.tc = MathHelper.DayFromMonth(int.Parse(tcDayEdit.Text), int.Parse(tcMonthEdit.Text));
                prmAnalysis.dff = double.Parse(diffusivityEdit.Text);
                double hfr;
                // A frost depth that does not parse is stored as 0, which Seasonal_Load then
                // leaves unshown.
                double.TryParse(frostDepthEdit.Text, out hfr);
                prmAnalysis.hfr = hfr;
                CN();
                // Set after the rows change, so the rest of the application sees unsaved changes.
                globals.Status.Value = XGSLabStatusEnum.Modified;

                // An open result window rebuilds its grid from the new layers.
                if (FormsHelper.Exists<ResultForm>((Form)globals.MainWindow))
                {
                    (FormsHelper.GetForm<ResultForm>((Form)globals.MainWindow) as ResultForm).PopulateGrid();
                }
                if (MainWindow.DetailPanel != null)
                {
                    MainWindow.DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Soil);
                    MainWindow.DetailPanel.RefreshLayer();
                    MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Multilayer, true);
                    MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Results, true);
                }
            }
        }

        /// <summary>
        /// Builds mSoilItems from the snapshot. When every seasonal factor lies within 1 ± 0.02,
        /// the snapshot is copied as it is. Otherwise the layers above the depth where the wave
        /// shrinks to 2 % are split into sublayers that double in thickness. Each layer's
        /// resistivity is then scaled by the mean factor over its samples, neighbours that differ
        /// by less than the threshold are merged, and the layers are renumbered.
        /// </summary>
        private void CreateProfile()
        {
            mSoilItems = new List<SoilLayerItems>();
            SoilLayerItemInit tmItem = null;
            SoilLayerItems rtLayer = new SoilLayerItems();
            SoilParameter rtSoil = ProjectHelper.GetParametersSoil(globals);
            double depth = 0;
            double nextStep;
            // Thickness of the thickest sublayer so far; the next layer's first sublayer is twice
            // this.
            double stepCount = 0.1;
            double rho_lf_avg = 0;
            double z, totalSteps;
            int count = 0;
            int layerIndex;
            double diffusivity = double.Parse(diffusivityEdit.Text);
            double rhoThreshold = 0.02;
            // The depth where e^(−d) falls to 0.02. Example: D = 0.05 gives 3.912 × √(18.25/π) ≈
            // 3.912 × 2.410 ≈ 9.43.
            double depthH = -Math.Log(rhoThreshold) * Math.Sqrt(diffusivity * daysInYear / Math.PI);
            // True when no depth sample changes the resistivity by 2 % or more.
            bool isRhoOk = mSeasonalFactors.Max() < 1 + rhoThreshold && mSeasonalFactors.Min() > 1 - rhoThreshold;

            if (isRhoOk) // if rho is nearly 1 doesn't make sense adding n layers
            {
                foreach (SoilLayerItemInit tmItemSet in mSoilItemsInit)
                {
                    // The overload used here sets only ids and idx, so the values are copied just
                    // after.
                    mSoilItems.Add(CopyToTargetSoilItemByZ(tmItemSet, tmItemSet.idx));
                    mSoilItems.Last().Rho_lf = tmItemSet.Rho_lf;
                    mSoilItems.Last().Rho_eff = tmItemSet.Rho_eff;
                    mSoilItems.Last().Epsr_eff = tmItemSet.Epsr_eff;
                    mSoilItems.Last().Epsr_hf = tmItemSet.Epsr_hf;
                    mSoilItems.Last().h = tmItemSet.h;
                    mSoilItems.Last().z = tmItemSet.z;
                }
                // Refreshes the grid here; the loop below still fills in z before the early
                // return.
                UpdateGrid();
                gridViewIn.RefreshData();
            }
            else
            {
                foreach (SoilLayerItemInit item in mSoilItemsInit)
                {
                    // Starts at 0.2, then follows the thickest sublayer of the layer before.
                    nextStep = 2 * stepCount;
                    // The top layer is split over its whole thickness. A lower layer is split only
                    // for the part above depthH, measured from the previous snapshot layer's z,
                    // and not at all when that z is already below depthH.
                    if (item.idx == 1)
                    {
                        z = item.h;
                    }
                    else if (tmItem != null && tmItem.z < depthH)
                    {
                        z = Math.Min(item.h, depthH - tmItem.z);
                    }
                    else
                    {
                        z = 0;
                    }
                    // The part's size picks how many sublayers there are. Example with nextStep
                    // 0.2: [0.4, 1.0) gives 2, [1.0, 2.2) gives 3, [2.2, 4.6) gives 4, [4.6, 9.4)
                    // gives 5, and 9.4 or more gives 6. Smaller parts keep the layer whole.
                    if (z >= 2 * nextStep && z < 5 * nextStep)
                    {
                        // mSoilItems.Count is passed as the start, so the new idx values follow on
                        // from the layers already built.
                        mSoilItems.AddRange(DecomposeFirstLayerZ(item, nextStep, ref stepCount, 2, mSoilItems.Count()));
                    }
                    else if (z >= 5 * nextStep && z < 11 * nextStep)
                    {
                        mSoilItems.AddRange(DecomposeFirstLayerZ(item, nextStep, ref stepCount, 3, mSoilItems.Count()));
                    }
                    else if (z >= 11 * nextStep && z < 23 * nextStep)
                    {
                        mSoilItems.AddRange(DecomposeFirstLayerZ(item, nextStep, ref stepCount, 4, mSoilItems.Count()));
                    }
                    else if (z >= 23 * nextStep && z < 47 * nextStep)
                    {
                        mSoilItems.AddRange(DecomposeFirstLayerZ(item, nextStep, ref stepCount, 5, mSoilItems.Count()));
                    }
                    else if (z >= 47 * nextStep)
                    {
                        mSoilItems.AddRange(DecomposeFirstLayerZ(item, nextStep, ref stepCount, 6, mSoilItems.Count()));
                    }
                    else
                    {
                        // A layer kept whole takes the next idx after the highest so far, or 1
                        // when it is the first.
                        if (mSoilItems.Count == 0)
                        {
                            layerIndex = 1; // first layer
                        }
                        else
                        {
                            layerIndex = mSoilItems.Max(n => n.idx) + 1; // next layer
                        }
                        mSoilItems.Add(CopyToTargetSoilItemByZ(item, layerIndex));

                        mSoilItems.Last().Rho_lf = item.Rho_lf;
                        mSoilItems.Last().Epsr_hf = item.Epsr_hf;
                        mSoilItems.Last().h = item.h;
                        mSoilItems.Last().z = item.z;
                    }


                    // A copy of this snapshot layer; the next pass reads its z to tell how much of
                    // the next layer lies above depthH.
                    tmItem = EntityHelper.Clone<SoilLayerItemInit>(item);
                }
            }

            // z becomes the running bottom depth of each layer. A layer with infinite h makes it
            // infinite from there down.
            foreach (SoilLayerItems tmItemSet in mSoilItems)
            {
                depth += tmItemSet.h;
                tmItemSet.z = depth;
            }

            // Unsplit layers keep the copied values and skip the averaging and merging.
            if (isRhoOk) { return; }

            foreach (SoilLayerItems tmItemSetM in mSoilItems)
            {
                // Number of 0.01 samples in the layer, truncated. Example: h = 0.35 gives 35. An
                // infinite bottom layer gives an infinite count.
                if (tmItemSetM.h != Double.PositiveInfinity) 
                    totalSteps = (int)Math.Truncate(tmItemSetM.h * 100);
                else
                    totalSteps = Double.PositiveInfinity;
                // Finds the snapshot layer that contains this layer's bottom, to read its
                // reference resistivity.
                rtLayer = CopyToTargetSoilItemByZ(tmItemSetM);
                if (tmItemSetM.h == Double.PositiveInfinity)
                {
                    // The infinite bottom layer keeps the reference value with no seasonal
                    // scaling.
                    rho_lf_avg = rtLayer.Rho_lf;
                }
                else
                {
                    rho_lf_avg = 0;
                    // Averages the reference resistivity times the factor over the layer's
                    // samples; past sample 2000 the factor is taken as 1. The loop runs totalSteps
                    // times, once per sample of the layer.
                    for (int i = count; i < count + totalSteps; i++)
                    {
                        // Index 2000 is the last entry of mSeasonalFactors.
                        if (i <= 2000)
                            rho_lf_avg += rtLayer.Rho_lf * mSeasonalFactors[i] / totalSteps; 
                        else
                            rho_lf_avg += rtLayer.Rho_lf / totalSteps;
                    }
                }
                // Replaced by the average before the effective resistivity is worked out from it.
                tmItemSetM.Rho_lf = rho_lf_avg;

                tmItemSetM.Rho_eff = DielectricHelper.Computation(globals, tmItemSetM.Rho_lf, tmItemSetM.Epsr_hf, (SoilFreqDep)rtSoil.CalcModel, globals.VN).Rho;
                // Samples run on from layer to layer, so each layer averages the samples just
                // below the one above.
                count += (int)totalSteps;
            }
            // Second pass: takes the permittivity from the snapshot layer that contains each layer
            // and works out the effective permittivity with the averaged resistivity.
            foreach (SoilLayerItems tmItemSetM in mSoilItems)
            {
                rtLayer = CopyToTargetSoilItemByZ(tmItemSetM);
                tmItemSetM.Epsr_hf = rtLayer.Epsr_hf;
                tmItemSetM.Epsr_eff = DielectricHelper.Computation(globals, tmItemSetM.Rho_lf, tmItemSetM.Epsr_hf, (SoilFreqDep)rtSoil.CalcModel, globals.VN).Eps;
            }
            // Merges a layer into the one above when, for resistivity and for permittivity alike,
            // the value computed through XL.XN of their difference, divided by their sum and then
            // by 2, is under 0.02.
            for (int i = 1; i < mSoilItems.Count; i++)
            {
                if (XL.XN(mSoilItems[i].Rho_lf - mSoilItems[i - 1].Rho_lf) / (mSoilItems[i].Rho_lf + mSoilItems[i - 1].Rho_lf) / 2 < rhoThreshold)
                {
                    if (XL.XN(mSoilItems[i].Epsr_hf - mSoilItems[i - 1].Epsr_hf) / (mSoilItems[i].Epsr_hf + mSoilItems[i - 1].Epsr_hf) / 2 < rhoThreshold)
                    {
                        // The upper layer grows by the lower layer's thickness, and its bottom
                        // moves down by as much.
                        mSoilItems[i - 1].h += mSoilItems[i].h;
                        mSoilItems[i - 1].z += mSoilItems[i].h;

                        // The bottom layer's h can be infinite, as the PositiveInfinity checks
                        // above allow, and then a thickness-weighted mean would not be a number;
                        // so the merged layer simply takes the bottom layer's values.
                        if (i == mSoilItems.Count - 1)
                        {
                            mSoilItems[i - 1].Rho_lf = mSoilItems[i].Rho_lf;
                            mSoilItems[i - 1].Epsr_hf = mSoilItems[i].Epsr_hf;
                        }
                        else
                        {
                            // Thickness-weighted mean, using the upper layer's h as already grown
                            // above.
                            mSoilItems[i - 1].Rho_lf = (mSoilItems[i].Rho_lf * mSoilItems[i].h + mSoilItems[i - 1].Rho_lf * mSoilItems[i - 1].h) / (mSoilItems[i].h + mSoilItems[i - 1].h);
                            mSoilItems[i - 1].Epsr_hf = (mSoilItems[i].Epsr_hf * mSoilItems[i].h + mSoilItems[i - 1].Epsr_hf * mSoilItems[i - 1].h) / (mSoilItems[i].h + mSoilItems[i - 1].h);
                        }
                        // Stepping i back compares the merged layer with the next one as well, so
                        // a run of similar layers merges into one.
                        mSoilItems.Remove(mSoilItems[i]);
                        i--;
                    }
                }
            }
            // Renumbers idx from 1 and works out both effective values again from the merged
            // values.
            for (int i = 0; i < mSoilItems.Count; i++)
            {
                mSoilItems[i].idx = 1 + i;
                mSoilItems[i].Rho_eff = DielectricHelper.Computation(globals, mSoilItems[i].Rho_lf, mSoilItems[i].Epsr_hf, (SoilFreqDep)rtSoil.CalcModel, globals.VN).Rho;
                mSoilItems[i].Epsr_eff = DielectricHelper.Computation(globals, mSoilItems[i].Rho_lf, mSoilItems[i].Epsr_hf, (SoilFreqDep)rtSoil.CalcModel, globals.VN).Eps;
            }
            UpdateGrid();
            gridViewIn.RefreshData();
            gridViewOut.RefreshData();
        }



        /// <summary>
        /// Binds mSoilItems to the In grid and the snapshot to the Out grid with the same column
        /// setup: three visible columns in a fixed order and seven hidden ones. It then applies the
        /// length unit in UpdateReport.
        /// </summary>
        private void UpdateGrid()
        {
            ProjectUnits uLocal;
            // The unit system comes from a settings string; Enum.Parse throws when it is not a
            // ProjectUnits name.
            uLocal = (ProjectUnits)System.Enum.Parse(typeof(ProjectUnits), globals.Settings.FN);
            gridControlIn.DataSource = null;
            // Cleared first, then bound to the list held now, since CreateProfile replaces
            // mSoilItems with a new list.
            gridControlIn.DataSource = mSoilItems;

            GridColumn col;
            // Each field must exist on the bound rows; ColumnByFieldName returns null otherwise,
            // and setting the caption then throws.
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(90790));
            col.Caption = globals.Languages.Translate(GDN.O(150750));
            col.VisibleIndex = 0;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(150825));
            col.Caption = GDN.O(150838);
            col.ToolTip = globals.Languages.Translate(GDN.O(65620));
            col.DisplayFormat.FormatType = FormatType.Numeric;
            col.DisplayFormat.FormatString = GDN.O(9039);
            col.VisibleIndex = 1;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(150851));
            // The depth column's caption depends on the unit system.
            if (uLocal == ProjectUnits.Metric)
            {
                col.Caption = GDN.O(66226);
            }
            else
            {
                col.Caption = GDN.O(150854);
            }
            col.ToolTip = globals.Languages.Translate(GDN.O(150867));
            col.DisplayFormat.FormatType = FormatType.Numeric;
            col.DisplayFormat.FormatString = GDN.O(9039);
            col.VisibleIndex = 2;
            // These seven fields are hidden in both grids.
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(10890));
            col.Visible = false;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(71299));
            col.Visible = false;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(150948));
            col.Visible = false;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(61392));
            col.Visible = false;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(150961));
            col.Visible = false;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(150976));
            col.Visible = false;
            col = gridViewIn.Columns.ColumnByFieldName(GDN.O(150991));
            col.Visible = false;

            // The Out grid shows the snapshot the profile was built from.
            gridControlOut.DataSource = null;
            gridControlOut.DataSource = mSoilItemsInit;

            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(90790));
            col.Caption = globals.Languages.Translate(GDN.O(150750));
            col.VisibleIndex = 0;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(150825));
            col.Caption = GDN.O(150838);
            col.ToolTip = globals.Languages.Translate(GDN.O(65620));
            col.DisplayFormat.FormatType = FormatType.Numeric;
            col.DisplayFormat.FormatString = GDN.O(9039);
            col.VisibleIndex = 1;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(150851));
            if (uLocal == ProjectUnits.Metric)
            {
                col.Caption = GDN.O(66226);
            }
            else
            {
                col.Caption = GDN.O(150854);
            }
            col.ToolTip = globals.Languages.Translate(GDN.O(150867));
            col.DisplayFormat.FormatType = FormatType.Numeric;
            col.DisplayFormat.FormatString = GDN.O(9039);
            col.VisibleIndex = 2;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(10890));
            col.Visible = false;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(71299));
            col.Visible = false;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(150948));
            col.Visible = false;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(61392));
            col.Visible = false;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(150961));
            col.Visible = false;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(150976));
            col.Visible = false;
            col = gridViewOut.Columns.ColumnByFieldName(GDN.O(150991));
            col.Visible = false;
            // Runs after the columns exist, because it looks them up by field name.
            UpdateReport();
        }
        /// <summary>
        /// Returns a copy of the first snapshot layer, in idx order, whose bottom z is at or below
        /// the source's bottom, which is the snapshot layer containing it. Example: with bottoms 1,
        /// 3 and ∞, a source z of 2.4 gets the second layer. When none matches, the result has all
        /// values at their defaults.
        /// </summary>
        private SoilLayerItems CopyToTargetSoilItemByZ(SoilLayerItems source)
        {
            SoilLayerItems targetItem = new SoilLayerItems();
            foreach (var item in mSoilItemsInit)
            {
                if (source.z <= item.z)
                {
                    targetItem.Rho_lf = item.Rho_lf;
                    targetItem.Rho_eff = item.Rho_eff;
                    targetItem.Epsr_hf = item.Epsr_hf;
                    targetItem.Epsr_eff = item.Epsr_eff;
                    targetItem.h = item.h;
                    targetItem.z = item.z;
                    targetItem.idx = item.idx;
                    targetItem.IDZone = item.IDZone;
                    targetItem.IDProject = item.IDProject;
                    break;
                }
            }
            return targetItem;

        }
        /// <summary>
        /// Makes count − 1 sublayers of thickness first·2^(i−1) and a last one holding what is left
        /// of the source's h, numbered start + 1 to start + count. Example: first 0.2, count 3 and
        /// h 1.5 give 0.2, 0.4 and 0.9, and maxStep becomes 0.4.
        /// </summary>
        private List<SoilLayerItems> DecomposeFirstLayerZ(SoilLayerItemInit source, double first, ref double maxStep, int count, int start)
        {
            List<SoilLayerItems> newInnerLayers = new List<SoilLayerItems>();
            SoilLayerItems tSoilItem;
            // Callers pass a count of 2 or more, so the list has at least one item before Max is
            // taken.
            for (int i = 1; i < count; i++)
            {
                tSoilItem = CopyToTargetSoilItemByZ(source, start + i);
                tSoilItem.h = first * Math.Pow(2, i - 1);
                newInnerLayers.Add(tSoilItem);
            }

            // Tells CreateProfile the thickest doubled sublayer, so the next layer starts at twice
            // this thickness.
            maxStep = newInnerLayers.Max(n => n.h);
            tSoilItem = CopyToTargetSoilItemByZ(source, start + newInnerLayers.Count() + 1);
            // An infinite source h leaves an infinite last sublayer.
            tSoilItem.h = source.h - newInnerLayers.Sum(n => n.h);
            newInnerLayers.Add(tSoilItem);
            return newInnerLayers;
        }
        /// <summary>
        /// Sets only the ids and idx; resistivity, permittivity, h and z are left for the caller to
        /// fill in.
        /// </summary>
        private SoilLayerItems CopyToTargetSoilItemByZ(SoilLayerItemInit itmSrc, int count)
        {
            var itmTgt = new SoilLayerItems
            {
                IDProject = itmSrc.IDProject,
                IDZone = itmSrc.IDZone,
                idx = count
            };

            return itmTgt;
        }

        /// <summary>
        /// The drawing method has already reported any error; the catch only stops it from going
        /// further.
        /// </summary>
        private void btnRefreshTemperature_Click(object sender, EventArgs e)
        {
            try
            {
                DrawTemperatureGraph();
            }
            catch (Exception)
            {
            }
        }

        private void btnRefreshDepth_Click(object sender, EventArgs e)
        {
            try
            {
                // Recomputes and redraws the depth series; the seasonal graph keeps showing the
                // old factors until its own refresh.
                mTemperatureSeries = DoComputeSeries();
            }
            catch (Exception)
            {
            }
        }

        private void btnRefreshSeasonal_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing before a series has been computed.
                if (mTemperatureSeries == null)
                {
                    return;
                }
                if (mTemperatureSeries.GetLength(1) == 0)
                {
                    return;
                }
                // Reallocated to match the series before DrawSeasonalGraph writes into it.
                mSeasonalFactors = new double[mTemperatureSeries.GetLength(1)];
                DrawSeasonalGraph(mTemperatureSeries);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the edit, and the editor then raises InvalidValue for the
        /// message. The check refuses values below −50, and values above 50 when the text is not
        /// empty.
        /// </summary>
        private void airTemperatureEdit_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = ValidationHelper.IsLowerThan((TextEdit)sender, -50) || (ValidationHelper.IsGreaterThan((TextEdit)sender, 50) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text));
        }

        private void airTemperatureEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151017), -50, 50);
        }

        private void incrementEdit_Validating(object sender, CancelEventArgs e)
        {
            // Refuses values below 0, and values above 20 when the text is not empty.
            e.Cancel = ValidationHelper.IsLowerThan((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, 20) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text));
        }

        private void incrementEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151017), 0, 20);
        }

        private void amplitudeEdit_Validating(object sender, CancelEventArgs e)
        {
            // IsLowerOrEqual also refuses text that is not a number, so an empty amplitude cannot
            // be left; accepted values lie in (0, 50].
            e.Cancel = ValidationHelper.IsLowerOrEqual((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, 50) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text));
        }

        private void amplitudeEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151040), 0, 50);
        }

        private void XGrande_Validating(double limit, object sender, CancelEventArgs e)
        {
            // Accepts numbers in (0, limit]; anything that is not a number is refused by the first
            // check.
            e.Cancel = ValidationHelper.IsLowerOrEqual((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, limit) && ValidationHelper.IsNumber((sender as TextEdit).Text));
        }

        private void MultiLayer_Validating(object sender, CancelEventArgs e)
        {
            // Same rule with mMaxDistance, 12, as the limit.
            e.Cancel = ValidationHelper.IsLowerOrEqual((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, mMaxDistance) && ValidationHelper.IsNumber((sender as TextEdit).Text));
        }

        private void mXGrande_Validating(object sender, CancelEventArgs e)
        {
            MultiLayer_Validating(sender, e);
        }

        private void MultiLayerEdit_ValidateCustomValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151040), 0, mMaxDistance);
        }

        private void MultiLayerEdit_Validating(object sender, CancelEventArgs e)
        {
            MultiLayer_Validating(sender, e);
        }

        private void teta1Edit_ValidateCustomValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151040), 0, mMaxDistance);
        }

        private void teta1Edit_Validating(object sender, CancelEventArgs e)
        {
            MultiLayer_Validating(sender, e);
        }

        private void teta1Edit_ValidateCustomValue_1(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151040), 0, mMaxDistance);
        }

        private void diffusivityEdit_Validating(object sender, CancelEventArgs e)
        {
            // Accepts diffusivities in (0, 0.2]; empty or non-numeric text is refused.
            e.Cancel = ValidationHelper.IsLowerOrEqual((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, 0.2) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text));
        }

        private void diffusivityEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151063), 0, 0.2);
        }

        private void maxDepthEdit_Validating(object sender, CancelEventArgs e)
        {
            // Checks only the upper bound of 20, which keeps DoComputeSeries within its 2001
            // samples; both maximum-depth edits use this check.
            e.Cancel = ValidationHelper.IsGreaterThan((TextEdit)sender, 20) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text);
        }

        private void maxDepthEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151086), 20);
        }

        private void layerEdit_Validating(object sender, CancelEventArgs e)
        {
            MultiLayer_Validating(sender, e);
        }

        private void mXGrande_ValidateCustomValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151040), 0, mMaxDistance);
        }

        private void btnCopyLayers_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(picLayers.Image);
        }

        private void btnPrintLayers_Click(object sender, EventArgs e)
        {
            // Turns off auto width before the preview, so columns print at their own widths.
            gridViewIn.OptionsPrint.AutoWidth = false;
            gridViewIn.ShowPrintPreview();
        }

        private void btnInfoTemperature_Click(object sender, EventArgs e)
        {
            // The preview is placed at an offset of 250 and 230 from the button's position on its
            // parent panel.
            Control ctl = new ImagePreview(ImageType.Multilayer, "");
            ctl.Left = btnInfoTemperature.Location.X + 250;
            ctl.Top = btnInfoTemperature.Location.Y + 230;
            ctl.Show();
            ctl.BringToFront();

        }

        private void btnInfoDepth_Click(object sender, EventArgs e)
        {
            Control ctl = new ImagePreview(ImageType.ScenarioIncr10M, "");
            ctl.Left = btnInfoDepth.Location.X + 250;
            ctl.Top = btnInfoDepth.Location.Y + 230;
            ctl.Show();
            ctl.BringToFront();
        }

        private void btnInfoLayers_Click(object sender, EventArgs e)
        {
            Control ctl = new ImagePreview(ImageType.ScenarioDecr, "");
            ctl.Left = btnInfoLayers.Location.X + 250;
            ctl.Top = btnInfoLayers.Location.Y + 230;
            ctl.Show();
            ctl.BringToFront();
        }

        /// <summary>
        /// Refills the day list to the month's length and keeps the day when it is still in the
        /// list, otherwise picks day 1. The month text must parse as an integer from 1 to 12.
        /// </summary>
        private void tmMonthEdit_TextChanged(object sender, EventArgs e)
        {
            var i = int.Parse(tmMonthEdit.Text);
            var t = calendarArray[i - 1];
            tmDayEdit.Properties.Items.Clear();
            for (int j = 1; j <= t; j++)
            {
                tmDayEdit.Properties.Items.Add(j.ToString());
            }
            if (!tmDayEdit.Properties.Items.Contains(tmDayEdit.Text))
            {
                tmDayEdit.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same refill for the tc date.
        /// </summary>
        private void tcMonthEdit_TextChanged(object sender, EventArgs e)
        {
            var i = int.Parse(tcMonthEdit.Text);
            var t = calendarArray[i - 1];
            tcDayEdit.Properties.Items.Clear();
            for (int j = 1; j <= t; j++)
            {
                tcDayEdit.Properties.Items.Add(j.ToString());
            }
            if (!tcDayEdit.Properties.Items.Contains(tcDayEdit.Text))
            {
                tcDayEdit.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same refill for the ts date.
        /// </summary>
        private void tsMonthEdit_TextChanged(object sender, EventArgs e)
        {
            var i = int.Parse(tsMonthEdit.Text);
            var t = calendarArray[i - 1];
            tsDayEdit.Properties.Items.Clear();
            for (int j = 1; j <= t; j++)
            {
                tsDayEdit.Properties.Items.Add(j.ToString());
            }
            if (!tsDayEdit.Properties.Items.Contains(tsDayEdit.Text))
            {
                tsDayEdit.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same refill for the end date of the temperature graph.
        /// </summary>
        private void endMonthEdit_TextChanged(object sender, EventArgs e)
        {
            var i = int.Parse(endMonthEdit.Text);
            var t = calendarArray[i - 1];
            endDayEdit.Properties.Items.Clear();
            for (int j = 1; j <= t; j++)
            {
                endDayEdit.Properties.Items.Add(j.ToString());
            }
            if (!endDayEdit.Properties.Items.Contains(endDayEdit.Text))
            {
                endDayEdit.SelectedIndex = 0;
            }
        }

        private void btnRefreshLayers_Click(object sender, EventArgs e)
        {
            try
            {
                DrawProfileGraph();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also called from Seasonal_Load with a null sender; errors are swallowed so that typing
        /// is never interrupted.
        /// </summary>
        private void airTemperatureEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateMeanTemperature();
                CheckInputs(sender, e);
            }
            catch (Exception)
            {
            }
        }

        private void minimumDepthEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(151040), 0, mMaxDistance);
        }

        private void minimumDepthEdit_Validating(object sender, CancelEventArgs e)
        {
            // Accepts depths in (0, 1000]; empty or non-numeric text is refused.
            e.Cancel = ValidationHelper.IsLowerOrEqual((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, 1000) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text));
        }

        private void frostDepthEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = globals.Languages.Translate(GDN.O(65893), GDN.O(80804), GDN.O(80807), GDN.O(65919), GDN.O(2142));
        }

        private void frostDepthEdit_Validating(object sender, CancelEventArgs e)
        {
            // Accepts frost depths in (0, 10]; empty or non-numeric text is refused.
            e.Cancel = ValidationHelper.IsLowerOrEqual((TextEdit)sender, 0) || (ValidationHelper.IsGreaterThan((TextEdit)sender, 10) && ValidationHelper.IsNotEmpty((sender as TextEdit).Text));
        }

        /// <summary>
        /// Each frost depth typed in sets the diffusivity from it.
        /// </summary>
        private void frostDepthEdit_TextChanged(object sender, EventArgs e)
        {
            ComputeDiffusivity();
        }

        /// <summary>
        /// Solves the frost-depth relation for D: D = 1 / ((365/π)·(ln(Tm/A)/h)²), where 116.18… is
        /// 365/π. Example: Tm 5, A 10 and h 2 give (−0.693/2)² = 0.120, then 0.120 × 116.18 =
        /// 13.95, so D ≈ 0.0717.
        /// </summary>
        private void ComputeDiffusivity()
        {
            double depth, diffusivity, meanTemperature;
            if (double.TryParse(meanTemperatureEdit.Text, out meanTemperature))
            {
                double amplitude;
                if (double.TryParse(amplitudeEdit.Text, out amplitude))
                {
                    // The frost edit is enabled only for a positive mean temperature and disabled
                    // otherwise.
                    if (meanTemperature > 0)
                    {
                        ErrorManager.SetControlEnabled(frostDepthEdit, true, false);
                        if (double.TryParse(frostDepthEdit.Text, out depth))
                        {
                            // Needs A > Tm, so that ln(Tm/A) is negative and the coldest
                            // temperature, Tm − A·e^(−d), reaches zero at some depth.
                            if (amplitude > meanTemperature)
                            {
                                diffusivity = 1 / (116.1831084570836 * Math.Pow(1 / depth * Math.Log(meanTemperature / amplitude), 2));
                                // Writing the diffusivity fires its TextChanged event, which runs
                                // CheckInputs.
                                diffusivityEdit.Text = diffusivity.ToString(GDN.O(151109));
                            }
                            else
                            {
                                ErrorManager.Information(GDN.O(151130));
                            }
                        }
                    }
                    else
                    {
                        ErrorManager.SetControlEnabled(frostDepthEdit, false, false);
                    }
                }
            }
            else
            {
                ErrorManager.Information(GDN.O(151187));
            }
        }

        /// <summary>
        /// The inverse of ComputeDiffusivity: h = |ln(Tm/A)|·√(365·D/π), the depth where the
        /// coldest temperature Tm − A·e^(−d) reaches zero. Example: Tm 5, A 10 and D 0.0717 give
        /// 0.693 × 2.886 ≈ 2.
        /// </summary>
        private void ComputeFrostDepth()
        {
            double depth, diffusivity;
            if (double.TryParse(diffusivityEdit.Text, out diffusivity))
            {
                double meanTemperature;
                if (double.TryParse(meanTemperatureEdit.Text, out meanTemperature))
                {
                    double amplitude;
                    if (double.TryParse(amplitudeEdit.Text, out amplitude))
                    {
                        if (meanTemperature > 0)
                        {
                            if (amplitude > meanTemperature)
                            {
                                depth = Math.Abs(Math.Log(meanTemperature / amplitude) * (1 / Math.Sqrt(Math.PI / (diffusivity * 365))));
                                // Writing the frost depth fires frostDepthEdit_TextChanged, which
                                // derives the diffusivity again from the rounded text.
                                frostDepthEdit.Text = depth.ToString(GDN.O(11458));
                            }
                            else
                            {
                                ErrorManager.Information(GDN.O(151130));
                            }
                        }
                        else if (diffusivityEdit.Text != GDN.O(458) && amplitudeEdit.Text != GDN.O(458))
                        {
                            ErrorManager.Information(GDN.O(151232));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works out the frost depth from the diffusivity first; the diffusivity is then worked out
        /// again from the frost depth that this may have just written.
        /// </summary>
        private void meanTemperatureEdit_TextChanged(object sender, EventArgs e)
        {
            ComputeFrostDepth();
            ComputeDiffusivity();
        }

        private void diffusivityEdit_TextChanged(object sender, EventArgs e)
        {
            CheckInputs(sender, e);
        }

        private void ComputeDiffusivity_Click(object sender, EventArgs e)
        {
            ComputeDiffusivity();
        }

        private void amplitudeEdit_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A new amplitude changes the frost depth, which then sets the diffusivity through its own
        /// handler.
        /// </summary>
        private void amplitudeEdit_TextChanged(object sender, EventArgs e)
        {
            ComputeFrostDepth();
            CheckInputs(sender, e);
        }

        private void diffusivityEdit_Leave(object sender, EventArgs e)
        {
            ComputeFrostDepth();
        }

        private void incrementEdit_TextChanged(object sender, EventArgs e)
        {
            CheckInputs(sender, e);
        }

        private void incrementEdit_Leave(object sender, EventArgs e)
        {
            UpdateMeanTemperature();
        }

        /// <summary>
        /// Mean soil temperature = air temperature + increment; text that is not a number counts as
        /// 0. Writing the result fires meanTemperatureEdit_TextChanged.
        /// </summary>
        private void UpdateMeanTemperature()
        {
            double airTemperature;
            double.TryParse(airTemperatureEdit.Text, out airTemperature);
            double increment;
            double.TryParse(incrementEdit.Text, out increment);
            double meanTemperature = airTemperature + increment;
            meanTemperatureEdit.Text = meanTemperature.ToString(GDN.O(4300));
        }

        /// <summary>
        /// Enables Compute once all four inputs parse, and does not disable it again here. Apply is
        /// disabled on every call, so any change needs a new computation before Apply.
        /// </summary>
        private void CheckInputs(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(airTemperatureEdit.Text, out value) && double.TryParse(incrementEdit.Text, out value) && double.TryParse(amplitudeEdit.Text, out value) && double.TryParse(diffusivityEdit.Text, out value))
            {
                btnCompute.Enabled = true;
            }
            btnApply.Enabled = false;
        }

        /// <summary>
        /// Disables Apply and the refresh buttons, then paints each existing graph bitmap with the
        /// background colour and hands it back to its picture box, which makes a new Graphics on
        /// it.
        /// </summary>
        private void ResetGraphs()
        {
            btnApply.Enabled = false;
            btnRefreshTemperature.Enabled = false;
            btnRefreshDepth.Enabled = false;
            btnRefreshSeasonal.Enabled = false;
            DrawingHelper.ClearGraph(gTemperature, bmpTemperature, globals.Settings.GraphColors[3]);
            PrepareTemperatureImage(ref bmpTemperature, 1, this);
            DrawingHelper.ClearGraph(gResistivityFactor, bmpResistivityFactor, globals.Settings.GraphColors[3]);
            PrepareResistivityFactorImage(ref bmpResistivityFactor, 1, this);
            DrawingHelper.ClearGraph(gSeasonal, bmpSeasonalFactor, globals.Settings.GraphColors[3]);
            PrepareSeasonalImage(ref bmpSeasonalFactor, 1, this);
            DrawingHelper.ClearGraph(gDepth, bmpDepth, globals.Settings.GraphColors[3]);
            PrepareDepthImage(ref bmpDepth, 1, this);
        }

        /// <summary>
        /// Lets other windows take the snapshot again, when none exists, and refresh both grids.
        /// </summary>
        public void RefreshTSMultilayer()
        {
            UpdateMultilayerTable();
        }

        /// <summary>
        /// Turns off column filters in both grids and sets the depth column's caption and format to
        /// the project's unit system.
        /// </summary>
        private void UpdateReport()
        {
            ProjectUnits uLocal;
            uLocal = (ProjectUnits)System.Enum.Parse(typeof(ProjectUnits), globals.Settings.FN);
            GridColumn col1;
            foreach (GridColumn col in gridViewIn.Columns)
            {
                col.OptionsFilter.AllowFilter = false;
            }
            foreach (GridColumn col in gridViewOut.Columns)
            {
                col.OptionsFilter.AllowFilter = false;
            }
            col1 = gridViewIn.Columns.ColumnByFieldName(GDN.O(150851));
            // Swaps one unit text for the other in the caption, so running it twice with the same
            // unit leaves the caption as it is.
            col1.Caption = uLocal == ProjectUnits.Metric ? col1.Caption.Replace(GDN.O(9030), GDN.O(9023)) : col1.Caption.Replace(GDN.O(9023), GDN.O(9030));
            ColumnFormatter.FormatLengthColumn(col1, uLocal == ProjectUnits.Metric ? LengthUnit.Meter : LengthUnit.Foot, 0, 1);
            col1 = gridViewOut.Columns.ColumnByFieldName(GDN.O(150851));
            col1.Caption = uLocal == ProjectUnits.Metric ? col1.Caption.Replace(GDN.O(9030), GDN.O(9023)) : col1.Caption.Replace(GDN.O(9023), GDN.O(9030));
            ColumnFormatter.FormatLengthColumn(col1, uLocal == ProjectUnits.Metric ? LengthUnit.Meter : LengthUnit.Foot, 0, 1);
        }

        /// <summary>
        /// Uses the coldest date found for the chosen depth as the tc date and recomputes
        /// everything. The day is set before the month, and the month change keeps it when the
        /// refilled list contains it.
        /// </summary>
        private void btnApplyMinimum_Click(object sender, EventArgs e)
        {
            tcDayEdit.Text = minimumDayEdit.Text;
            tcMonthEdit.Text = minimumMonthEdit.Text;
            PerformComputation();
        }

        /// <summary>
        /// This function computes the main values for Seasonal Thermal Swings
        /// </summary>
        private int getMinMaxFromDF(double[,] persisDF, int t, double[] z, ref double mx, ref double mn)
        {
            // Fills row t with 365 daily temperatures at depth z[t] and widens mx and mn. It
            // returns the 0-based day index of the row's minimum, but only when that minimum is
            // below the mn passed in; otherwise it returns 0. A parse failure is reported and
            // returns 0.
            try
            {
                var meanTemperature = double.Parse(meanTemperatureEdit.Text);
                var amplitude = double.Parse(amplitudeEdit.Text);
                var diffusivity = double.Parse(diffusivityEdit.Text);
                double rhoDyn;
                var phase1 = MathHelper.DayFromMonth(int.Parse(tsDayEdit.Text), int.Parse(tsMonthEdit.Text));
                int i = 0;
                for (int k = 0; k < daysInYear; k++)
                {
                    rhoDyn = z[t] * Math.Sqrt(Math.PI / (diffusivity * daysInYear));
                    // k + 1 is the day of the year, matched against ts as a day of the year.
                    persisDF[t, k] = meanTemperature + amplitude * Math.Exp(-rhoDyn) * Math.Sin(2 * Math.PI * (k + 1 - phase1) / daysInYear - rhoDyn);
                    mx = Math.Max(mx, persisDF[t, k]);
                    if (persisDF[t, k] < mn)
                    {
                        mn = persisDF[t, k]; i = k;
                    }
                }
                return i;
            }
            catch (Exception ex)
            {
                ErrorManager.Error(GDN.O(151443), ex, null);
                return 0;
            }
        }

        /// <summary>
        /// Works out the day index of the coldest temperature at the typed depth and shows it as a
        /// day and month for btnApplyMinimum. Text that is not a number leaves the editors
        /// unchanged.
        /// </summary>
        private void minimumDepthEdit_TextChanged(object sender, EventArgs e)
        {
            double[,] persisDF;
            double mx = -10000000000;
            // Starts very high, so the single row always sets the returned index.
            double mn = 10000000000;
            double amA = 0;
            if (!double.TryParse(minimumDepthEdit.Text, out amA))
            {
                return;
            }
            double[] tmPeak = new double[] { amA };
            int i = 1, k = 1;
            persisDF = new double[tmPeak.GetLength(0), (int)daysInYear];
            MathHelper.SeasonFromDay(getMinMaxFromDF(persisDF, 0, tmPeak, ref mx, ref mn), ref i, ref k);
            minimumMonthEdit.Text = k.ToString();
            minimumMonthEdit.Refresh();
            minimumDayEdit.Text = i.ToString();
            minimumDayEdit.Refresh();
            // The minimum date can be applied once it has been computed at least once.
            btnApplyMinimum.Enabled = true;
        }

        /// <summary>
        /// Releases the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: the month combos' TextChanged handlers, the
        /// validators and value-changed handlers of the numeric edits, the buttons, and Load to
        /// Seasonal_Load. It also binds the air temperature, increment, amplitude, diffusivity and
        /// soil edits to the seasonal parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TT));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gridView1 = new GridView();
            this.xtraScrollableControl1 = new XtraScrollableControl();
            this.panelControl1 = new PanelControl();
            this.lblFrostDepth = new LabelControl();
            this.frostDepthEdit = new TextEdit();
            this.prmAnalysisBindingSource = new BindingSource(this.components);
            this.btnApplyMinimum = new SimpleButton();
            this.lblMinimumSection = new LabelControl();
            this.minimumMonthEdit = new ComboBoxEdit();
            this.minimumDayEdit = new ComboBoxEdit();
            this.lblSeparatorMinimum = new LabelControl();
            this.lblMinimumDate = new LabelControl();
            this.lblMinimumDepth = new LabelControl();
            this.minimumDepthEdit = new TextEdit();
            this.endDayEdit = new ComboBoxEdit();
            this.endMonthEdit = new ComboBoxEdit();
            this.tcDayEdit = new ComboBoxEdit();
            this.tmDayEdit = new ComboBoxEdit();
            this.tcMonthEdit = new ComboBoxEdit();
            this.tmMonthEdit = new ComboBoxEdit();
            this.tsMonthEdit = new ComboBoxEdit();
            this.tsDayEdit = new ComboBoxEdit();
            this.lblSeparatorEnd = new LabelControl();
            this.lblSeparatorTc = new LabelControl();
            this.lblSeparatorTm = new LabelControl();
            this.lblSeparatorTs = new LabelControl();
            this.tabControlLayers = new XtraTabControl();
            this.tabPageLayers = new XtraTabPage();
            this.gridControlIn = new GridControl();
            this.gridViewIn = new GridView();
            this.gridView2 = new GridView();
            this.tabPageLayersInit = new XtraTabPage();
            this.gridControlOut = new GridControl();
            this.gridViewOut = new GridView();
            this.gridView3 = new GridView();
            this.btnInfoLayers = new SimpleButton();
            this.btnInfoDepth = new SimpleButton();
            this.btnInfoTemperature = new SimpleButton();
            this.btnPrintLayers = new SimpleButton();
            this.btnCopyLayers = new SimpleButton();
            this.lblLayersGraphTitle = new LabelControl();
            this.lblLayersTitle = new LabelControl();
            this.chkLayers = new CheckEdit();
            this.btnRefreshLayers = new SimpleButton();
            this.panelLayers = new Panel();
            this.picLayers = new PictureBox();
            this.btnCopySeasonalFactor = new SimpleButton();
            this.lookUpEditSoils = new LookUpEdit();
            this.libSoilsBindingSource = new BindingSource(this.components);
            this.airTemperatureEdit = new TextEdit();
            this.lblSoilSection = new LabelControl();
            this.lblTemperatureSection = new LabelControl();
            this.lblDepthCaption = new LabelControl();
            this.lblTemperatureCaption = new LabelControl();
            this.btnRefreshDepth = new SimpleButton();
            this.btnRefreshTemperature = new SimpleButton();
            this.lblDepthMaxDepth = new LabelControl();
            this.lblTemperatureEndDate = new LabelControl();
            this.depthMaxDepthEdit = new TextEdit();
            this.lblDepthTitle = new LabelControl();
            this.lblTemperatureTitle = new LabelControl();
            this.panelDepth = new Panel();
            this.picDepth = new PictureBox();
            this.panelTemperature = new Panel();
            this.picTemperature = new PictureBox();
            this.btnCopyDepth = new SimpleButton();
            this.btnCopyTemperature = new SimpleButton();
            this.lblDiffusivity = new LabelControl();
            this.lblSoil = new LabelControl();
            this.diffusivityEdit = new TextEdit();
            this.lblTc = new LabelControl();
            this.lblDates = new LabelControl();
            this.lblSeasonalCaption = new LabelControl();
            this.btnRefreshSeasonal = new SimpleButton();
            this.lblSeasonalMaxDepth = new LabelControl();
            this.seasonalMaxDepthEdit = new TextEdit();
            this.lblTm = new LabelControl();
            this.lblAirTemperature = new LabelControl();
            this.lblSeasonalFactorTitle = new LabelControl();
            this.lblResistivityFactorTitle = new LabelControl();
            this.lblTs = new LabelControl();
            this.panelSeasonalFactor = new Panel();
            this.picSeasonalFactor = new PictureBox();
            this.panelResistivityFactor = new Panel();
            this.picResistivityFactor = new PictureBox();
            this.btnCopyResistivityFactor = new SimpleButton();
            this.btnApply = new SimpleButton();
            this.lblIncrement = new LabelControl();
            this.lblAmplitude = new LabelControl();
            this.lblMeanTemperature = new LabelControl();
            this.meanTemperatureEdit = new TextEdit();
            this.btnCompute = new SimpleButton();
            this.incrementEdit = new TextEdit();
            this.amplitudeEdit = new TextEdit();
            this.soilLayerItemInitBindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frostDepthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prmAnalysisBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumMonthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumDayEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumDepthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDayEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMonthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDayEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmDayEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMonthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmMonthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsMonthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsDayEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlLayers)).BeginInit();
            this.tabControlLayers.SuspendLayout();
            this.tabPageLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tabPageLayersInit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLayers.Properties)).BeginInit();
            this.panelLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSoils.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libSoilsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.airTemperatureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depthMaxDepthEdit.Properties)).BeginInit();
            this.panelDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDepth)).BeginInit();
            this.panelTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diffusivityEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonalMaxDepthEdit.Properties)).BeginInit();
            this.panelSeasonalFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeasonalFactor)).BeginInit();
            this.panelResistivityFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picResistivityFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meanTemperatureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.incrementEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soilLayerItemInitBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = GDN.O(134275);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(544, 495);
            this.xtraScrollableControl1.Controls.Add(this.panelControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = GDN.O(151482);
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1525, 594);
            this.xtraScrollableControl1.TabIndex = 477;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblFrostDepth);
            this.panelControl1.Controls.Add(this.frostDepthEdit);
            this.panelControl1.Controls.Add(this.btnApplyMinimum);
            this.panelControl1.Controls.Add(this.lblMinimumSection);
            this.panelControl1.Controls.Add(this.minimumMonthEdit);
            this.panelControl1.Controls.Add(this.minimumDayEdit);
            this.panelControl1.Controls.Add(this.lblSeparatorMinimum);
            this.panelControl1.Controls.Add(this.lblMinimumDate);
            this.panelControl1.Controls.Add(this.lblMinimumDepth);
            this.panelControl1.Controls.Add(this.minimumDepthEdit);
            this.panelControl1.Controls.Add(this.endDayEdit);
            this.panelControl1.Controls.Add(this.endMonthEdit);
            this.panelControl1.Controls.Add(this.tcDayEdit);
            this.panelControl1.Controls.Add(this.tmDayEdit);
            this.panelControl1.Controls.Add(this.tcMonthEdit);
            this.panelControl1.Controls.Add(this.tmMonthEdit);
            this.panelControl1.Controls.Add(this.tsMonthEdit);
            this.panelControl1.Controls.Add(this.tsDayEdit);
            this.panelControl1.Controls.Add(this.lblSeparatorEnd);
            this.panelControl1.Controls.Add(this.lblSeparatorTc);
            this.panelControl1.Controls.Add(this.lblSeparatorTm);
            this.panelControl1.Controls.Add(this.lblSeparatorTs);
            this.panelControl1.Controls.Add(this.tabControlLayers);
            this.panelControl1.Controls.Add(this.btnInfoLayers);
            this.panelControl1.Controls.Add(this.btnInfoDepth);
            this.panelControl1.Controls.Add(this.btnInfoTemperature);
            this.panelControl1.Controls.Add(this.btnPrintLayers);
            this.panelControl1.Controls.Add(this.btnCopyLayers);
            this.panelControl1.Controls.Add(this.lblLayersGraphTitle);
            this.panelControl1.Controls.Add(this.lblLayersTitle);
            this.panelControl1.Controls.Add(this.chkLayers);
            this.panelControl1.Controls.Add(this.btnRefreshLayers);
            this.panelControl1.Controls.Add(this.panelLayers);
            this.panelControl1.Controls.Add(this.btnCopySeasonalFactor);
            this.panelControl1.Controls.Add(this.lookUpEditSoils);
            this.panelControl1.Controls.Add(this.airTemperatureEdit);
            this.panelControl1.Controls.Add(this.lblSoilSection);
            this.panelControl1.Controls.Add(this.lblTemperatureSection);
            this.panelControl1.Controls.Add(this.lblDepthCaption);
            this.panelControl1.Controls.Add(this.lblTemperatureCaption);
            this.panelControl1.Controls.Add(this.btnRefreshDepth);
            this.panelControl1.Controls.Add(this.btnRefreshTemperature);
            this.panelControl1.Controls.Add(this.lblDepthMaxDepth);
            this.panelControl1.Controls.Add(this.lblTemperatureEndDate);
            this.panelControl1.Controls.Add(this.depthMaxDepthEdit);
            this.panelControl1.Controls.Add(this.lblDepthTitle);
            this.panelControl1.Controls.Add(this.lblTemperatureTitle);
            this.panelControl1.Controls.Add(this.panelDepth);
            this.panelControl1.Controls.Add(this.panelTemperature);
            this.panelControl1.Controls.Add(this.btnCopyDepth);
            this.panelControl1.Controls.Add(this.btnCopyTemperature);
            this.panelControl1.Controls.Add(this.lblDiffusivity);
            this.panelControl1.Controls.Add(this.lblSoil);
            this.panelControl1.Controls.Add(this.diffusivityEdit);
            this.panelControl1.Controls.Add(this.lblTc);
            this.panelControl1.Controls.Add(this.lblDates);
            this.panelControl1.Controls.Add(this.lblSeasonalCaption);
            this.panelControl1.Controls.Add(this.btnRefreshSeasonal);
            this.panelControl1.Controls.Add(this.lblSeasonalMaxDepth);
            this.panelControl1.Controls.Add(this.seasonalMaxDepthEdit);
            this.panelControl1.Controls.Add(this.lblTm);
            this.panelControl1.Controls.Add(this.lblAirTemperature);
            this.panelControl1.Controls.Add(this.lblSeasonalFactorTitle);
            this.panelControl1.Controls.Add(this.lblResistivityFactorTitle);
            this.panelControl1.Controls.Add(this.lblTs);
            this.panelControl1.Controls.Add(this.panelSeasonalFactor);
            this.panelControl1.Controls.Add(this.panelResistivityFactor);
            this.panelControl1.Controls.Add(this.btnCopyResistivityFactor);
            this.panelControl1.Controls.Add(this.btnApply);
            this.panelControl1.Controls.Add(this.lblIncrement);
            this.panelControl1.Controls.Add(this.lblAmplitude);
            this.panelControl1.Controls.Add(this.lblMeanTemperature);
            this.panelControl1.Controls.Add(this.meanTemperatureEdit);
            this.panelControl1.Controls.Add(this.btnCompute);
            this.panelControl1.Controls.Add(this.incrementEdit);
            this.panelControl1.Controls.Add(this.amplitudeEdit);
            this.panelControl1.Location = new System.Drawing.Point(3, 3);
            this.panelControl1.MinimumSize = new System.Drawing.Size(544, 521);
            this.panelControl1.Name = GDN.O(136801);
            this.panelControl1.Size = new System.Drawing.Size(1453, 567);
            this.panelControl1.TabIndex = 477;
            // 
            // lblFrostDepth
            // 
            this.lblFrostDepth.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrostDepth.Appearance.Options.UseFont = true;
            this.lblFrostDepth.Location = new System.Drawing.Point(8, 310);
            this.lblFrostDepth.Name = GDN.O(151521);
            this.lblFrostDepth.Size = new System.Drawing.Size(27, 14);
            this.lblFrostDepth.TabIndex = 640;
            this.lblFrostDepth.Text = GDN.O(151554);
            this.lblFrostDepth.ToolTip = GDN.O(151567);
            // 
            // frostDepthEdit
            // 
            this.frostDepthEdit.EditValue = "";
            this.frostDepthEdit.Location = new System.Drawing.Point(117, 307);
            this.frostDepthEdit.Name = GDN.O(151608);
            this.frostDepthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.frostDepthEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frostDepthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.frostDepthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.frostDepthEdit.Properties.Appearance.Options.UseFont = true;
            this.frostDepthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.frostDepthEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.frostDepthEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.frostDepthEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
            this.frostDepthEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.frostDepthEdit.Size = new System.Drawing.Size(77, 20);
            this.frostDepthEdit.TabIndex = 12;
            this.frostDepthEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.frostDepthEdit_InvalidValue);
            this.frostDepthEdit.TextChanged += new System.EventHandler(this.frostDepthEdit_TextChanged);
            this.frostDepthEdit.Validating += new System.ComponentModel.CancelEventHandler(this.frostDepthEdit_Validating);
            // 
            // prmAnalysisBindingSource
            // 
            this.prmAnalysisBindingSource.DataSource = typeof(XGSLabData.db.SeasonalAnalysisParam);
            // 
            // btnApplyMinimum
            // 
            this.btnApplyMinimum.Enabled = false;
            this.btnApplyMinimum.Location = new System.Drawing.Point(117, 510);
            this.btnApplyMinimum.Name = GDN.O(151641);
            this.btnApplyMinimum.Size = new System.Drawing.Size(77, 23);
            this.btnApplyMinimum.TabIndex = 18;
            this.btnApplyMinimum.Text = GDN.O(4748);
            this.btnApplyMinimum.Click += new System.EventHandler(this.btnApplyMinimum_Click);
            // 
            // lblMinimumSection
            // 
            this.lblMinimumSection.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblMinimumSection.Appearance.Options.UseBackColor = true;
            this.lblMinimumSection.Location = new System.Drawing.Point(7, 436);
            this.lblMinimumSection.Name = GDN.O(151666);
            this.lblMinimumSection.Size = new System.Drawing.Size(27, 13);
            this.lblMinimumSection.TabIndex = 637;
            this.lblMinimumSection.Text = GDN.O(151681);
            // 
            // minimumMonthEdit
            // 
            this.minimumMonthEdit.Location = new System.Drawing.Point(117, 484);
            this.minimumMonthEdit.Name = GDN.O(151690);
            this.minimumMonthEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.minimumMonthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.minimumMonthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.minimumMonthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.minimumMonthEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.minimumMonthEdit.Properties.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(28907),
            GDN.O(5958),
            GDN.O(48620),
            GDN.O(2176),
            GDN.O(6019),
            GDN.O(6046),
            GDN.O(48715),
            GDN.O(48743),
            GDN.O(2142),
            GDN.O(81383),
            GDN.O(81388)});
            this.minimumMonthEdit.Properties.ReadOnly = true;
            this.minimumMonthEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.minimumMonthEdit.Size = new System.Drawing.Size(36, 20);
            this.minimumMonthEdit.TabIndex = 16;
            // 
            // minimumDayEdit
            // 
            this.minimumDayEdit.Location = new System.Drawing.Point(158, 484);
            this.minimumDayEdit.Name = GDN.O(151711);
            this.minimumDayEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.minimumDayEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.minimumDayEdit.Properties.Appearance.Options.UseBackColor = true;
            this.minimumDayEdit.Properties.Appearance.Options.UseForeColor = true;
            this.minimumDayEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.minimumDayEdit.Properties.ReadOnly = true;
            this.minimumDayEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.minimumDayEdit.Size = new System.Drawing.Size(36, 20);
            this.minimumDayEdit.TabIndex = 17;
            // 
            // lblSeparatorMinimum
            // 
            this.lblSeparatorMinimum.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparatorMinimum.Appearance.Options.UseFont = true;
            this.lblSeparatorMinimum.Location = new System.Drawing.Point(154, 487);
            this.lblSeparatorMinimum.Name = GDN.O(107154);
            this.lblSeparatorMinimum.Size = new System.Drawing.Size(4, 14);
            this.lblSeparatorMinimum.TabIndex = 636;
            this.lblSeparatorMinimum.Text = GDN.O(151728);
            // 
            // lblMinimumDate
            // 
            this.lblMinimumDate.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinimumDate.Appearance.Options.UseFont = true;
            this.lblMinimumDate.Location = new System.Drawing.Point(7, 487);
            this.lblMinimumDate.Name = GDN.O(151731);
            this.lblMinimumDate.Size = new System.Drawing.Size(39, 14);
            this.lblMinimumDate.TabIndex = 635;
            this.lblMinimumDate.Text = GDN.O(151742);
            this.lblMinimumDate.ToolTip = GDN.O(151759);
            // 
            // lblMinimumDepth
            // 
            this.lblMinimumDepth.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinimumDepth.Appearance.Options.UseFont = true;
            this.lblMinimumDepth.Location = new System.Drawing.Point(7, 461);
            this.lblMinimumDepth.Name = GDN.O(151828);
            this.lblMinimumDepth.Size = new System.Drawing.Size(45, 14);
            this.lblMinimumDepth.TabIndex = 634;
            this.lblMinimumDepth.Text = GDN.O(151851);
            this.lblMinimumDepth.ToolTip = GDN.O(151870);
            // 
            // minimumDepthEdit
            // 
            this.minimumDepthEdit.Location = new System.Drawing.Point(117, 458);
            this.minimumDepthEdit.Name = GDN.O(151933);
            this.minimumDepthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.minimumDepthEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumDepthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.minimumDepthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.minimumDepthEdit.Properties.Appearance.Options.UseFont = true;
            this.minimumDepthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.minimumDepthEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minimumDepthEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.minimumDepthEdit.Properties.DisplayFormat.FormatString = GDN.O(4300);
            this.minimumDepthEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.minimumDepthEdit.Size = new System.Drawing.Size(77, 20);
            this.minimumDepthEdit.TabIndex = 631;
            this.minimumDepthEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.minimumDepthEdit_InvalidValue);
            this.minimumDepthEdit.TextChanged += new System.EventHandler(this.minimumDepthEdit_TextChanged);
            this.minimumDepthEdit.Validating += new System.ComponentModel.CancelEventHandler(this.minimumDepthEdit_Validating);
            // 
            // endDayEdit
            // 
            this.endDayEdit.EditValue = GDN.O(151950);
            this.endDayEdit.Location = new System.Drawing.Point(503, 32);
            this.endDayEdit.Name = GDN.O(151955);
            this.endDayEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.endDayEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.endDayEdit.Properties.Appearance.Options.UseBackColor = true;
            this.endDayEdit.Properties.Appearance.Options.UseForeColor = true;
            this.endDayEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.endDayEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.endDayEdit.Size = new System.Drawing.Size(36, 20);
            this.endDayEdit.TabIndex = 622;
            // 
            // endMonthEdit
            // 
            this.endMonthEdit.EditValue = GDN.O(81388);
            this.endMonthEdit.Location = new System.Drawing.Point(461, 32);
            this.endMonthEdit.Name = GDN.O(151984);
            this.endMonthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.endMonthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.endMonthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.endMonthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.endMonthEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.endMonthEdit.Properties.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(28907),
            GDN.O(5958),
            GDN.O(48620),
            GDN.O(2176),
            GDN.O(6019),
            GDN.O(6046),
            GDN.O(48715),
            GDN.O(48743),
            GDN.O(2142),
            GDN.O(81383),
            GDN.O(81388)});
            this.endMonthEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.endMonthEdit.Size = new System.Drawing.Size(36, 20);
            this.endMonthEdit.TabIndex = 621;
            this.endMonthEdit.TextChanged += new System.EventHandler(this.endMonthEdit_TextChanged);
            // 
            // tcDayEdit
            // 
            this.tcDayEdit.Location = new System.Drawing.Point(158, 220);
            this.tcDayEdit.Name = GDN.O(152017);
            this.tcDayEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tcDayEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tcDayEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tcDayEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tcDayEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tcDayEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tcDayEdit.Size = new System.Drawing.Size(36, 20);
            this.tcDayEdit.TabIndex = 9;
            // 
            // tmDayEdit
            // 
            this.tmDayEdit.Location = new System.Drawing.Point(158, 194);
            this.tmDayEdit.Name = GDN.O(152034);
            this.tmDayEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tmDayEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tmDayEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tmDayEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tmDayEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tmDayEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tmDayEdit.Size = new System.Drawing.Size(36, 20);
            this.tmDayEdit.TabIndex = 7;
            // 
            // tcMonthEdit
            // 
            this.tcMonthEdit.Location = new System.Drawing.Point(117, 220);
            this.tcMonthEdit.Name = GDN.O(152051);
            this.tcMonthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tcMonthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tcMonthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tcMonthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tcMonthEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tcMonthEdit.Properties.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(28907),
            GDN.O(5958),
            GDN.O(48620),
            GDN.O(2176),
            GDN.O(6019),
            GDN.O(6046),
            GDN.O(48715),
            GDN.O(48743),
            GDN.O(2142),
            GDN.O(81383),
            GDN.O(81388)});
            this.tcMonthEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tcMonthEdit.Size = new System.Drawing.Size(36, 20);
            this.tcMonthEdit.TabIndex = 8;
            this.tcMonthEdit.TextChanged += new System.EventHandler(this.tcMonthEdit_TextChanged);
            // 
            // tmMonthEdit
            // 
            this.tmMonthEdit.Location = new System.Drawing.Point(117, 194);
            this.tmMonthEdit.Name = GDN.O(152072);
            this.tmMonthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tmMonthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tmMonthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tmMonthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tmMonthEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tmMonthEdit.Properties.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(28907),
            GDN.O(5958),
            GDN.O(48620),
            GDN.O(2176),
            GDN.O(6019),
            GDN.O(6046),
            GDN.O(48715),
            GDN.O(48743),
            GDN.O(2142),
            GDN.O(81383),
            GDN.O(81388)});
            this.tmMonthEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tmMonthEdit.Size = new System.Drawing.Size(36, 20);
            this.tmMonthEdit.TabIndex = 6;
            this.tmMonthEdit.TextChanged += new System.EventHandler(this.tmMonthEdit_TextChanged);
            // 
            // tsMonthEdit
            // 
            this.tsMonthEdit.Location = new System.Drawing.Point(117, 133);
            this.tsMonthEdit.Name = GDN.O(152093);
            this.tsMonthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tsMonthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsMonthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tsMonthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tsMonthEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tsMonthEdit.Properties.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(28907),
            GDN.O(5958),
            GDN.O(48620),
            GDN.O(2176),
            GDN.O(6019),
            GDN.O(6046),
            GDN.O(48715),
            GDN.O(48743),
            GDN.O(2142),
            GDN.O(81383),
            GDN.O(81388)});
            this.tsMonthEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tsMonthEdit.Size = new System.Drawing.Size(36, 20);
            this.tsMonthEdit.TabIndex = 4;
            this.tsMonthEdit.TextChanged += new System.EventHandler(this.tsMonthEdit_TextChanged);
            // 
            // tsDayEdit
            // 
            this.tsDayEdit.Location = new System.Drawing.Point(158, 133);
            this.tsDayEdit.Name = GDN.O(152114);
            this.tsDayEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tsDayEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsDayEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tsDayEdit.Properties.Appearance.Options.UseForeColor = true;
            this.tsDayEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tsDayEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tsDayEdit.Size = new System.Drawing.Size(36, 20);
            this.tsDayEdit.TabIndex = 5;
            // 
            // lblSeparatorEnd
            // 
            this.lblSeparatorEnd.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparatorEnd.Appearance.Options.UseFont = true;
            this.lblSeparatorEnd.Location = new System.Drawing.Point(498, 35);
            this.lblSeparatorEnd.Name = GDN.O(26495);
            this.lblSeparatorEnd.Size = new System.Drawing.Size(4, 14);
            this.lblSeparatorEnd.TabIndex = 614;
            this.lblSeparatorEnd.Text = GDN.O(151728);
            // 
            // lblSeparatorTc
            // 
            this.lblSeparatorTc.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparatorTc.Appearance.Options.UseFont = true;
            this.lblSeparatorTc.Location = new System.Drawing.Point(154, 223);
            this.lblSeparatorTc.Name = GDN.O(152131);
            this.lblSeparatorTc.Size = new System.Drawing.Size(4, 14);
            this.lblSeparatorTc.TabIndex = 612;
            this.lblSeparatorTc.Text = GDN.O(151728);
            // 
            // lblSeparatorTm
            // 
            this.lblSeparatorTm.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparatorTm.Appearance.Options.UseFont = true;
            this.lblSeparatorTm.Location = new System.Drawing.Point(154, 197);
            this.lblSeparatorTm.Name = GDN.O(1884);
            this.lblSeparatorTm.Size = new System.Drawing.Size(4, 14);
            this.lblSeparatorTm.TabIndex = 611;
            this.lblSeparatorTm.Text = GDN.O(151728);
            // 
            // lblSeparatorTs
            // 
            this.lblSeparatorTs.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparatorTs.Appearance.Options.UseFont = true;
            this.lblSeparatorTs.Location = new System.Drawing.Point(154, 136);
            this.lblSeparatorTs.Name = GDN.O(68693);
            this.lblSeparatorTs.Size = new System.Drawing.Size(4, 14);
            this.lblSeparatorTs.TabIndex = 610;
            this.lblSeparatorTs.Text = GDN.O(151728);
            // 
            // tabControlLayers
            // 
            this.tabControlLayers.Location = new System.Drawing.Point(1034, 56);
            this.tabControlLayers.Name = GDN.O(152158);
            this.tabControlLayers.SelectedTabPage = this.tabPageLayers;
            this.tabControlLayers.Size = new System.Drawing.Size(380, 213);
            this.tabControlLayers.TabIndex = 606;
            this.tabControlLayers.TabPages.AddRange(new XtraTabPage[] {
            this.tabPageLayers,
            this.tabPageLayersInit});
            // 
            // tabPageLayers
            // 
            this.tabPageLayers.Controls.Add(this.gridControlIn);
            this.tabPageLayers.Name = GDN.O(152187);
            this.tabPageLayers.Size = new System.Drawing.Size(374, 185);
            this.tabPageLayers.Text = GDN.O(152204);
            // 
            // gridControlIn
            // 
            this.gridControlIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlIn.Location = new System.Drawing.Point(3, 4);
            this.gridControlIn.MainView = this.gridViewIn;
            this.gridControlIn.Name = GDN.O(152243);
            this.gridControlIn.Size = new System.Drawing.Size(370, 178);
            this.gridControlIn.TabIndex = 596;
            this.gridControlIn.ViewCollection.AddRange(new BaseView[] {
            this.gridViewIn,
            this.gridView2});
            // 
            // gridViewIn
            // 
            this.gridViewIn.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridViewIn.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewIn.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewIn.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridViewIn.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridViewIn.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewIn.GridControl = this.gridControlIn;
            this.gridViewIn.Name = GDN.O(152282);
            this.gridViewIn.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewIn.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControlIn;
            this.gridView2.Name = GDN.O(152319);
            // 
            // tabPageLayersInit
            // 
            this.tabPageLayersInit.Controls.Add(this.gridControlOut);
            this.tabPageLayersInit.Name = GDN.O(152338);
            this.tabPageLayersInit.Size = new System.Drawing.Size(374, 185);
            this.tabPageLayersInit.Text = GDN.O(152357);
            // 
            // gridControlOut
            // 
            this.gridControlOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlOut.Location = new System.Drawing.Point(3, 4);
            this.gridControlOut.MainView = this.gridViewOut;
            this.gridControlOut.Name = GDN.O(152394);
            this.gridControlOut.Size = new System.Drawing.Size(370, 178);
            this.gridControlOut.TabIndex = 597;
            this.gridControlOut.ViewCollection.AddRange(new BaseView[] {
            this.gridViewOut,
            this.gridView3});
            // 
            // gridViewOut
            // 
            this.gridViewOut.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridViewOut.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewOut.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewOut.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridViewOut.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridViewOut.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewOut.GridControl = this.gridControlOut;
            this.gridViewOut.Name = GDN.O(152425);
            this.gridViewOut.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewOut.OptionsView.ShowGroupPanel = false;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridControlOut;
            this.gridView3.Name = GDN.O(152456);
            // 
            // btnInfoLayers
            // 
            this.btnInfoLayers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(152475))));
            this.btnInfoLayers.Location = new System.Drawing.Point(1062, 307);
            this.btnInfoLayers.Name = GDN.O(152540);
            this.btnInfoLayers.Size = new System.Drawing.Size(24, 24);
            this.btnInfoLayers.TabIndex = 605;
            this.btnInfoLayers.Click += new System.EventHandler(this.btnInfoLayers_Click);
            // 
            // btnInfoDepth
            // 
            this.btnInfoDepth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(152567))));
            this.btnInfoDepth.Location = new System.Drawing.Point(245, 307);
            this.btnInfoDepth.Name = GDN.O(152634);
            this.btnInfoDepth.Size = new System.Drawing.Size(24, 24);
            this.btnInfoDepth.TabIndex = 604;
            this.btnInfoDepth.Click += new System.EventHandler(this.btnInfoDepth_Click);
            // 
            // btnInfoTemperature
            // 
            this.btnInfoTemperature.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(152663))));
            this.btnInfoTemperature.Location = new System.Drawing.Point(245, 31);
            this.btnInfoTemperature.Name = GDN.O(152736);
            this.btnInfoTemperature.Size = new System.Drawing.Size(24, 24);
            this.btnInfoTemperature.TabIndex = 603;
            this.btnInfoTemperature.Click += new System.EventHandler(this.btnInfoTemperature_Click);
            // 
            // btnPrintLayers
            // 
            this.btnPrintLayers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(152771))));
            this.btnPrintLayers.Location = new System.Drawing.Point(1036, 27);
            this.btnPrintLayers.Name = GDN.O(152844);
            this.btnPrintLayers.Size = new System.Drawing.Size(24, 24);
            this.btnPrintLayers.TabIndex = 601;
            this.btnPrintLayers.Click += new System.EventHandler(this.btnPrintLayers_Click);
            // 
            // btnCopyLayers
            // 
            this.btnCopyLayers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(152879))));
            this.btnCopyLayers.Location = new System.Drawing.Point(1034, 307);
            this.btnCopyLayers.Name = GDN.O(152950);
            this.btnCopyLayers.Size = new System.Drawing.Size(24, 24);
            this.btnCopyLayers.TabIndex = 600;
            this.btnCopyLayers.Click += new System.EventHandler(this.btnCopyLayers_Click);
            // 
            // lblLayersGraphTitle
            // 
            this.lblLayersGraphTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLayersGraphTitle.Appearance.Options.UseBackColor = true;
            this.lblLayersGraphTitle.Appearance.Options.UseTextOptions = true;
            this.lblLayersGraphTitle.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblLayersGraphTitle.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblLayersGraphTitle.Location = new System.Drawing.Point(1034, 288);
            this.lblLayersGraphTitle.Name = GDN.O(152983);
            this.lblLayersGraphTitle.Size = new System.Drawing.Size(253, 13);
            this.lblLayersGraphTitle.TabIndex = 599;
            this.lblLayersGraphTitle.Text = GDN.O(153022);
            // 
            // lblLayersTitle
            // 
            this.lblLayersTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLayersTitle.Appearance.Options.UseBackColor = true;
            this.lblLayersTitle.Location = new System.Drawing.Point(1036, 8);
            this.lblLayersTitle.Name = GDN.O(153087);
            this.lblLayersTitle.Size = new System.Drawing.Size(246, 13);
            this.lblLayersTitle.TabIndex = 598;
            this.lblLayersTitle.Text = GDN.O(153124);
            // 
            // chkLayers
            // 
            this.chkLayers.Location = new System.Drawing.Point(1278, 311);
            this.chkLayers.Name = GDN.O(153209);
            this.chkLayers.Properties.Caption = GDN.O(137978);
            this.chkLayers.Properties.GlyphAlignment = HorzAlignment.Far;
            this.chkLayers.Size = new System.Drawing.Size(65, 19);
            this.chkLayers.TabIndex = 597;
            // 
            // btnRefreshLayers
            // 
            this.btnRefreshLayers.Location = new System.Drawing.Point(1359, 307);
            this.btnRefreshLayers.Name = GDN.O(153238);
            this.btnRefreshLayers.Size = new System.Drawing.Size(55, 23);
            this.btnRefreshLayers.TabIndex = 596;
            this.btnRefreshLayers.Text = GDN.O(83222);
            this.btnRefreshLayers.Click += new System.EventHandler(this.btnRefreshLayers_Click);
            // 
            // panelLayers
            // 
            this.panelLayers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLayers.Controls.Add(this.picLayers);
            this.panelLayers.Location = new System.Drawing.Point(1034, 333);
            this.panelLayers.Name = GDN.O(153271);
            this.panelLayers.Size = new System.Drawing.Size(380, 208);
            this.panelLayers.TabIndex = 594;
            // 
            // picLayers
            // 
            this.picLayers.BackColor = System.Drawing.Color.White;
            this.picLayers.Cursor = System.Windows.Forms.Cursors.Default;
            this.picLayers.Location = new System.Drawing.Point(0, 0);
            this.picLayers.Margin = new System.Windows.Forms.Padding(0);
            this.picLayers.Name = GDN.O(153296);
            this.picLayers.Size = new System.Drawing.Size(348, 190);
            this.picLayers.TabIndex = 516;
            this.picLayers.TabStop = false;
            // 
            // btnCopySeasonalFactor
            // 
            this.btnCopySeasonalFactor.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(153333))));
            this.btnCopySeasonalFactor.Location = new System.Drawing.Point(626, 308);
            this.btnCopySeasonalFactor.Name = GDN.O(153402);
            this.btnCopySeasonalFactor.Size = new System.Drawing.Size(24, 24);
            this.btnCopySeasonalFactor.TabIndex = 30;
            this.btnCopySeasonalFactor.Click += new System.EventHandler(this.btnCopySeasonalFactor_Click);
            // 
            // lookUpEditSoils
            // 
            this.lookUpEditSoils.DataBindings.Add(new System.Windows.Forms.Binding(GDN.O(137473), this.prmAnalysisBindingSource, GDN.O(153433), true));
            this.lookUpEditSoils.Location = new System.Drawing.Point(117, 281);
            this.lookUpEditSoils.MaximumSize = new System.Drawing.Size(77, 20);
            this.lookUpEditSoils.MinimumSize = new System.Drawing.Size(77, 20);
            this.lookUpEditSoils.Name = GDN.O(153452);
            this.lookUpEditSoils.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lookUpEditSoils.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lookUpEditSoils.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpEditSoils.Properties.Appearance.Options.UseForeColor = true;
            this.lookUpEditSoils.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lookUpEditSoils.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)});
            this.lookUpEditSoils.Properties.DataSource = this.libSoilsBindingSource;
            this.lookUpEditSoils.Properties.DisplayMember = GDN.O(14406);
            this.lookUpEditSoils.Properties.NullText = "";
            this.lookUpEditSoils.Properties.ValueMember = GDN.O(10890);
            this.lookUpEditSoils.Size = new System.Drawing.Size(77, 20);
            this.lookUpEditSoils.TabIndex = 10;
            // 
            // libSoilsBindingSource
            // 
            this.libSoilsBindingSource.DataSource = typeof(XGSLabData.db.LibSoils);
            // 
            // airTemperatureEdit
            // 
            this.airTemperatureEdit.DataBindings.Add(new System.Windows.Forms.Binding(GDN.O(137473), this.prmAnalysisBindingSource, GDN.O(153475), true));
            this.airTemperatureEdit.Location = new System.Drawing.Point(117, 29);
            this.airTemperatureEdit.Name = GDN.O(153484);
            this.airTemperatureEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.airTemperatureEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.airTemperatureEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.airTemperatureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.airTemperatureEdit.Properties.Appearance.Options.UseFont = true;
            this.airTemperatureEdit.Properties.Appearance.Options.UseForeColor = true;
            this.airTemperatureEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.airTemperatureEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.airTemperatureEdit.Properties.DisplayFormat.FormatString = GDN.O(4300);
            this.airTemperatureEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.airTemperatureEdit.Size = new System.Drawing.Size(77, 20);
            this.airTemperatureEdit.TabIndex = 1;
            this.airTemperatureEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.airTemperatureEdit_InvalidValue);
            this.airTemperatureEdit.TextChanged += new System.EventHandler(this.airTemperatureEdit_TextChanged);
            this.airTemperatureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.airTemperatureEdit_Validating);
            // 
            // lblSoilSection
            // 
            this.lblSoilSection.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSoilSection.Appearance.Options.UseBackColor = true;
            this.lblSoilSection.Location = new System.Drawing.Point(7, 258);
            this.lblSoilSection.Name = GDN.O(153499);
            this.lblSoilSection.Size = new System.Drawing.Size(23, 13);
            this.lblSoilSection.TabIndex = 593;
            this.lblSoilSection.Text = GDN.O(153514);
            // 
            // lblTemperatureSection
            // 
            this.lblTemperatureSection.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTemperatureSection.Appearance.Options.UseBackColor = true;
            this.lblTemperatureSection.Location = new System.Drawing.Point(7, 8);
            this.lblTemperatureSection.Name = GDN.O(153523);
            this.lblTemperatureSection.Size = new System.Drawing.Size(72, 13);
            this.lblTemperatureSection.TabIndex = 592;
            this.lblTemperatureSection.Text = GDN.O(153552);
            // 
            // lblDepthCaption
            // 
            this.lblDepthCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDepthCaption.Appearance.Options.UseBackColor = true;
            this.lblDepthCaption.Appearance.Options.UseTextOptions = true;
            this.lblDepthCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblDepthCaption.AutoEllipsis = true;
            this.lblDepthCaption.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblDepthCaption.Location = new System.Drawing.Point(275, 311);
            this.lblDepthCaption.Name = GDN.O(153575);
            this.lblDepthCaption.Size = new System.Drawing.Size(94, 13);
            this.lblDepthCaption.TabIndex = 591;
            this.lblDepthCaption.Text = GDN.O(153612);
            // 
            // lblTemperatureCaption
            // 
            this.lblTemperatureCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTemperatureCaption.Appearance.Options.UseBackColor = true;
            this.lblTemperatureCaption.Appearance.Options.UseTextOptions = true;
            this.lblTemperatureCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblTemperatureCaption.AutoEllipsis = true;
            this.lblTemperatureCaption.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblTemperatureCaption.Location = new System.Drawing.Point(263, 35);
            this.lblTemperatureCaption.Name = GDN.O(153647);
            this.lblTemperatureCaption.Size = new System.Drawing.Size(100, 14);
            this.lblTemperatureCaption.TabIndex = 590;
            this.lblTemperatureCaption.Text = GDN.O(153680);
            // 
            // btnRefreshDepth
            // 
            this.btnRefreshDepth.Location = new System.Drawing.Point(542, 307);
            this.btnRefreshDepth.Name = GDN.O(153713);
            this.btnRefreshDepth.Size = new System.Drawing.Size(55, 23);
            this.btnRefreshDepth.TabIndex = 583;
            this.btnRefreshDepth.Text = GDN.O(83222);
            this.btnRefreshDepth.Click += new System.EventHandler(this.btnRefreshDepth_Click);
            // 
            // btnRefreshTemperature
            // 
            this.btnRefreshTemperature.Location = new System.Drawing.Point(542, 30);
            this.btnRefreshTemperature.Name = GDN.O(153748);
            this.btnRefreshTemperature.Size = new System.Drawing.Size(55, 23);
            this.btnRefreshTemperature.TabIndex = 580;
            this.btnRefreshTemperature.Text = GDN.O(83222);
            this.btnRefreshTemperature.Click += new System.EventHandler(this.btnRefreshTemperature_Click);
            // 
            // lblDepthMaxDepth
            // 
            this.lblDepthMaxDepth.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDepthMaxDepth.Appearance.Options.UseBackColor = true;
            this.lblDepthMaxDepth.Location = new System.Drawing.Point(375, 311);
            this.lblDepthMaxDepth.Name = GDN.O(153781);
            this.lblDepthMaxDepth.Size = new System.Drawing.Size(63, 13);
            this.lblDepthMaxDepth.TabIndex = 589;
            this.lblDepthMaxDepth.Text = GDN.O(137450);
            // 
            // lblTemperatureEndDate
            // 
            this.lblTemperatureEndDate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTemperatureEndDate.Appearance.Options.UseBackColor = true;
            this.lblTemperatureEndDate.Location = new System.Drawing.Point(375, 36);
            this.lblTemperatureEndDate.Name = GDN.O(153824);
            this.lblTemperatureEndDate.Size = new System.Drawing.Size(73, 13);
            this.lblTemperatureEndDate.TabIndex = 588;
            this.lblTemperatureEndDate.Text = GDN.O(153863);
            // 
            // depthMaxDepthEdit
            // 
            this.depthMaxDepthEdit.EditValue = GDN.O(2142);
            this.depthMaxDepthEdit.Location = new System.Drawing.Point(462, 309);
            this.depthMaxDepthEdit.Name = GDN.O(153890);
            this.depthMaxDepthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.depthMaxDepthEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.depthMaxDepthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.depthMaxDepthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.depthMaxDepthEdit.Properties.Appearance.Options.UseFont = true;
            this.depthMaxDepthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.depthMaxDepthEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.depthMaxDepthEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.depthMaxDepthEdit.Size = new System.Drawing.Size(77, 20);
            this.depthMaxDepthEdit.TabIndex = 582;
            this.depthMaxDepthEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.maxDepthEdit_InvalidValue);
            this.depthMaxDepthEdit.Validating += new System.ComponentModel.CancelEventHandler(this.maxDepthEdit_Validating);
            // 
            // lblDepthTitle
            // 
            this.lblDepthTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDepthTitle.Appearance.Options.UseBackColor = true;
            this.lblDepthTitle.Appearance.Options.UseTextOptions = true;
            this.lblDepthTitle.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblDepthTitle.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblDepthTitle.Location = new System.Drawing.Point(218, 288);
            this.lblDepthTitle.Name = GDN.O(153929);
            this.lblDepthTitle.Size = new System.Drawing.Size(253, 13);
            this.lblDepthTitle.TabIndex = 587;
            this.lblDepthTitle.Text = GDN.O(153956);
            // 
            // lblTemperatureTitle
            // 
            this.lblTemperatureTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTemperatureTitle.Appearance.Options.UseBackColor = true;
            this.lblTemperatureTitle.Location = new System.Drawing.Point(218, 8);
            this.lblTemperatureTitle.Name = GDN.O(153993);
            this.lblTemperatureTitle.Size = new System.Drawing.Size(188, 13);
            this.lblTemperatureTitle.TabIndex = 586;
            this.lblTemperatureTitle.Text = GDN.O(154030);
            // 
            // panelDepth
            // 
            this.panelDepth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDepth.Controls.Add(this.picDepth);
            this.panelDepth.Location = new System.Drawing.Point(217, 333);
            this.panelDepth.Name = GDN.O(154091);
            this.panelDepth.Size = new System.Drawing.Size(380, 208);
            this.panelDepth.TabIndex = 585;
            // 
            // picDepth
            // 
            this.picDepth.BackColor = System.Drawing.Color.White;
            this.picDepth.Cursor = System.Windows.Forms.Cursors.Default;
            this.picDepth.Location = new System.Drawing.Point(0, 0);
            this.picDepth.Margin = new System.Windows.Forms.Padding(0);
            this.picDepth.Name = GDN.O(154114);
            this.picDepth.Size = new System.Drawing.Size(348, 190);
            this.picDepth.TabIndex = 523;
            this.picDepth.TabStop = false;
            // 
            // panelTemperature
            // 
            this.panelTemperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTemperature.Controls.Add(this.picTemperature);
            this.panelTemperature.Location = new System.Drawing.Point(217, 56);
            this.panelTemperature.Name = GDN.O(154149);
            this.panelTemperature.Size = new System.Drawing.Size(380, 208);
            this.panelTemperature.TabIndex = 584;
            // 
            // picTemperature
            // 
            this.picTemperature.BackColor = System.Drawing.Color.White;
            this.picTemperature.Cursor = System.Windows.Forms.Cursors.Default;
            this.picTemperature.Location = new System.Drawing.Point(0, 0);
            this.picTemperature.Margin = new System.Windows.Forms.Padding(0);
            this.picTemperature.Name = GDN.O(154172);
            this.picTemperature.Size = new System.Drawing.Size(348, 190);
            this.picTemperature.TabIndex = 516;
            this.picTemperature.TabStop = false;
            // 
            // btnCopyDepth
            // 
            this.btnCopyDepth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(154205))));
            this.btnCopyDepth.Location = new System.Drawing.Point(217, 307);
            this.btnCopyDepth.Name = GDN.O(154274);
            this.btnCopyDepth.Size = new System.Drawing.Size(24, 24);
            this.btnCopyDepth.TabIndex = 581;
            this.btnCopyDepth.Click += new System.EventHandler(this.btnCopyDepth_Click);
            // 
            // btnCopyTemperature
            // 
            this.btnCopyTemperature.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(154305))));
            this.btnCopyTemperature.Location = new System.Drawing.Point(217, 31);
            this.btnCopyTemperature.Name = GDN.O(154368);
            this.btnCopyTemperature.Size = new System.Drawing.Size(24, 24);
            this.btnCopyTemperature.TabIndex = 578;
            this.btnCopyTemperature.Click += new System.EventHandler(this.btnCopyTemperature_Click);
            // 
            // lblDiffusivity
            // 
            this.lblDiffusivity.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiffusivity.Appearance.Options.UseFont = true;
            this.lblDiffusivity.Location = new System.Drawing.Point(7, 336);
            this.lblDiffusivity.Name = GDN.O(154393);
            this.lblDiffusivity.Size = new System.Drawing.Size(36, 14);
            this.lblDiffusivity.TabIndex = 568;
            this.lblDiffusivity.Text = GDN.O(154404);
            // 
            // lblSoil
            // 
            this.lblSoil.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoil.Appearance.Options.UseFont = true;
            this.lblSoil.Location = new System.Drawing.Point(7, 284);
            this.lblSoil.Name = GDN.O(14377);
            this.lblSoil.Size = new System.Drawing.Size(54, 14);
            this.lblSoil.TabIndex = 567;
            this.lblSoil.Text = GDN.O(14406);
            this.lblSoil.ToolTip = GDN.O(154421);
            // 
            // diffusivityEdit
            // 
            this.diffusivityEdit.DataBindings.Add(new System.Windows.Forms.Binding(GDN.O(137473), this.prmAnalysisBindingSource, GDN.O(154440), true));
            this.diffusivityEdit.EditValue = "";
            this.diffusivityEdit.Location = new System.Drawing.Point(117, 333);
            this.diffusivityEdit.Name = GDN.O(154447);
            this.diffusivityEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.diffusivityEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diffusivityEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diffusivityEdit.Properties.Appearance.Options.UseBackColor = true;
            this.diffusivityEdit.Properties.Appearance.Options.UseFont = true;
            this.diffusivityEdit.Properties.Appearance.Options.UseForeColor = true;
            this.diffusivityEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.diffusivityEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.diffusivityEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
            this.diffusivityEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.diffusivityEdit.Size = new System.Drawing.Size(77, 20);
            this.diffusivityEdit.TabIndex = 11;
            this.diffusivityEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.diffusivityEdit_InvalidValue);
            this.diffusivityEdit.TextChanged += new System.EventHandler(this.diffusivityEdit_TextChanged);
            this.diffusivityEdit.Leave += new System.EventHandler(this.diffusivityEdit_Leave);
            this.diffusivityEdit.Validating += new System.ComponentModel.CancelEventHandler(this.diffusivityEdit_Validating);
            // 
            // lblTc
            // 
            this.lblTc.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTc.Appearance.Options.UseFont = true;
            this.lblTc.Location = new System.Drawing.Point(7, 223);
            this.lblTc.Name = GDN.O(154458);
            this.lblTc.Size = new System.Drawing.Size(35, 14);
            this.lblTc.TabIndex = 557;
            this.lblTc.Text = GDN.O(154469);
            this.lblTc.ToolTip = GDN.O(154486);
            // 
            // lblDates
            // 
            this.lblDates.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDates.Appearance.Options.UseBackColor = true;
            this.lblDates.Location = new System.Drawing.Point(7, 171);
            this.lblDates.Name = GDN.O(154541);
            this.lblDates.Size = new System.Drawing.Size(87, 13);
            this.lblDates.TabIndex = 551;
            this.lblDates.Text = GDN.O(154562);
            // 
            // lblSeasonalCaption
            // 
            this.lblSeasonalCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSeasonalCaption.Appearance.Options.UseBackColor = true;
            this.lblSeasonalCaption.Appearance.Options.UseTextOptions = true;
            this.lblSeasonalCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblSeasonalCaption.AutoEllipsis = true;
            this.lblSeasonalCaption.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblSeasonalCaption.Location = new System.Drawing.Point(658, 311);
            this.lblSeasonalCaption.Name = GDN.O(154591);
            this.lblSeasonalCaption.Size = new System.Drawing.Size(117, 15);
            this.lblSeasonalCaption.TabIndex = 547;
            this.lblSeasonalCaption.Text = GDN.O(153612);
            // 
            // btnRefreshSeasonal
            // 
            this.btnRefreshSeasonal.Location = new System.Drawing.Point(951, 307);
            this.btnRefreshSeasonal.Name = GDN.O(154626);
            this.btnRefreshSeasonal.Size = new System.Drawing.Size(55, 23);
            this.btnRefreshSeasonal.TabIndex = 34;
            this.btnRefreshSeasonal.Text = GDN.O(83222);
            this.btnRefreshSeasonal.Click += new System.EventHandler(this.btnRefreshSeasonal_Click);
            // 
            // lblSeasonalMaxDepth
            // 
            this.lblSeasonalMaxDepth.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSeasonalMaxDepth.Appearance.Options.UseBackColor = true;
            this.lblSeasonalMaxDepth.Location = new System.Drawing.Point(785, 311);
            this.lblSeasonalMaxDepth.Name = GDN.O(154661);
            this.lblSeasonalMaxDepth.Size = new System.Drawing.Size(63, 13);
            this.lblSeasonalMaxDepth.TabIndex = 543;
            this.lblSeasonalMaxDepth.Text = GDN.O(137450);
            // 
            // seasonalMaxDepthEdit
            // 
            this.seasonalMaxDepthEdit.EditValue = GDN.O(2142);
            this.seasonalMaxDepthEdit.Location = new System.Drawing.Point(870, 309);
            this.seasonalMaxDepthEdit.Name = GDN.O(154702);
            this.seasonalMaxDepthEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.seasonalMaxDepthEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seasonalMaxDepthEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.seasonalMaxDepthEdit.Properties.Appearance.Options.UseBackColor = true;
            this.seasonalMaxDepthEdit.Properties.Appearance.Options.UseFont = true;
            this.seasonalMaxDepthEdit.Properties.Appearance.Options.UseForeColor = true;
            this.seasonalMaxDepthEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.seasonalMaxDepthEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.seasonalMaxDepthEdit.Size = new System.Drawing.Size(77, 20);
            this.seasonalMaxDepthEdit.TabIndex = 32;
            this.seasonalMaxDepthEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.maxDepthEdit_InvalidValue);
            this.seasonalMaxDepthEdit.Validating += new System.ComponentModel.CancelEventHandler(this.maxDepthEdit_Validating);
            // 
            // lblTm
            // 
            this.lblTm.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTm.Appearance.Options.UseFont = true;
            this.lblTm.Location = new System.Drawing.Point(7, 197);
            this.lblTm.Name = GDN.O(154741);
            this.lblTm.Size = new System.Drawing.Size(37, 14);
            this.lblTm.TabIndex = 538;
            this.lblTm.Text = GDN.O(154752);
            this.lblTm.ToolTip = GDN.O(154769);
            // 
            // lblAirTemperature
            // 
            this.lblAirTemperature.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAirTemperature.Appearance.Options.UseBackColor = true;
            this.lblAirTemperature.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lblAirTemperature.Location = new System.Drawing.Point(7, 32);
            this.lblAirTemperature.Name = GDN.O(154824);
            this.lblAirTemperature.Size = new System.Drawing.Size(49, 13);
            this.lblAirTemperature.TabIndex = 536;
            this.lblAirTemperature.Text = GDN.O(154839);
            this.lblAirTemperature.ToolTip = GDN.O(154858);
            // 
            // lblSeasonalFactorTitle
            // 
            this.lblSeasonalFactorTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSeasonalFactorTitle.Appearance.Options.UseBackColor = true;
            this.lblSeasonalFactorTitle.Appearance.Options.UseTextOptions = true;
            this.lblSeasonalFactorTitle.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblSeasonalFactorTitle.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblSeasonalFactorTitle.Location = new System.Drawing.Point(626, 288);
            this.lblSeasonalFactorTitle.Name = GDN.O(154927);
            this.lblSeasonalFactorTitle.Size = new System.Drawing.Size(253, 13);
            this.lblSeasonalFactorTitle.TabIndex = 534;
            this.lblSeasonalFactorTitle.Text = GDN.O(154968);
            // 
            // lblResistivityFactorTitle
            // 
            this.lblResistivityFactorTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblResistivityFactorTitle.Appearance.Options.UseBackColor = true;
            this.lblResistivityFactorTitle.Location = new System.Drawing.Point(626, 8);
            this.lblResistivityFactorTitle.Name = GDN.O(155053);
            this.lblResistivityFactorTitle.Size = new System.Drawing.Size(331, 13);
            this.lblResistivityFactorTitle.TabIndex = 533;
            this.lblResistivityFactorTitle.Text = GDN.O(155082);
            // 
            // lblTs
            // 
            this.lblTs.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTs.Appearance.Options.UseFont = true;
            this.lblTs.Location = new System.Drawing.Point(7, 136);
            this.lblTs.Name = GDN.O(155197);
            this.lblTs.Size = new System.Drawing.Size(35, 14);
            this.lblTs.TabIndex = 531;
            this.lblTs.Text = GDN.O(155208);
            this.lblTs.ToolTip = GDN.O(155225);
            // 
            // panelSeasonalFactor
            // 
            this.panelSeasonalFactor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSeasonalFactor.Controls.Add(this.picSeasonalFactor);
            this.panelSeasonalFactor.Location = new System.Drawing.Point(626, 333);
            this.panelSeasonalFactor.Name = GDN.O(155389);
            this.panelSeasonalFactor.Size = new System.Drawing.Size(380, 208);
            this.panelSeasonalFactor.TabIndex = 526;
            // 
            // picSeasonalFactor
            // 
            this.picSeasonalFactor.BackColor = System.Drawing.Color.White;
            this.picSeasonalFactor.Cursor = System.Windows.Forms.Cursors.Default;
            this.picSeasonalFactor.Location = new System.Drawing.Point(0, 0);
            this.picSeasonalFactor.Margin = new System.Windows.Forms.Padding(0);
            this.picSeasonalFactor.Name = GDN.O(155412);
            this.picSeasonalFactor.Size = new System.Drawing.Size(348, 190);
            this.picSeasonalFactor.TabIndex = 523;
            this.picSeasonalFactor.TabStop = false;
            // 
            // panelResistivityFactor
            // 
            this.panelResistivityFactor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelResistivityFactor.Controls.Add(this.picResistivityFactor);
            this.panelResistivityFactor.Location = new System.Drawing.Point(626, 56);
            this.panelResistivityFactor.Name = GDN.O(155447);
            this.panelResistivityFactor.Size = new System.Drawing.Size(380, 208);
            this.panelResistivityFactor.TabIndex = 525;
            // 
            // picResistivityFactor
            // 
            this.picResistivityFactor.BackColor = System.Drawing.Color.White;
            this.picResistivityFactor.Cursor = System.Windows.Forms.Cursors.Default;
            this.picResistivityFactor.Location = new System.Drawing.Point(0, 0);
            this.picResistivityFactor.Margin = new System.Windows.Forms.Padding(0);
            this.picResistivityFactor.Name = GDN.O(155468);
            this.picResistivityFactor.Size = new System.Drawing.Size(348, 190);
            this.picResistivityFactor.TabIndex = 516;
            this.picResistivityFactor.TabStop = false;
            // 
            // btnCopyResistivityFactor
            // 
            this.btnCopyResistivityFactor.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(155501))));
            this.btnCopyResistivityFactor.Location = new System.Drawing.Point(626, 31);
            this.btnCopyResistivityFactor.Name = GDN.O(155568);
            this.btnCopyResistivityFactor.Size = new System.Drawing.Size(24, 24);
            this.btnCopyResistivityFactor.TabIndex = 24;
            this.btnCopyResistivityFactor.ToolTip = GDN.O(83318);
            this.btnCopyResistivityFactor.Click += new System.EventHandler(this.btnCopyResistivityFactor_Click);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(117, 388);
            this.btnApply.Name = GDN.O(62422);
            this.btnApply.Size = new System.Drawing.Size(77, 23);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = GDN.O(4748);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblIncrement
            // 
            this.lblIncrement.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncrement.Appearance.Options.UseFont = true;
            this.lblIncrement.Location = new System.Drawing.Point(7, 56);
            this.lblIncrement.Name = GDN.O(155597);
            this.lblIncrement.Size = new System.Drawing.Size(44, 14);
            this.lblIncrement.TabIndex = 298;
            this.lblIncrement.Text = GDN.O(155612);
            this.lblIncrement.ToolTip = GDN.O(155631);
            // 
            // lblAmplitude
            // 
            this.lblAmplitude.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmplitude.Appearance.Options.UseFont = true;
            this.lblAmplitude.Location = new System.Drawing.Point(7, 108);
            this.lblAmplitude.Name = GDN.O(155763);
            this.lblAmplitude.Size = new System.Drawing.Size(28, 14);
            this.lblAmplitude.TabIndex = 309;
            this.lblAmplitude.Text = GDN.O(155772);
            this.lblAmplitude.ToolTip = GDN.O(155785);
            // 
            // lblMeanTemperature
            // 
            this.lblMeanTemperature.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanTemperature.Appearance.Options.UseFont = true;
            this.lblMeanTemperature.Location = new System.Drawing.Point(7, 81);
            this.lblMeanTemperature.Name = GDN.O(155902);
            this.lblMeanTemperature.Size = new System.Drawing.Size(46, 14);
            this.lblMeanTemperature.TabIndex = 473;
            this.lblMeanTemperature.Text = GDN.O(155917);
            // 
            // meanTemperatureEdit
            // 
            this.meanTemperatureEdit.Location = new System.Drawing.Point(117, 81);
            this.meanTemperatureEdit.Name = GDN.O(155936);
            this.meanTemperatureEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.meanTemperatureEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanTemperatureEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.meanTemperatureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.meanTemperatureEdit.Properties.Appearance.Options.UseFont = true;
            this.meanTemperatureEdit.Properties.Appearance.Options.UseForeColor = true;
            this.meanTemperatureEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.meanTemperatureEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.meanTemperatureEdit.Properties.DisplayFormat.FormatString = GDN.O(4300);
            this.meanTemperatureEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.meanTemperatureEdit.Properties.ReadOnly = true;
            this.meanTemperatureEdit.Size = new System.Drawing.Size(77, 20);
            this.meanTemperatureEdit.TabIndex = 300;
            this.meanTemperatureEdit.TextChanged += new System.EventHandler(this.meanTemperatureEdit_TextChanged);
            // 
            // btnCompute
            // 
            this.btnCompute.Enabled = false;
            this.btnCompute.Location = new System.Drawing.Point(117, 359);
            this.btnCompute.Name = GDN.O(136963);
            this.btnCompute.Size = new System.Drawing.Size(77, 23);
            this.btnCompute.TabIndex = 13;
            this.btnCompute.Text = GDN.O(89390);
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // incrementEdit
            // 
            this.incrementEdit.DataBindings.Add(new System.Windows.Forms.Binding(GDN.O(137473), this.prmAnalysisBindingSource, GDN.O(155951), true));
            this.incrementEdit.Location = new System.Drawing.Point(117, 55);
            this.incrementEdit.Name = GDN.O(155960);
            this.incrementEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.incrementEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incrementEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.incrementEdit.Properties.Appearance.Options.UseBackColor = true;
            this.incrementEdit.Properties.Appearance.Options.UseFont = true;
            this.incrementEdit.Properties.Appearance.Options.UseForeColor = true;
            this.incrementEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.incrementEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.incrementEdit.Properties.DisplayFormat.FormatString = GDN.O(4300);
            this.incrementEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.incrementEdit.Size = new System.Drawing.Size(77, 20);
            this.incrementEdit.TabIndex = 2;
            this.incrementEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.incrementEdit_InvalidValue);
            this.incrementEdit.TextChanged += new System.EventHandler(this.incrementEdit_TextChanged);
            this.incrementEdit.Leave += new System.EventHandler(this.incrementEdit_Leave);
            this.incrementEdit.Validating += new System.ComponentModel.CancelEventHandler(this.incrementEdit_Validating);
            // 
            // amplitudeEdit
            // 
            this.amplitudeEdit.DataBindings.Add(new System.Windows.Forms.Binding(GDN.O(137473), this.prmAnalysisBindingSource, GDN.O(155975), true));
            this.amplitudeEdit.Location = new System.Drawing.Point(117, 107);
            this.amplitudeEdit.Name = GDN.O(155978);
            this.amplitudeEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.amplitudeEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amplitudeEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.amplitudeEdit.Properties.Appearance.Options.UseBackColor = true;
            this.amplitudeEdit.Properties.Appearance.Options.UseFont = true;
            this.amplitudeEdit.Properties.Appearance.Options.UseForeColor = true;
            this.amplitudeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.amplitudeEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.amplitudeEdit.Properties.DisplayFormat.FormatString = GDN.O(4300);
            this.amplitudeEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.amplitudeEdit.Size = new System.Drawing.Size(77, 20);
            this.amplitudeEdit.TabIndex = 3;
            this.amplitudeEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.amplitudeEdit_InvalidValue);
            this.amplitudeEdit.TextChanged += new System.EventHandler(this.amplitudeEdit_TextChanged);
            this.amplitudeEdit.Leave += new System.EventHandler(this.amplitudeEdit_Leave);
            this.amplitudeEdit.Validating += new System.ComponentModel.CancelEventHandler(this.amplitudeEdit_Validating);
            // 
            // soilLayerItemInitBindingSource
            // 
            this.soilLayerItemInitBindingSource.DataSource = typeof(XGSLabData.db.SoilLayerItemInit);
            // 
            // TT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1525, 594);
            this.Controls.Add(this.xtraScrollableControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(155987))));
            this.Name = GDN.O(156062);
            this.Text = GDN.O(156103);
            this.Load += new System.EventHandler(this.Seasonal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frostDepthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prmAnalysisBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumMonthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumDayEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumDepthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDayEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMonthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDayEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmDayEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMonthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmMonthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsMonthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsDayEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlLayers)).EndInit();
            this.tabControlLayers.ResumeLayout(false);
            this.tabPageLayers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tabPageLayersInit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLayers.Properties)).EndInit();
            this.panelLayers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSoils.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libSoilsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.airTemperatureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depthMaxDepthEdit.Properties)).EndInit();
            this.panelDepth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDepth)).EndInit();
            this.panelTemperature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diffusivityEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonalMaxDepthEdit.Properties)).EndInit();
            this.panelSeasonalFactor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSeasonalFactor)).EndInit();
            this.panelResistivityFactor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picResistivityFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meanTemperatureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.incrementEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soilLayerItemInitBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
