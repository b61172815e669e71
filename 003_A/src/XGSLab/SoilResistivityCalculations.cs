/*
 * Provides a document form for soil resistivity measurements: a grid bound to the project's
 * SoilResistivity entities, a mean and standard deviation computed through ResistivityUtil, a
 * graph drawn into picGraph, and a background calculation that turns the enabled records into a
 * list of Results. The constructor stores the project units and zone mode, then calls Refresh and
 * UpdateData. The Load handler wires the grid events, restores the radio options from the
 * project's SoilParameter row and fills the zone and palette combos. Grid edits, deletions and
 * selection changes reload the records, recompute the average and then redraw, so the graph uses
 * fresh values. The Calculate button refuses enabled records that have a non-positive a, c, Rho or
 * R, then starts backgroundWorkerTable, whose DoWork fills Results. Leaving the form may ask to
 * save, and saving commits the context and raises RefreshData.
 */
using XGSLabGlobals.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using PRIROBEXLibrary.Enums;
using XGSLab.Forms;
using XGSLab.Controls;
using XGSLabGlobals;
using XGSLabData.db;
using DevExpress.LookAndFeel;
using XGSLab.Properties;
using DevExpress.Utils.Drawing;
using PRIROBEXLibrary;
using DevExpress.XtraGrid;


namespace XGSLab
{
    public partial class SoilResistivityCalculations : DocumentForm
    {

        #region private variables
        /// <summary>
        /// Averaging method passed to the calculator in DoWork. It starts as Arithmetic and is
        /// overwritten each time the Calculate button passes validation.
        /// </summary>
        Average _average = Average.Arithmetic;
        /// <summary>
        /// Drawing surface and bitmap handed to every ResistivityUtil drawing call, together with
        /// picGraph and pnGraph.
        /// </summary>
        Graphics g;
        Bitmap bmp;
        /// <summary>
        /// Fonts are created once in the constructor. fnt1 is Tahoma 11 and fnt is Arial 12, and
        /// both are passed to the graph routines in that order.
        /// </summary>
        Font fnt;
        Font fnt1;
        /// <summary>
        /// Three point layers rebuilt by GetData: one point per enabled record, the same points
        /// sorted by a then c, and one averaged point per distinct (a, c) pair.
        /// </summary>
        List<Graphic> _graphicsLayer1;
        List<Graphic> _graphicsLayer2;
        List<Graphic> _graphicsLayer3;
        /// <summary>
        /// Zone names shared with the clbZone combo. VisualizationManager.FillComboboxZone refills
        /// the list by ref, and ResistivityUtil reads it when drawing or updating zones.
        /// </summary>
        List<string> _zoneItems;

        /// <summary>
        /// Zone Values Changed
        /// </summary>
        public event ZoneValuesChanged RefreshDisplay;
        /// <summary>
        /// Backing field for SoilModelLayer, set by Refresh and read by the background calculation.
        /// </summary>
        EnumSoilLayers _mode;
        /// <summary>
        /// Backing field for SoilModelZone. Refresh and Save change it, while _AreaPunctual keeps
        /// the value given to the constructor.
        /// </summary>
        EnumSoilZones _soilmodelzone;
        /// <summary>
        /// Raised when the calculated data must be refreshed
        /// </summary>
        public event EventHandler RefreshData;
        /// <summary>
        /// Written on the worker thread by DoWork and read on the UI thread by FillResultsCombo.
        /// </summary>
        private List<Results> _results;
        /// <summary>
        /// Parsed once from the settings string in the constructor. It selects Ω·m or Ω·ft labels
        /// and the unit system of seAverage.
        /// </summary>
        ProjectUnits _units;
        /// <summary>
        /// Zone mode fixed at construction. It decides the flag passed to UpdateGraphs and the zone
        /// that Save publishes.
        /// </summary>
        EnumSoilZones _AreaPunctual;
        /// <summary>
        /// List of SR records
        /// </summary>
        private List<SoilResistivity> _records;
        #endregion

        #region Public Properties

        #region SoilModelZone
        /// <summary>
        /// Soil Model Zone
        /// </summary>
        public EnumSoilLayers SoilModelLayer { get => _mode; set => _mode = value; }
        #endregion

        #region _soilmodelzone
        /// <summary>
        /// SoilModelZone
        /// </summary>
        public EnumSoilZones SoilModelZone { get => _soilmodelzone; set => _soilmodelzone = value; }
        #endregion

        #region List of Results
        /// <summary>
        /// List of Results
        /// </summary>
        public List<Results> Results { get => _results; set => _results = value; }
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the fonts and lists before InitializeComponent so they exist when the
        /// designer-built controls first raise events. Enum.Parse throws ArgumentException if the
        /// Units setting is not a ProjectUnits member name. The closing Refresh and
        /// UpdateData(null) set the enabled state of the option controls and run a first
        /// CalculateAverage, so the grid is bound before Load runs.
        /// </summary>
        public SoilResistivityCalculations(IDependencies d, EnumSoilLayers mode, EnumSoilZones AreaPunctual) : base(d)
        {
            fnt = new Font("Arial", 12f);
            fnt1 = new Font("Tahoma", 11f);
            _graphicsLayer1 = new List<Graphic>();
            _graphicsLayer2 = new List<Graphic>();
            _graphicsLayer3 = new List<Graphic>();
            _zoneItems = new List<string>();
            _records = new List<SoilResistivity>();
            _dep = d;
            _AreaPunctual = AreaPunctual;
            _units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), _dep.Settings.Units);
            _dep.Language.Translate(this);
            InitializeComponent();

            Refresh(mode, AreaPunctual);
            UpdateData(null);
        }
        #endregion

        #region public Methods


        /// <summary>
        /// Resets the two result labels and stores the mode pair. The model, area and minimum
        /// controls are enabled only when the layer mode is DifferentAreas or the zone mode is
        /// GeneralizedAndPunctual; any other combination disables all six.
        /// </summary>
        public void Refresh(EnumSoilLayers mode, EnumSoilZones AreaPunctual)
        {
            bool enableExport = false;
            SoilModelLayer = mode;
            SoilModelZone = AreaPunctual;
            seArea.Text = "";
            seMinimum.Text = "";
            enableExport = SoilModelLayer == EnumSoilLayers.DifferentAreas || SoilModelZone == EnumSoilZones.GeneralizedAndPunctual;
            cbAverage.Enabled = enableExport;
            lblMetodo.Enabled = enableExport;
            seArea.Enabled = enableExport;
            lblMinimum.Enabled = enableExport;
            seMinimum.Enabled = enableExport;
            lblAverage.Enabled = enableExport;
        }

        /// <summary>
        /// Sets the unit labels according to the project units
        /// </summary>
        public void LoadUnits()
        {
            // Swaps the unit suffix in place, so repeated calls are harmless. For example, "Ω·m"
            // becomes "Ω·ft" under Imperial units and stays "Ω·m" under Metric.
            lblAverageUnit.Text = _units == ProjectUnits.Metric ? lblAverageUnit.Text.Replace("Ω·ft", "Ω·m") : lblAverageUnit.Text.Replace("Ω·m", "Ω·ft");
            seAverage.UnitSystem = _units != ProjectUnits.Metric ? UnitSystem.Imperial : UnitSystem.Metric;
        }

        #endregion

        #region Events 

        #region Page Load
        /// <summary>
        /// Form Load Event
        /// Initializes the page components, adding handlers to events and inserting images into components
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SoilResistivityCalculations_Load(object sender, EventArgs e)
        {
            // Buttons are created before the radio groups are restored, so the outliers tooltip is
            // built from the designer's default indices.
            CreateButtonTables();
            // Expects one SoilParameter row for the project in the context's Local cache.
            // SingleOrDefault throws if there are several, and the next lines dereference the
            // result.
            SoilParameter sp = _dep.Project.ctx.SoilParameter.Local.SingleOrDefault(a => a.IDProject == _dep.Project.IDProject);
            rgOptions.Properties.Items[0].Description = _dep.Language.Translate("txtOptionDepth");
            rgOptions.Properties.Items[1].Description = _dep.Language.Translate("txtOptionResistance");
            // Setting SelectedIndex can raise the SelectedIndexChanged handlers, which push the
            // option to ResistivityUtil and write UseResistance back to the same row.
            rgOptions.SelectedIndex = sp.DepthProbes;
            rgSR.SelectedIndex = sp.UseResistance;
            _dep.Language.Translate(this);
            _dep.Language.Translate(gridResults.navData, "gridResults");
            this.Text = _dep.Language.Translate("name_SoilResistivityCalculations");
            backgroundWorkerTable.WorkerSupportsCancellation = true;
            // The util is created and loaded before LoadGrid and before the event wiring, so
            // handlers that call into it find its data ready.
            ResistivityUtil.Create(_dep.Project);
            ResistivityUtil.LoadData(_dep);
            LoadGrid();

            // Removes the grid's own navigator handler and installs GridNavigationHandler, which
            // calls navData_ButtonClick first so the default actions still run before this form's
            // follow-up.
            gridResults.RemoveNavHandler();
            gridResults.navData.ButtonClick += new NavigatorButtonClickEventHandler(GridNavigationHandler);
            gridResults.gvData.InitNewRow += new InitNewRowEventHandler(InitNewRow_Data);
            gridResults.gvData.CellValueChanged += new CellValueChangedEventHandler(SoilResistivity_CellValueChanged);
            gridResults.gvData.RowStyle += SoilResistivity_RowStyle;
            gridResults.gvData.RowCellStyle += SoilResistivity_RowCellStyle;
            gridResults.gvData.ValidateRow += gvData_ValidateRow;
            gridResults.OnDeleteSelection += DeleteGridSelection;
            gridResults.OnChangeGridCell += ChangeGridCell;
            gridResults.OnSelectedChanged += gridResults_OnSelectedChanged;
            gridResults.VisibleChechedChange(true);

            GridColumn n = gridResults.gvData.Columns.ColumnByFieldName("Number");
            GridColumn d = gridResults.gvData.Columns.ColumnByFieldName("Discarded");

            // Index 1 of rgOptions is the "Resistance" option. Only then are the Number and
            // Discarded columns shown.
            if (rgOptions.SelectedIndex == 1)
            {
                n.Visible = true;
                d.Visible = true;
            }
            else
            {
                n.Visible = false;
                d.Visible = false;
            }


            List<SoilResistivity> SoilResist = GetData();

            ShowColorRctangulos();

            // Whatever the previous block set, a column named colNumber is then shown only in
            // GeneralizedAndPunctual mode, with its caption, tooltip and a pale yellow cell
            // background.
            GridColumn gc = gridResults.gvData.Columns.SingleOrDefault(a => a.Name == "colNumber");
            if (gc != null)
            {
                gc.Caption = _dep.Language.Translate("lblNumber");
                gc.ToolTip = _dep.Language.Translate("ToolTip11");
                gc.Visible = (SoilModelZone == EnumSoilZones.GeneralizedAndPunctual);
                gc.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            }

            cbAverage.Visible = (SoilModelZone == EnumSoilZones.GeneralizedAndPunctual);
            lblMetodo.Visible = (SoilModelZone == EnumSoilZones.GeneralizedAndPunctual);
            VisualizationManager.FillComboboxZone(ref _zoneItems, clbZone);
            LoadUnits();
            // Palette index 0 is colour and index 1 is greyscale, and colour is selected by
            // default.
            cboGraphicsPalletes.Properties.Items.Add(_dep.Language.Translate("txtColor"));
            cboGraphicsPalletes.Properties.Items.Add(_dep.Language.Translate("txtGrayscale"));
            cboGraphicsPalletes.SelectedIndex = 0;
        }
        #endregion

        #region Calculations

        #region Calculate Average Of Items
        /// <summary>
        /// Calcula la resistivita.
        /// </summary>
        public void CalculateAverage()
        {
            // Returns silently when there is no project or context. Any other failure goes to
            // OnError, leaving the previous average and deviation on screen.
            try
            {
                double prom = 0;
                double std = 0;
                if (_dep.Project == null)
                {
                    return;
                }
                if (_dep.Project.ctx == null)
                {
                    return;
                }

                // Loads the current project's rows and rows with IDProject 0 into the context's
                // Local cache. The grid is then bound to the live Local binding list, so grid
                // edits change the tracked entities directly.
                _dep.Project.ctx.SoilResistivity.Where(e => e.IDProject == 0 || (e.IDProject == _dep.Project.IDProject)).Load();
                gridResults.bsData.DataSource = _dep.Project.ctx.SoilResistivity.Local.ToBindingList();

                gridResults.gvData.RefreshData();

                // The only difference between the branches is the fourth argument, which is true
                // only when the form was built for GeneralizedAndPunctual zones.
                if (_AreaPunctual == EnumSoilZones.GeneralizedAndPunctual)
                {
                    ResistivityUtil.UpdateGraphs(_dep, gridResults, rgSR.SelectedIndex, true, false);
                }
                else
                {
                    ResistivityUtil.UpdateGraphs(_dep, gridResults, rgSR.SelectedIndex, false, false);
                }

                // Calculate returns the mean and standard deviation through the two ref locals and
                // draws the graph with the same zone filter and outlier option.
                ResistivityUtil.Calculate(_dep, ref prom, ref std, clbZone, _zoneItems, chkOutliers.Checked, picGraph, pnGraph, bmp, g, _units, fnt1, fnt);

                seAverage.Value = prom;

                // "N4" keeps four decimals with group separators, for example 1234.56789 becomes
                // "1,234.5679" in an English culture. RefreshGraph parses this text back with the
                // same culture.
                seDeviation.Text = std.ToString("N4");

            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Loads the enabled records and fills the graphic layers
        /// </summary>
        /// <returns></returns>
        private List<SoilResistivity> GetData()
        {
            // The first pass over the records only counts them; count is reset before it is used
            // again.
            int count = 0;
            List<SoilResistivity> records = _dep.Project.ctx.SoilResistivity.Local.Where(a => a.Enabled).ToList();
            foreach (SoilResistivity record in records)
            {
                count++;
                // A record without a c value takes its a value. This changes the tracked entity
                // itself, so the change also reaches the grid and any later SaveChanges.
                if (record.c == 0d)
                {
                    record.c = record.a;
                }
            }
            ReloadRecords();
            _graphicsLayer1.Clear();
            _graphicsLayer2.Clear();
            _graphicsLayer3.Clear();
            try
            {
                // Groups by the (a, c) pair and averages Rho within each group. For example, two
                // records with a = 1 and c = 1 and Rho 100 and 120 become one entry with RhoM 110
                // and Cnt 2.
                var grouped = records.GroupBy(a => new { a.a, a.c })
                    .Select(grp => new { A = grp.Key.a, C = grp.Key.c, RhoM = grp.Average(r => r.Rho), Cnt = grp.Count() });
                var single = records.Select(a => new { A = a.a, C = a.c, RhoM = a.Rho, Cnt = 1 });
                // OrderBy is stable, so sorting by C and then by A yields A ascending with ties
                // kept in C order. For example, (2,1), (1,3), (1,2) ends as (1,2), (1,3), (2,1).
                // ToList fixes the order before the loops number the points.
                single = single.OrderBy(r => r.C).OrderBy(r => r.A).ToList();
                grouped = grouped.OrderBy(r => r.C).OrderBy(r => r.A).ToList();

                count = 0;
                foreach (SoilResistivity record in records)
                {
                    count++;
                    // Numbers the points from 1 in the order of the record list and gives each a
                    // weight of 1. The grouped layer below instead carries the group size as its
                    // weight.
                    Graphic graphic = new Graphic(count, record.a, record.c, record.Rho, true, 1);
                    _graphicsLayer1.Add(graphic);
                }

                count = 0;
                foreach (var item in single)
                {
                    count++;
                    Graphic graphic = new Graphic(count, item.A, item.C, item.RhoM, true, item.Cnt);
                    _graphicsLayer2.Add(graphic);
                }

                count = 0;
                foreach (var item in grouped)
                {
                    count++;
                    Graphic graphic = new Graphic(count, item.A, item.C, item.RhoM, true, item.Cnt);
                    _graphicsLayer3.Add(graphic);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the layers stay partly filled, but the enabled record
                // list is still returned.
                StaticMethods.LogError("GetData", ex);
            }
            return records;
        }

        /// <summary>
        /// Validates the enabled records and starts the calculation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCalculate_Click(object sender, EventArgs e)
        {
            // Checks only enabled records. One with a non-positive a, c, Rho or R is listed by ID
            // in a single warning, and no calculation starts.
            List<SoilResistivity> records = _dep.Project.ctx.SoilResistivity.Local.Where(a => a.Enabled).ToList();
            List<object> invalid = new List<object>();
            foreach (SoilResistivity record in records)
            {
                if (record.a <= 0d || record.c <= 0d || record.Rho <= 0d || record.R <= 0d)
                {
                    invalid.Add(record.ID);
                }
            }
            if (invalid.Count > 0)
            {
                StaticMethods.ShowWarning(VisualizationManager.FormatIds(_dep.Language.Translate("InvalidRecords"), invalid));
                return;
            }
            // The Average value is taken from the palette combo's index plus one, so index 0 gives
            // enum value 1.
            _average = (Average)(cboGraphicsPalletes.SelectedIndex + 1);
            RunCalculation();
        }

        /// <summary>
        /// Starts the background calculation over the enabled records
        /// </summary>
        private void RunCalculation()
        {
            // Takes a fresh snapshot of the enabled records into _records. DoWork reads only this
            // list, so later grid edits do not affect a running calculation.
            ReloadRecords();
            _records = _dep.Project.ctx.SoilResistivity.Local.Where(a => a.Enabled).ToList();
            if (_records.Count == 0)
            {
                return;
            }
            SetCursor();
            // Blocks the UI thread, polling every 250 ms, until CursorForm.MyForm has been set by
            // the SetCursor call above.
            while (CursorForm.MyForm == null)
            {
                Thread.Sleep(250);
            }
            // The grid is unbound before the worker starts. Only a later CalculateAverage rebinds
            // it.
            gridResults.bsData.DataSource = null;
            // A second click while the worker is busy only shows the ProcessBusy message, and the
            // grid stays unbound.
            if (!backgroundWorkerTable.IsBusy)
            {
                backgroundWorkerTable.RunWorkerAsync("Calculate");
                return;
            }
            StaticMethods.ShowMessage(_dep.Language.Translate("ProcessBusy"));
        }

        /// <summary>
        /// Fills the combobox with the calculated results
        /// </summary>
        private void FillResultsCombo()
        {
            cbAverage.Properties.Items.Clear();
            cbAverage.Properties.Items.AddRange(Results.Select(r => r.Number).ToList());
            // Selects the first result. DoWork calls this only when Results has at least one
            // entry, so the index is valid.
            cbAverage.EditValue = Results[0].Number;
        }
        #endregion

        #region Grid

        /// <summary>
        /// Adds two navigator buttons at positions 9 and 12, identified by their image name.
        /// CustomButtonHandler matches the outliers button by that same tag string.
        /// </summary>
        public void CreateButtonTables()
        {
            string msg = _dep.Language.Translate("textRecordColor");
            gridResults.CreateCustomButton(9, msg, "color-fill2-16.png");
            gridResults.CreateCustomButton(12, "", "CancelOutliers2-16.png");
            string texto = ResistivityUtil.toolTipOutliers(_dep, rgSR.SelectedIndex, rgOptions.SelectedIndex);
            ResistivityUtil.SetTooltipOutliersButton(gridResults.navData, texto, "CancelOutliers2-16.png");
            gridResults.OnCustomButton += new NavigatorButtonClickEventHandler(CustomButtonHandler);
        }

        void CustomButtonHandler(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == "CancelOutliers2-16.png")
            {
                // Recomputes the average only when ReturnOutliers reports true for the current
                // measurement and option indices.
                if (ResistivityUtil.ReturnOutliers(_dep, rgSR.SelectedIndex, rgOptions.SelectedIndex))
                {
                    UpdateData(null);
                }
            }
        }

        /// <summary>
        /// Show the table color 
        /// </summary>
        private void ShowColorRctangulos()
        {
            // Colours depend on the zone mode held in the shared dependencies, not on this form's
            // own SoilModelZone.
            ResistivityUtil.ShowColorRctangulos(_dep, gridResults.gvData, rgSR.SelectedIndex, _units, _dep.SoilModelZone == EnumSoilZones.GeneralizedAndPunctual, false);
        }

        /// <summary>
        /// After a deletion, this reloads the util data and the records, recomputes the average and
        /// then redraws, so the graph reflects the new mean.
        /// </summary>
        private void DeleteGridSelection(object sender, EventArgs e)
        {
            ResistivityUtil.LoadData(_dep);
            ReloadRecords();
            UpdateData(null);
            RefreshGraph();
        }

        private void ChangeGridCell(object sender, EventArgs e)
        {
            // A cell change refreshes the zone list before redrawing, so a new zone value appears
            // in the graph filter.
            ResistivityUtil.UpdateZoneValuesForMainCombo(_dep, clbZone, _zoneItems);
            RefreshGraph();
        }

        /// <summary>
        /// navigation buttons clicks manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GridNavigationHandler(object sender, NavigatorButtonClickEventArgs e)
        {
            gridResults.navData_ButtonClick(sender, e);
            // Remove triggers the full reload; Append and CancelEdit need nothing more; EndEdit
            // only redraws. Other button types do nothing beyond the default handling above.
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                DeleteGridSelection(sender, e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.CancelEdit)
            {
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.EndEdit)
            {
                RefreshGraph();
                return;
            }
        }

        /// <summary>
        /// Initializes a newly added record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNewRecord(object sender, EventArgs e)
        {
            // The new record arrives as the sender. A null sender skips the setup but still
            // redraws the graph.
            SoilResistivity record = (SoilResistivity)sender;
            if (record != null)
            {
                record.Enabled = true;
                record.IDProject = _dep.Project.IDProject;
                // Counting runs a query over all SoilResistivity rows in the store, not just this
                // project's, so with 7 stored rows the new idx is 8.
                record.idx = _dep.Project.ctx.SoilResistivity.ToList().Count() + 1;
            }
            RefreshGraph();
        }

        /// <summary>
        /// Initialize the value of the row with the Project ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InitNewRow_Data(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            try
            {
                // Every new grid row is stamped with the current project and enabled, so the
                // Enabled filters used by GetData and the calculation include it straight away.
                SoilResistivity record = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as SoilResistivity;
                record.IDProject = _dep.Project.IDProject;
                record.Enabled = true;
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        private void SoilResistivity_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Row and cell styling are delegated to ResistivityUtil with the SoilResistivity
            // behind the row handle.
            ResistivityUtil.ApplyRowStyle((SoilResistivity)(sender as GridView).GetRow(e.RowHandle), e);
        }

        private void SoilResistivity_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            ResistivityUtil.ApplyRowCellStyle((SoilResistivity)(sender as GridView).GetRow(e.RowHandle), e);
        }

        private void gvData_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Validation is skipped while no project context exists. Failures inside ValidateRow
            // are logged and do not reach the user.
            GsDataEntities ctx = _dep?.Project?.ctx;
            if (ctx == null)
            {
                return;
            }
            try
            {
                ResistivityUtil.ValidateRow(_dep, sender, e);
            }
            catch (Exception ex)
            {
                StaticMethods.LogError("gvData_ValidateRow", ex);
            }
        }


        private void LoadGrid()
        {
            try
            {
                // Every header is centred. Editing is switched on for fields whose names contain
                // Depth, Direction, Method, Distance, Enabled or Reading_1, and off for IDPlace,
                // and other columns keep their designer setting. Matching is by substring with the
                // first branch winning, so "Reading_10" counts as Reading_1.
                foreach (GridColumn cx in gridResults.gvData.Columns)
                {
                    cx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    if (cx.FieldName.Contains("Depth"))
                    {
                        cx.OptionsColumn.AllowEdit = true;
                    }
                    else if (cx.FieldName.Contains("Direction"))
                    {
                        cx.OptionsColumn.AllowEdit = true;
                    }
                    else if (cx.FieldName.Contains("Method"))
                    {
                        cx.OptionsColumn.AllowEdit = true;
                    }
                    else if (cx.FieldName.Contains("Distance"))
                    {
                        cx.OptionsColumn.AllowEdit = true;
                    }
                    else if (cx.FieldName.Contains("Enabled"))
                    {
                        cx.OptionsColumn.AllowEdit = true;
                    }
                    else if (cx.FieldName.Contains("Reading_1"))
                    {
                        cx.OptionsColumn.AllowEdit = true;
                    }
                    else if (cx.FieldName.Contains("IDPlace"))
                    {
                        cx.OptionsColumn.AllowEdit = false;
                    }
                }
            }
            catch (Exception ex)
            {
                StaticMethods.LogError("LoadGrid", ex);
            }
        }


        void SoilResistivity_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The measurement index is passed so the util knows whether the edited grid holds
            // resistivity or resistance values.
            ResistivityUtil.SoilResistivity_CellValueChanged(sender, e, rgSR.SelectedIndex);
        }


        public void UpdateData(NavigatorButtonClickEventArgs e)
        {
            // The navigator argument is ignored; every call just reruns CalculateAverage.
            CalculateAverage();
        }
        #endregion

        #region buttons
        /// <summary>
        /// Copy graph to clipboard event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyGraphToClipboardButton_Click(object sender, EventArgs e)
        {
            // Copies the current picture box image; the graph must have been drawn first.
            Clipboard.SetImage(picGraph.Image);
        }

        private void GraphRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshGraph();
        }

        /// <summary>
        /// Refresh Graph
        /// </summary>
        private void RefreshGraph()
        {
            // A null average counts as 0. Text that fails to parse leaves TryParse's result of 0,
            // so the graph is then drawn around a zero mean or deviation.
            object value = seAverage.Value;
            if (value == null)
            {
                value = 0;
            }
            double avg;
            double.TryParse(value.ToString(), out avg);
            double deviation;
            double.TryParse(seDeviation.Text, out deviation);
            ResistivityUtil.DrawValuesGivenMinimum(_dep, avg, deviation, chkOutliers.Checked, picGraph, pnGraph, bmp, g, clbZone, _zoneItems, _units, fnt1, fnt);
        }

        /// <summary>
        /// On Zone Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Zone"></param>
        public void OnZone(object sender, int Zone)
        {
            if (_dep.MainWindow != null)
            {
                // Forwards the zone number to the main window, when there is one, with fixed extra
                // arguments.
                _dep.MainWindow.ZoneToShow(Zone, 20, "");
            }
        }

        private void btExportar_Click(object sender, EventArgs e)
        {
            // Export raises RefreshData without saving; Save commits the context first and then
            // raises the same event.
            OnRefreshData();
        }

        private void OnRefreshData()
        {
            if (RefreshData != null)
            {
                RefreshData.Invoke(this, EventArgs.Empty);
            }
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redoes the column setup for the new option, then repaints the grid.
            ResistivityUtil.ChangeOptions(gridResults.gvData, _dep, gridResults.navData, rgSR.SelectedIndex, rgOptions.SelectedIndex);
            gridResults.Refresh();
        }

        private void rgSR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the choice back to the project's SoilParameter row, then rebuilds the
            // outliers tooltip and the colour legend and reloads the records for the new
            // measurement kind.
            _dep.Project.ctx.SoilParameter.Local.SingleOrDefault(a => a.IDProject == _dep.Project.IDProject).UseResistance = rgSR.SelectedIndex;
            string texto = ResistivityUtil.toolTipOutliers(_dep, rgSR.SelectedIndex, rgOptions.SelectedIndex);
            ResistivityUtil.SetTooltipOutliersButton(gridResults.navData, texto, "CancelOutliers2-16.png");
            ShowColorRctangulos();
            ReloadRecords();
        }
        #endregion

        #region Color

        /// <summary>
        /// Event when the combobox for assigning Parameters is left
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clbZone_Leave(object sender, EventArgs e)
        {
            try
            {
                // Refills the zone list when the combo loses focus, provided a context exists. Any
                // exception here is swallowed.
                if (_dep?.Project?.ctx == null)
                {
                    return;
                }
                VisualizationManager.FillComboboxZone(ref _zoneItems, clbZone);
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// Colors the records depending on their value and the limit evaluation options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            try
            {
                // Cells without a value keep their default look.
                if (e.CellValue == null)
                {
                    return;
                }


                //colores por fila y por objeto
                if (e.Column.FieldName.Equals("Rho"))
                {
                    // Rho is red outside 1 to 10000 and yellow when within 1 % of Rho1 or Rho2.
                    // For example, Rho 100 with Rho1 100.5 gives |−0.5/100| = 0.005, which is
                    // below 0.01, so the cell is yellow. Testing zero first keeps the relative
                    // checks from dividing by zero. A null Rho1 or Rho2 throws in ToString, and
                    // the exception is logged, leaving the cell unstyled.
                    float rho = StaticMethods.ConvertStringToFloat(e.CellValue.ToString());
                    float rho1 = StaticMethods.ConvertStringToFloat(view.GetRowCellValue(e.RowHandle, "Rho1").ToString());
                    float rho2 = StaticMethods.ConvertStringToFloat(view.GetRowCellValue(e.RowHandle, "Rho2").ToString());

                    if (rho == 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 255);

                    }
                    else if (rho < 1)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 80, 80);
                    }
                    else if (rho > 10000)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 80, 80);
                    }
                    else if (Math.Abs((rho - rho1) / rho) < 0.01 || Math.Abs((rho - rho2) / rho) < 0.01)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 230, 80);
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
            }
            catch (Exception ex)
            {
                StaticMethods.LogError("gvData_RowCellStyle", ex);
            }
        }




        /// <summary>
        /// Colors the records depending on their value and the limit evaluation options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void gvData_RowStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // The row object is read before the try block, so a failure here is not caught by the
            // handler's logging.
            SoilLayerThickness record = (SoilLayerThickness)(sender as GridView).GetRow(e.RowHandle);

            try
            {
                if (e.CellValue == null)
                {
                    return;
                }


                //colores por fila y por objeto
                if (e.Column.FieldName.Equals("Rho"))
                {
                    float rho = StaticMethods.ConvertStringToFloat(e.CellValue.ToString());
                    float rho1 = StaticMethods.ConvertStringToFloat(view.GetRowCellValue(e.RowHandle, "Rho1").ToString());
                    float rho2 = StaticMethods.ConvertStringToFloat(view.GetRowCellValue(e.RowHandle, "Rho2").ToString());

                    if (rho == 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 255);

                    }
                    else if (record.Idx == 1)
                    {
                        if (rho < 0.25f)
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 80, 80);
                        }
                        else if (Math.Abs((rho - rho1) / rho) < 0.01 || Math.Abs((rho - rho2) / rho) < 0.01)
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 230, 80);
                        }
                    }
                    else if (rho < 0.5f)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 80, 80);
                    }
                    else if (Math.Abs((rho - rho1) / rho) < 0.01 || Math.Abs((rho - rho2) / rho) < 0.01)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 230, 80);
                    }



                }
            }
            catch (Exception ex)
            {
                StaticMethods.LogError("gvData_RowStyle", ex);
            }
        }

        private void SoilResistivityCalculations_Leave(object sender, EventArgs e)
        {
            // Without dependencies there is nothing to ask or save.
            if (_dep == null)
            {
                return;
            }
            RefreshComponents();

        }
        public void RefreshComponents()
        {
            string msg = _dep.Language.Translate("SaveChangesQuestion");
            // Asks only while neither Step nor GraphRef is set. A negative answer sets Step, so
            // later leaves skip the question; a positive answer saves.
            if (!_dep.Step)
            {
                if (!_dep.GraphRef)
                {
                    Messages.Message(ProjectTypeMessage.Question, StyleDevex.Title, msg, btFalse: false);
                    if (!StaticMethods.Message(msg, ""))
                    {
                        _dep.Step = true;
                    }
                    else
                    {
                        Save();
                    }
                }
            }
        }

        private void Save()
        {
            if (_dep != null)
            {
                // Commits every pending change in the shared context, not only this form's rows.
                _dep.Project?.ctx?.SaveChanges();
            }
            VisualizationManager.GraphsOptionsMenu(_dep, EnumerationGraph.TwoGraphs);
            // OnlyGeneralized is kept, and any other construction mode is published as
            // GeneralizedAndPunctual. The result is copied to the shared dependencies before
            // RefreshData is raised, so listeners see the new zone mode.
            if (_AreaPunctual == EnumSoilZones.OnlyGeneralized)
            {
                this.SoilModelZone = EnumSoilZones.OnlyGeneralized;
            }
            else
            {
                this.SoilModelZone = EnumSoilZones.GeneralizedAndPunctual;
            }
            _dep.SoilModelZone = this.SoilModelZone;
            RefreshData?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Show Help Button click event manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showHelpButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ct;
            // Opens a standalone image control with the translated title and brings it in front of
            // other windows.
            ct = new CtrImages(ImageType.ResistivityCalculation, _dep.Language.Translate("txtResistivityCalculation"));
            ct.Show();
            ct.BringToFront();
        }
        #endregion
        #region Threading

        /// <summary>
        /// Runs the calculation in the background
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerTable_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // With no records, the worker finishes as "Completed" without calling the
                // calculator.
                if (_records.Count == 0)
                {
                    e.Result = "Completed";
                    return;
                }
                ResistivityCalculator calculator = new ResistivityCalculator(_dep.Language);
                // Runs on the worker thread; the calculator receives the worker so it can report
                // progress and read cancellation.
                Results = calculator.Calculate(_records, SoilModelLayer, SoilModelZone, _average, sender as BackgroundWorker);
                // A null or empty result returns without setting e.Result, so the completion
                // handler sees a null result instead of "Completed".
                if (Results == null)
                {
                    return;
                }
                if (Results.Count > 0)
                {
                    // The combo belongs to the UI thread, so its update is marshalled with Invoke,
                    // which also blocks until the combo is filled.
                    Invoke(new MethodInvoker(FillResultsCombo));
                }
                else
                {
                    return;
                }
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                }
                e.Result = "Completed";
            }
            catch (Exception ex)
            {
                // An exception after cancellation counts as a cancellation. Any other exception
                // shows its message in a warning.
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    StaticMethods.ShowWarning("Calculation error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Updates the progress bar of the main window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerTable_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Reconfigures the main window bar to a 0 to 100 range on every report and shows
                // the reported percentage. Any failure, such as a missing main window, is ignored.
                Invoke(new MethodInvoker(() =>
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemProgressBar pb = (DevExpress.XtraEditors.Repository.RepositoryItemProgressBar)_dep.MainWindow.ProgressBarItem.Edit;
                    pb.Step = 1;
                    pb.PercentView = false;
                    pb.Minimum = 0;
                    pb.Maximum = 100;
                    _dep.MainWindow.ProgressBarItem.EditValue = e.ProgressPercentage;
                    _dep.MainWindow.ProgressBarItem.Refresh();
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Start the cursor to show the progress bar
        /// </summary>
        private void SetCursor()
        {
            try
            {
                string caption = System.Windows.Forms.Application.ProductName;
                string cancelContent = _dep.Language.Translate("ToolTipCancel");
                string message0 = _dep.Language.Translate("InitializingProcess");
                string message1 = _dep.Language.Translate("ExecutingProcess");
                string message2 = _dep.Language.Translate("FinishingProcess");
                CursorMode mode;
                // StopWithCancel is used only when no debugger is attached and HomerIsHere is
                // false; otherwise Start is used. The worker itself is handed to the cursor form.
                if (!Debugger.IsAttached && !_dep.HomerIsHere)
                {
                    mode = CursorMode.StopWithCancel;
                }
                else
                {
                    mode = CursorMode.Start;
                }
                // Any failure is written to the log, and RunCalculation's wait loop then depends
                // on CursorForm.MyForm being set some other way.
                CursorForm.Show(_dep.MainWindow, caption, message1, message2, cancelContent, message0, backgroundWorkerTable, mode);
            }
            catch (Exception ex)
            {
                StaticMethods.LogWriteLine("SetCursor" + ex.Message);
            }
        }

        /// <summary>
        /// Reset cursor
        /// </summary>
        public void CltCursor()
        {
            try
            {
                // Returns the main window's progress bar to 0 in the same 0 to 100 range, ignoring
                // any failure.
                DevExpress.XtraEditors.Repository.RepositoryItemProgressBar pb = (DevExpress.XtraEditors.Repository.RepositoryItemProgressBar)_dep.MainWindow.ProgressBarItem.Edit;
                pb.PercentView = false;
                pb.Minimum = 0;
                pb.Maximum = 100;
                _dep.MainWindow.ProgressBarItem.EditValue = 0;
                _dep.MainWindow.ProgressBarItem.Refresh();
            }
            catch (Exception)
            {
            }
        }
        #endregion 

        /// <summary>
        /// Same sequence as a deletion, plus a zone list update before the redraw, so the graph
        /// filter sees zones of the newly selected rows.
        /// </summary>
        private void gridResults_OnSelectedChanged(object sender, EventArgs e)
        {
            ResistivityUtil.LoadData(_dep);
            ReloadRecords();
            UpdateData(null);
            ResistivityUtil.UpdateZoneValuesForMainCombo(_dep, clbZone, _zoneItems);
            RefreshGraph();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base form release its controls.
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
        /// Builds and lays out every control. rgOptions and rgSR are bound to DepthProbes and
        /// UseResistance through bsSoilParameter, and the worker reports progress, while
        /// cancellation support is switched on later in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoilResistivityCalculations));
            this.pnMain = new DevExpress.XtraEditors.PanelControl();
            this.lblPalette = new DevExpress.XtraEditors.LabelControl();
            this.cboGraphicsPalletes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbAverage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMetodo = new DevExpress.XtraEditors.LabelControl();
            this.btExportar = new DevExpress.XtraEditors.SimpleButton();
            this.lblAverage = new DevExpress.XtraEditors.LabelControl();
            this.btCalculate = new DevExpress.XtraEditors.SimpleButton();
            this.seArea = new DevExpress.XtraEditors.LabelControl();
            this.seMinimum = new DevExpress.XtraEditors.LabelControl();
            this.lblZone = new DevExpress.XtraEditors.LabelControl();
            this.lblMinimum = new DevExpress.XtraEditors.LabelControl();
            this.clbZone = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pnGraph = new System.Windows.Forms.Panel();
            this.picGraph = new System.Windows.Forms.PictureBox();
            this.lblOptions = new DevExpress.XtraEditors.LabelControl();
            this.lblSR = new DevExpress.XtraEditors.LabelControl();
            this.btHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblDeviationUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblAverageUnit = new DevExpress.XtraEditors.LabelControl();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.bsSoilParameter = new System.Windows.Forms.BindingSource(this.components);
            this.rgSR = new DevExpress.XtraEditors.RadioGroup();
            this.lblOptionsAuto = new DevExpress.XtraEditors.LabelControl();
            this.lblSRAuto = new DevExpress.XtraEditors.LabelControl();
            this.gridResults = new XGSLab.Controls.StandardGrid();
            this.lblDeviation = new DevExpress.XtraEditors.LabelControl();
            this.btRefreshGraph = new DevExpress.XtraEditors.SimpleButton();
            this.seDeviation = new DevExpress.XtraEditors.TextEdit();
            this.lblMeanValue = new DevExpress.XtraEditors.LabelControl();
            this.seAverage = new UnitSpinEdit();
            this.lblGraph = new DevExpress.XtraEditors.LabelControl();
            this.btCopyGraph = new DevExpress.XtraEditors.SimpleButton();
            this.chkOutliers = new DevExpress.XtraEditors.CheckEdit();
            this.scrollMain = new DevExpress.XtraEditors.XtraScrollableControl();
            this.backgroundWorkerTable = new System.ComponentModel.BackgroundWorker();
            this.bsSoilZoneItems = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).BeginInit();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGraphicsPalletes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbZone.Properties)).BeginInit();
            this.pnGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSoilParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDeviation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutliers.Properties)).BeginInit();
            this.scrollMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsSoilZoneItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.AllowTouchScroll = true;
            this.pnMain.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnMain.Appearance.Options.UseBackColor = true;
            this.pnMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnMain.Controls.Add(this.lblPalette);
            this.pnMain.Controls.Add(this.cboGraphicsPalletes);
            this.pnMain.Controls.Add(this.cbAverage);
            this.pnMain.Controls.Add(this.lblMetodo);
            this.pnMain.Controls.Add(this.btExportar);
            this.pnMain.Controls.Add(this.lblAverage);
            this.pnMain.Controls.Add(this.btCalculate);
            this.pnMain.Controls.Add(this.seArea);
            this.pnMain.Controls.Add(this.seMinimum);
            this.pnMain.Controls.Add(this.lblZone);
            this.pnMain.Controls.Add(this.lblMinimum);
            this.pnMain.Controls.Add(this.clbZone);
            this.pnMain.Controls.Add(this.pnGraph);
            this.pnMain.Controls.Add(this.lblOptions);
            this.pnMain.Controls.Add(this.lblSR);
            this.pnMain.Controls.Add(this.btHelp);
            this.pnMain.Controls.Add(this.lblDeviationUnit);
            this.pnMain.Controls.Add(this.lblAverageUnit);
            this.pnMain.Controls.Add(this.rgOptions);
            this.pnMain.Controls.Add(this.rgSR);
            this.pnMain.Controls.Add(this.lblOptionsAuto);
            this.pnMain.Controls.Add(this.lblSRAuto);
            this.pnMain.Controls.Add(this.gridResults);
            this.pnMain.Controls.Add(this.lblDeviation);
            this.pnMain.Controls.Add(this.btRefreshGraph);
            this.pnMain.Controls.Add(this.seDeviation);
            this.pnMain.Controls.Add(this.lblMeanValue);
            this.pnMain.Controls.Add(this.seAverage);
            this.pnMain.Controls.Add(this.lblGraph);
            this.pnMain.Controls.Add(this.btCopyGraph);
            this.pnMain.Controls.Add(this.chkOutliers);
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.MinimumSize = new System.Drawing.Size(1000, 710);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(1000, 710);
            this.pnMain.TabIndex = 478;
            // 
            // lblPalette
            // 
            this.lblPalette.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPalette.Appearance.Options.UseBackColor = true;
            this.lblPalette.Location = new System.Drawing.Point(775, 339);
            this.lblPalette.Name = "lblPalette";
            this.lblPalette.Size = new System.Drawing.Size(41, 13);
            this.lblPalette.TabIndex = 599;
            this.lblPalette.Text = "Palette";
            // 
            // cboGraphicsPalletes
            // 
            this.cboGraphicsPalletes.Location = new System.Drawing.Point(906, 336);
            this.cboGraphicsPalletes.Name = "cboGraphicsPalletes";
            this.cboGraphicsPalletes.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cboGraphicsPalletes.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboGraphicsPalletes.Properties.Appearance.Options.UseBackColor = true;
            this.cboGraphicsPalletes.Properties.Appearance.Options.UseForeColor = true;
            this.cboGraphicsPalletes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboGraphicsPalletes.Properties.DropDownRows = 2;
            this.cboGraphicsPalletes.Size = new System.Drawing.Size(65, 20);
            this.cboGraphicsPalletes.TabIndex = 598;
            // 
            // cbAverage
            // 
            this.cbAverage.Location = new System.Drawing.Point(906, 391);
            this.cbAverage.Name = "cbAverage";
            this.cbAverage.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cbAverage.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAverage.Properties.Appearance.Options.UseBackColor = true;
            this.cbAverage.Properties.Appearance.Options.UseForeColor = true;
            this.cbAverage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAverage.Size = new System.Drawing.Size(65, 20);
            this.cbAverage.TabIndex = 28;
            this.cbAverage.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cbAverage_CloseUp);
            // 
            // lblMetodo
            // 
            this.lblMetodo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodo.Appearance.Options.UseBackColor = true;
            this.lblMetodo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMetodo.Location = new System.Drawing.Point(775, 394);
            this.lblMetodo.Name = "lblMetodo";
            this.lblMetodo.Size = new System.Drawing.Size(24, 13);
            this.lblMetodo.TabIndex = 27;
            this.lblMetodo.Text = "Model";
            // 
            // btExportar
            // 
            this.btExportar.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btExportar.Appearance.Options.UseForeColor = true;
            this.btExportar.Location = new System.Drawing.Point(906, 490);
            this.btExportar.Name = "btExportar";
            this.btExportar.Size = new System.Drawing.Size(65, 23);
            this.btExportar.TabIndex = 597;
            this.btExportar.Text = "Export";
            this.btExportar.Click += new System.EventHandler(this.btExportar_Click);
            // 
            // lblAverage
            // 
            this.lblAverage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAverage.Appearance.Options.UseBackColor = true;
            this.lblAverage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAverage.Location = new System.Drawing.Point(775, 467);
            this.lblAverage.Name = "lblAverage";
            this.lblAverage.Size = new System.Drawing.Size(62, 13);
            this.lblAverage.TabIndex = 25;
            this.lblAverage.Text = "Average";
            // 
            // btCalculate
            // 
            this.btCalculate.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btCalculate.Appearance.Options.UseForeColor = true;
            this.btCalculate.Location = new System.Drawing.Point(906, 362);
            this.btCalculate.Name = "btCalculate";
            this.btCalculate.Size = new System.Drawing.Size(65, 23);
            this.btCalculate.TabIndex = 596;
            this.btCalculate.Text = "Calculate";
            this.btCalculate.Click += new System.EventHandler(this.btCalculate_Click);
            // 
            // seArea
            // 
            this.seArea.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.seArea.Appearance.BorderColor = System.Drawing.Color.Black;
            this.seArea.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.seArea.Appearance.Options.UseBackColor = true;
            this.seArea.Appearance.Options.UseBorderColor = true;
            this.seArea.Appearance.Options.UseForeColor = true;
            this.seArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.seArea.Location = new System.Drawing.Point(906, 438);
            this.seArea.MaximumSize = new System.Drawing.Size(65, 20);
            this.seArea.MinimumSize = new System.Drawing.Size(65, 20);
            this.seArea.Name = "seArea";
            this.seArea.Size = new System.Drawing.Size(65, 20);
            this.seArea.TabIndex = 1;
            // 
            // seMinimum
            // 
            this.seMinimum.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.seMinimum.Appearance.BorderColor = System.Drawing.Color.Black;
            this.seMinimum.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.seMinimum.Appearance.Options.UseBackColor = true;
            this.seMinimum.Appearance.Options.UseBorderColor = true;
            this.seMinimum.Appearance.Options.UseForeColor = true;
            this.seMinimum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.seMinimum.Location = new System.Drawing.Point(906, 464);
            this.seMinimum.MaximumSize = new System.Drawing.Size(65, 20);
            this.seMinimum.MinimumSize = new System.Drawing.Size(65, 20);
            this.seMinimum.Name = "seMinimum";
            this.seMinimum.Size = new System.Drawing.Size(65, 20);
            this.seMinimum.TabIndex = 2;
            // 
            // lblZone
            // 
            this.lblZone.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblZone.Appearance.Options.UseBackColor = true;
            this.lblZone.Appearance.Options.UseTextOptions = true;
            this.lblZone.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblZone.AutoEllipsis = true;
            this.lblZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZone.Location = new System.Drawing.Point(731, 79);
            this.lblZone.MaximumSize = new System.Drawing.Size(85, 20);
            this.lblZone.MinimumSize = new System.Drawing.Size(85, 20);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(85, 20);
            this.lblZone.TabIndex = 595;
            this.lblZone.Text = "Zones";
            this.lblZone.ToolTip = "Zones to display";
            // 
            // lblMinimum
            // 
            this.lblMinimum.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblMinimum.Appearance.Options.UseBackColor = true;
            this.lblMinimum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMinimum.Location = new System.Drawing.Point(775, 441);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new System.Drawing.Size(47, 13);
            this.lblMinimum.TabIndex = 15;
            this.lblMinimum.Text = "Minimum";
            // 
            // clbZone
            // 
            this.clbZone.Location = new System.Drawing.Point(835, 80);
            this.clbZone.MaximumSize = new System.Drawing.Size(65, 20);
            this.clbZone.MinimumSize = new System.Drawing.Size(65, 20);
            this.clbZone.Name = "clbZone";
            this.clbZone.Properties.AllowMultiSelect = true;
            this.clbZone.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.clbZone.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.clbZone.Properties.Appearance.Options.UseBackColor = true;
            this.clbZone.Properties.Appearance.Options.UseForeColor = true;
            this.clbZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clbZone.Properties.DropDownRows = 10;
            this.clbZone.Properties.ShowButtons = false;
            this.clbZone.Properties.ShowPopupCloseButton = false;
            this.clbZone.Size = new System.Drawing.Size(65, 20);
            this.clbZone.TabIndex = 594;
            this.clbZone.Leave += new System.EventHandler(this.clbZone_Leave);
            // 
            // pnGraph
            // 
            this.pnGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnGraph.Controls.Add(this.picGraph);
            this.pnGraph.Location = new System.Drawing.Point(568, 105);
            this.pnGraph.Name = "pnGraph";
            this.pnGraph.Size = new System.Drawing.Size(403, 220);
            this.pnGraph.TabIndex = 548;
            // 
            // picGraph
            // 
            this.picGraph.BackColor = System.Drawing.Color.White;
            this.picGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.picGraph.Location = new System.Drawing.Point(0, 0);
            this.picGraph.Margin = new System.Windows.Forms.Padding(0);
            this.picGraph.Name = "picGraph";
            this.picGraph.Size = new System.Drawing.Size(383, 200);
            this.picGraph.TabIndex = 516;
            this.picGraph.TabStop = false;
            // 
            // lblOptions
            // 
            this.lblOptions.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOptions.Appearance.Options.UseBackColor = true;
            this.lblOptions.Appearance.Options.UseTextOptions = true;
            this.lblOptions.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblOptions.AutoEllipsis = true;
            this.lblOptions.Location = new System.Drawing.Point(7, 31);
            this.lblOptions.MaximumSize = new System.Drawing.Size(180, 13);
            this.lblOptions.MinimumSize = new System.Drawing.Size(180, 13);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(180, 13);
            this.lblOptions.TabIndex = 591;
            this.lblOptions.Text = "Options";
            // 
            // lblSR
            // 
            this.lblSR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSR.Appearance.Options.UseBackColor = true;
            this.lblSR.Appearance.Options.UseTextOptions = true;
            this.lblSR.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblSR.AutoEllipsis = true;
            this.lblSR.Location = new System.Drawing.Point(7, 6);
            this.lblSR.MaximumSize = new System.Drawing.Size(180, 13);
            this.lblSR.MinimumSize = new System.Drawing.Size(180, 13);
            this.lblSR.Name = "lblSR";
            this.lblSR.Size = new System.Drawing.Size(180, 13);
            this.lblSR.TabIndex = 590;
            this.lblSR.Text = "Measurement";
            // 
            // btHelp
            // 
            this.btHelp.Location = new System.Drawing.Point(486, 26);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(65, 23);
            this.btHelp.TabIndex = 589;
            this.btHelp.Text = "Help";
            this.btHelp.Click += new System.EventHandler(this.showHelpButton_Click);
            // 
            // lblDeviationUnit
            // 
            this.lblDeviationUnit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviationUnit.Appearance.Options.UseBackColor = true;
            this.lblDeviationUnit.Appearance.Options.UseTextOptions = true;
            this.lblDeviationUnit.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.lblDeviationUnit.AutoEllipsis = true;
            this.lblDeviationUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeviationUnit.Location = new System.Drawing.Point(731, 53);
            this.lblDeviationUnit.Name = "lblDeviationUnit";
            this.lblDeviationUnit.Size = new System.Drawing.Size(94, 20);
            this.lblDeviationUnit.TabIndex = 556;
            this.lblDeviationUnit.Text = "Ω·m";
            // 
            // lblAverageUnit
            // 
            this.lblAverageUnit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAverageUnit.Appearance.Options.UseBackColor = true;
            this.lblAverageUnit.Appearance.Options.UseTextOptions = true;
            this.lblAverageUnit.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.lblAverageUnit.AutoEllipsis = true;
            this.lblAverageUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAverageUnit.Location = new System.Drawing.Point(731, 27);
            this.lblAverageUnit.Name = "lblAverageUnit";
            this.lblAverageUnit.Size = new System.Drawing.Size(94, 20);
            this.lblAverageUnit.TabIndex = 552;
            this.lblAverageUnit.Text = "Ω·m";
            // 
            // rgOptions
            // 
            this.rgOptions.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsSoilParameter, "DepthProbes", true));
            this.rgOptions.Location = new System.Drawing.Point(184, 27);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgOptions.Properties.Appearance.Options.UseBackColor = true;
            this.rgOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOptions.Properties.Columns = 2;
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Depth"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Resistance")});
            this.rgOptions.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgOptions.Size = new System.Drawing.Size(154, 22);
            this.rgOptions.TabIndex = 586;
            this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // bsSoilParameter
            // 
            this.bsSoilParameter.DataSource = typeof(XGSLabData.db.SoilParameter);
            // 
            // rgSR
            // 
            this.rgSR.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsSoilParameter, "UseResistance", true));
            this.rgSR.Location = new System.Drawing.Point(184, 2);
            this.rgSR.Name = "rgSR";
            this.rgSR.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgSR.Properties.Appearance.Options.UseBackColor = true;
            this.rgSR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgSR.Properties.Columns = 2;
            this.rgSR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Resistivity"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Resistance")});
            this.rgSR.Size = new System.Drawing.Size(154, 22);
            this.rgSR.TabIndex = 585;
            this.rgSR.SelectedIndexChanged += new System.EventHandler(this.rgSR_SelectedIndexChanged);
            // 
            // lblOptionsAuto
            // 
            this.lblOptionsAuto.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionsAuto.Appearance.Options.UseBackColor = true;
            this.lblOptionsAuto.Appearance.Options.UseTextOptions = true;
            this.lblOptionsAuto.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblOptionsAuto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOptionsAuto.Location = new System.Drawing.Point(7, 31);
            this.lblOptionsAuto.MaximumSize = new System.Drawing.Size(0, 200);
            this.lblOptionsAuto.Name = "lblOptionsAuto";
            this.lblOptionsAuto.Size = new System.Drawing.Size(0, 13);
            this.lblOptionsAuto.TabIndex = 584;
            this.lblOptionsAuto.Text = "Options";
            // 
            // lblSRAuto
            // 
            this.lblSRAuto.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSRAuto.Appearance.Options.UseBackColor = true;
            this.lblSRAuto.Appearance.Options.UseTextOptions = true;
            this.lblSRAuto.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblSRAuto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSRAuto.Location = new System.Drawing.Point(7, 6);
            this.lblSRAuto.MaximumSize = new System.Drawing.Size(0, 200);
            this.lblSRAuto.Name = "lblSRAuto";
            this.lblSRAuto.Size = new System.Drawing.Size(0, 13);
            this.lblSRAuto.TabIndex = 575;
            this.lblSRAuto.Text = "Measurement";
            // 
            // gridResults
            // 
            this.gridResults.Location = new System.Drawing.Point(3, 55);
            this.gridResults.Name = "gridResults";
            this.gridResults.ShowCancelEditButton = false;
            this.gridResults.ShowEditButtons = true;
            this.gridResults.ShowMoveButtons = true;
            this.gridResults.ShowOtherButtons = false;
            this.gridResults.Size = new System.Drawing.Size(548, 637);
            this.gridResults.TabIndex = 573;
            // 
            // lblDeviation
            // 
            this.lblDeviation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviation.Appearance.Options.UseBackColor = true;
            this.lblDeviation.Appearance.Options.UseTextOptions = true;
            this.lblDeviation.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblDeviation.AutoEllipsis = true;
            this.lblDeviation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeviation.Location = new System.Drawing.Point(626, 53);
            this.lblDeviation.MaximumSize = new System.Drawing.Size(85, 20);
            this.lblDeviation.MinimumSize = new System.Drawing.Size(85, 20);
            this.lblDeviation.Name = "lblDeviation";
            this.lblDeviation.Size = new System.Drawing.Size(85, 20);
            this.lblDeviation.TabIndex = 557;
            this.lblDeviation.Text = "Std. deviation";
            // 
            // btRefreshGraph
            // 
            this.btRefreshGraph.Location = new System.Drawing.Point(906, 78);
            this.btRefreshGraph.Name = "btRefreshGraph";
            this.btRefreshGraph.Size = new System.Drawing.Size(65, 23);
            this.btRefreshGraph.TabIndex = 3;
            this.btRefreshGraph.Text = "Refresh";
            this.btRefreshGraph.Click += new System.EventHandler(this.GraphRefreshButton_Click);
            // 
            // seDeviation
            // 
            this.seDeviation.Location = new System.Drawing.Point(835, 54);
            this.seDeviation.Name = "seDeviation";
            this.seDeviation.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.seDeviation.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seDeviation.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.seDeviation.Properties.Appearance.Options.UseBackColor = true;
            this.seDeviation.Properties.Appearance.Options.UseFont = true;
            this.seDeviation.Properties.Appearance.Options.UseForeColor = true;
            this.seDeviation.Properties.Appearance.Options.UseTextOptions = true;
            this.seDeviation.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.seDeviation.Size = new System.Drawing.Size(65, 20);
            this.seDeviation.TabIndex = 2;
            // 
            // lblMeanValue
            // 
            this.lblMeanValue.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblMeanValue.Appearance.Options.UseBackColor = true;
            this.lblMeanValue.Appearance.Options.UseTextOptions = true;
            this.lblMeanValue.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblMeanValue.AutoEllipsis = true;
            this.lblMeanValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeanValue.Location = new System.Drawing.Point(626, 27);
            this.lblMeanValue.MaximumSize = new System.Drawing.Size(85, 20);
            this.lblMeanValue.MinimumSize = new System.Drawing.Size(85, 20);
            this.lblMeanValue.Name = "lblMeanValue";
            this.lblMeanValue.Size = new System.Drawing.Size(85, 20);
            this.lblMeanValue.TabIndex = 553;
            this.lblMeanValue.Text = "Average value";
            // 
            // seAverage
            // 
            this.seAverage.UnitSystem = UnitSystem.Metric;
            this.seAverage.Location = new System.Drawing.Point(835, 28);
            this.seAverage.Increment = 1D;
            this.seAverage.Name = "seAverage";
            this.seAverage.ShowUnit = false;
            this.seAverage.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.seAverage.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seAverage.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.seAverage.Properties.Appearance.Options.UseBackColor = true;
            this.seAverage.Properties.Appearance.Options.UseFont = true;
            this.seAverage.Properties.Appearance.Options.UseForeColor = true;
            this.seAverage.Properties.Appearance.Options.UseTextOptions = true;
            this.seAverage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.seAverage.Size = new System.Drawing.Size(65, 20);
            this.seAverage.TabIndex = 1;
            this.seAverage.MinValue = 0D;
            this.seAverage.Value = null;
            // 
            // lblGraph
            // 
            this.lblGraph.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblGraph.Appearance.Options.UseBackColor = true;
            this.lblGraph.Location = new System.Drawing.Point(572, 6);
            this.lblGraph.Name = "lblGraph";
            this.lblGraph.Size = new System.Drawing.Size(148, 13);
            this.lblGraph.TabIndex = 549;
            this.lblGraph.Text = "Graph";
            // 
            // btCopyGraph
            // 
            this.btCopyGraph.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btCopyGraph.ImageOptions.Image")));
            this.btCopyGraph.Location = new System.Drawing.Point(568, 78);
            this.btCopyGraph.Name = "btCopyGraph";
            this.btCopyGraph.Size = new System.Drawing.Size(24, 24);
            this.btCopyGraph.TabIndex = 547;
            this.btCopyGraph.Click += new System.EventHandler(this.copyGraphToClipboardButton_Click);
            // 
            // chkOutliers
            // 
            this.chkOutliers.Location = new System.Drawing.Point(892, 28);
            this.chkOutliers.Name = "chkOutliers";
            this.chkOutliers.Properties.Appearance.Options.UseTextOptions = true;
            this.chkOutliers.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkOutliers.Properties.Caption = "Outliers";
            this.chkOutliers.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkOutliers.Size = new System.Drawing.Size(79, 19);
            this.chkOutliers.TabIndex = 559;
            // 
            // scrollMain
            // 
            this.scrollMain.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.scrollMain.Appearance.Options.UseBackColor = true;
            this.scrollMain.AutoScrollMinSize = new System.Drawing.Size(1060, 660);
            this.scrollMain.Controls.Add(this.pnMain);
            this.scrollMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollMain.Location = new System.Drawing.Point(0, 0);
            this.scrollMain.Name = "scrollMain";
            this.scrollMain.Size = new System.Drawing.Size(1064, 715);
            this.scrollMain.TabIndex = 479;
            // 
            // backgroundWorkerTable
            // 
            this.backgroundWorkerTable.WorkerReportsProgress = true;
            this.backgroundWorkerTable.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTable_DoWork);
            this.backgroundWorkerTable.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerTable_ProgressChanged);
            this.backgroundWorkerTable.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTable_RunWorkerCompleted);
            // 
            // bsSoilZoneItems
            // 
            this.bsSoilZoneItems.DataSource = typeof(XGSLabData.db.SoilZoneItems);
            // 
            // SoilResistivityCalculations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 715);
            this.Controls.Add(this.scrollMain);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "SoilResistivityCalculations";
            this.Text = "Soil Resistivity Calculations";
            this.Load += new System.EventHandler(this.SoilResistivityCalculations_Load);
            this.Leave += new System.EventHandler(this.SoilResistivityCalculations_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).EndInit();
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGraphicsPalletes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbZone.Properties)).EndInit();
            this.pnGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSoilParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDeviation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutliers.Properties)).EndInit();
            this.scrollMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsSoilZoneItems)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl pnMain;
        private DevExpress.XtraEditors.LabelControl lblMeanValue;
        private DevExpress.XtraEditors.LabelControl lblAverageUnit;
        private UnitSpinEdit seAverage;
        private DevExpress.XtraEditors.LabelControl lblGraph;
        private System.Windows.Forms.Panel pnGraph;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the graph image.
        /// </summary>
        public System.Windows.Forms.PictureBox picGraph;
        private DevExpress.XtraEditors.SimpleButton btCopyGraph;
        private DevExpress.XtraEditors.LabelControl lblDeviation;
        private DevExpress.XtraEditors.SimpleButton btRefreshGraph;
        private DevExpress.XtraEditors.LabelControl lblDeviationUnit;
        private DevExpress.XtraEditors.TextEdit seDeviation;
        private DevExpress.XtraEditors.CheckEdit chkOutliers;
        private DevExpress.XtraEditors.XtraScrollableControl scrollMain;
        /// <summary>
        /// Runs the table calculation. DoWork, ProgressChanged and RunWorkerCompleted are wired in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerTable;
        /// <summary>
        /// Wraps the grid view, binding source and navigator that all the handlers above act on.
        /// </summary>
        private XGSLab.Controls.StandardGrid gridResults;
        private DevExpress.XtraEditors.LabelControl lblSRAuto;
        private DevExpress.XtraEditors.LabelControl lblOptionsAuto;
        private System.Windows.Forms.BindingSource bsSoilParameter;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private DevExpress.XtraEditors.RadioGroup rgSR;
        private DevExpress.XtraEditors.SimpleButton btHelp;
        private DevExpress.XtraEditors.LabelControl lblOptions;
        private DevExpress.XtraEditors.LabelControl lblSR;
        private DevExpress.XtraEditors.LabelControl lblZone;
        private DevExpress.XtraEditors.CheckedComboBoxEdit clbZone;
        private DevExpress.XtraEditors.ComboBoxEdit cbAverage;
        private DevExpress.XtraEditors.LabelControl lblMetodo;
        private DevExpress.XtraEditors.LabelControl lblAverage;
        /// <summary>
        /// Label controls used as read-only boxes. Refresh clears their text, and they are enabled
        /// only in area-based modes.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl seArea;
        private DevExpress.XtraEditors.LabelControl seMinimum;
        private DevExpress.XtraEditors.LabelControl lblMinimum;
        private DevExpress.XtraEditors.SimpleButton btExportar;
        private DevExpress.XtraEditors.SimpleButton btCalculate;
        private System.Windows.Forms.BindingSource bsSoilZoneItems;
        /// <summary>
        /// Lists the graph palettes. Its selected index also decides the averaging method used by
        /// Calculate.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboGraphicsPalletes;
        private DevExpress.XtraEditors.LabelControl lblPalette;

        #endregion

    }
}
