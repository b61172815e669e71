/*
 * Lets the user pick a CAD drawing file and its drawing unit, keep a grid of per-layer import
 * rules bound to the project's local ImportData set, and then import the drawing into the project.
 * Reading the file fills _autocadContent. The rule dialog, scale detection and import all reuse
 * it, and btnImport_Click does nothing until it exists. The import click sets _appendRecords and
 * _backgroundOnly. Import then validates rows, stores the scale, clears project data by mode,
 * reads the file through CadManager and waits on an ImportAutodeskHandler worker. Rows can also be
 * saved to a file and loaded back, re-linked to libraries by CrcCode and description.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using devDept;
using devDept.Eyeshot.Translators;
using PRIROBEXLibrary.Enums;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Language = XGSLabGlobals.Strings.Language;
using AppGlobals = XGSLab.Controls.AppGlobals;
using MessageTypes = A.MessageKind;
using MessagesBuilder = A.MessageEntry;

namespace XGSLab.Forms
{
    /// <summary>
    /// Import screen built on BaseXtraForm that reaches the project through the inherited diy
    /// member; grid edits change the context's tracked ImportData entities directly, because the
    /// grid is bound to them.
    /// </summary>
    public class ImportForm : BaseXtraForm
    {
        #region variables -----------------------------
        /// <summary>
        /// Snapshots of the four conductor libraries, taken once in the constructor; the unbound
        /// Description column reads these lists, so library entries added later do not show there
        /// until a new form is created.
        /// </summary>
        private List<LibConductors> mlLibCond = [];
        private List<LibCables> mlLibCables = [];
        private List<LibLines> mlLibLines = [];
        private List<LibSC> mlLibSC = [];
        private CADCollection _cadCollection = new();
        /// <summary>
        /// Supplies the unit list: each entry's Description fills cmbScale, and its Coefficient is
        /// inverted into the stored od_Scale.
        /// </summary>
        private ConversionUM _conversionUM = new();
        /// <summary>
        /// Layers reported as missing by the import; Import clears it just before calling
        /// ImportAutodesk and lists its contents in one message afterwards when it is not empty.
        /// </summary>
        private List<object> _notFoundLayers = [];
        private System.Collections.Generic.SortedList<string, string> _blocksMappedList = null;
        /// <summary>
        /// Parsed drawing from the chosen file, null until ReadAutodeskDwg or btnDetectScale_Click
        /// reads one; it is passed to NewImportFormDialog and ImportAutodeskHandler, and
        /// btnImport_Click returns at once while it is null.
        /// </summary>
        private ReadAutodesk _autocadContent;
        /// <summary>
        /// Project unit system parsed from the settings; RefreshGrid uses it to choose metric or
        /// imperial masks for the depth, minimum length and rod length columns.
        /// </summary>
        private ProjectUnits _unit;
        /// <summary>
        /// Set true only around the dialog opened by mnuEditValues_Click, so that f_OnApply updates
        /// the row with the same ID instead of adding one, and skips the duplicate layer check.
        /// </summary>
        private bool _editRecord;
        /// <summary>
        /// Copied from chkAppend by btnImport_Click; when it is false and the import is not
        /// background-only, Import switches to ImportMode.All and deletes all project data first.
        /// </summary>
        private bool _appendRecords;
        /// <summary>
        /// True when every enabled row is a background row; Import then uses
        /// ImportMode.BackgroundOnly, skips the Successful-status question and the data clearing,
        /// and leaves the project status unchanged.
        /// </summary>
        private bool _backgroundOnly;
        #endregion

        #region controls ------------------------------
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsImportInfos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.ContextMenuStrip mnuGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private DevExpress.XtraEditors.XtraScrollableControl scrollBox;
        private DevExpress.XtraEditors.PanelControl panBottom;
        private DevExpress.XtraEditors.PanelControl panTop;
        private DevExpress.XtraEditors.GroupControl grpTop;
        private DevExpress.XtraEditors.GroupControl grpPath;
        private DevExpress.XtraEditors.LabelControl lblPath;
        private DevExpress.XtraEditors.LabelControl lblScale2;
        private DevExpress.XtraEditors.LabelControl lblScale;
        private DevExpress.XtraEditors.LabelControl lblScale1;
        private DevExpress.XtraEditors.TextEdit txtPath;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.PanelControl panMiddle;
        private DevExpress.XtraEditors.GroupControl grpImport;
        private DevExpress.XtraGrid.GridControl gcImportInfos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImportInfos;
        private DevExpress.XtraGrid.Columns.GridColumn colElectrode;
        private DevExpress.XtraGrid.Columns.GridColumn colLayer;
        private DevExpress.XtraGrid.Columns.GridColumn colTag;
        private DevExpress.XtraGrid.Columns.GridColumn colDepth;
        private DevExpress.XtraGrid.Columns.GridColumn colCondTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colDescriptionId;
        private DevExpress.XtraGrid.Columns.GridColumn colBName;
        private DevExpress.XtraGrid.Columns.GridColumn colBRodLength;
        private DevExpress.XtraGrid.Columns.GridColumn colKsi;
        private DevExpress.XtraGrid.Columns.GridColumn colKui;
        private DevExpress.XtraGrid.Columns.GridColumn colKsr;
        private DevExpress.XtraGrid.Columns.GridColumn colKur;
        private DevExpress.XtraEditors.PanelControl panNav;
        public DevExpress.XtraEditors.DataNavigator navData;
        private DevExpress.XtraGrid.Columns.GridColumn colBackground;
        private System.Windows.Forms.BindingSource bsProjectVariable;
        private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        private System.Windows.Forms.BindingSource bsConductorTyp;
        private System.Windows.Forms.BindingSource bsDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbDescription;
        private System.Windows.Forms.BindingSource bsLibrary;
        private DevExpress.XtraEditors.ComboBoxEdit cmbScale;
        private DevExpress.XtraGrid.Columns.GridColumn colLibrary;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbLibrary;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbConductorTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private System.Windows.Forms.BindingSource bsShieldTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colShieldType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbShieldStruct;
        private DevExpress.XtraGrid.Columns.GridColumn colMinLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkAppend;
        private DevExpress.XtraEditors.LabelControl lblImportOptions;
        private DevExpress.XtraEditors.LabelControl lblImportAppend;
        private DevExpress.XtraEditors.LabelControl lblImportBckOnly;
        private DevExpress.XtraEditors.CheckEdit chkOnlyBck;
        private DevExpress.XtraEditors.SimpleButton btnDetectScale;
        private DevExpress.XtraGrid.Columns.GridColumn colUreSource;
        private DevExpress.XtraGrid.Columns.GridColumn colUimSource;
        private DevExpress.XtraGrid.Columns.GridColumn colJreSource;
        private DevExpress.XtraGrid.Columns.GridColumn colJimSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIimSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIreSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFragmLev;
        private DevExpress.XtraGrid.Columns.GridColumn colISource;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiISource;
        private DevExpress.XtraGrid.Columns.GridColumn colVSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiVSource;
        private DevExpress.XtraGrid.Columns.GridColumn colJSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiJSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSV;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbSourceValue;
        #endregion

        #region events ------------------------------
        public event EventHandler OnImport;
        public event EventHandler OnAfterImport;

        #endregion ------------------------------

        #region constructor ------------------------------
        /// <summary>
        /// Reads the selected project variables, translates the form, snapshots the libraries and
        /// picks the initial scale unit; when no scale was saved, it also writes od_Scale on the
        /// project variable object read here.
        /// </summary>
        public ImportForm(IApplication aoApp) : base(aoApp)
        {
            // The controls must exist before the translation and combo setup below touch them.
            InitializeComponent();

            // app language
            XGSLabData.db.ProjectVariable vars = Functions.ReadSelectedProjectVariable(aoApp);

            diy.lenguaje.TraducirForm(this);
            diy.lenguaje.TraducirFormGrid(navData, Language.CAP_NAVIGATION);
            this.navData.Enabled = true;
            // Append stays off until txtPath_TextChanged confirms the chosen file can be opened;
            // Remove works at once on existing rows.
            this.navData.Buttons.Append.Enabled = false;
            this.navData.Buttons.Remove.Enabled = true;

            // ---inicializar variables
            mlLibCond = diy.Project.ctx.LibConductors.Local.ToList();
            mlLibCables = diy.Project.ctx.LibCables.Local.ToList();
            mlLibLines = diy.Project.ctx.LibLines.Local.ToList();
            mlLibSC = diy.Project.ctx.LibSC.Local.ToList();

            //populate cmbScale
            cmbScale.Properties.Items.Clear();
            // Replaces the fixed designer items with the distinct unit descriptions, so only units
            // known to the conversion table can be chosen.
            cmbScale.Properties.Items.AddRange(_conversionUM.listUM.Select(x => x.Description).Distinct().ToList());

            //Obtenemos el tamaño del plano de dibujo
            if (vars.od_Scale != 0) //coger salvado
            {
                // od_Scale holds the reciprocal of a unit coefficient, so inverting it recovers
                // the coefficient: a stored 100 gives 0.01.
                var coef = 1 / vars.od_Scale;
                // Matching allows a relative error of 1e-5, because the stored reciprocal may not
                // invert back exactly; for coef 0.01, any coefficient within 1e-7 of it counts.
                var difference = Math.Abs(coef * 0.00001);
                // The first unit inside the tolerance supplies the combo text.
                var found = _conversionUM.listUM.Where(i => Math.Abs(i.Coefficient - coef) <= difference).First();
                if (found is not null)
                {
                    cmbScale.Text = found.Description;
                }
            }
            else //coger del archivo
            {
                // With no saved scale, the unit comes from the drawing's own unit code when a
                // drawing is loaded; otherwise the first combo entry is selected and od_Scale is
                // set to 1.
                UnitConversion conversionUMFound = null;
                if (_autocadContent is not null)
                {
                    conversionUMFound = _conversionUM.listUM.Where(x => (int)x.UM == (int)_autocadContent.Units).First();
                }
                if (conversionUMFound is not null)
                {
                    cmbScale.Text = conversionUMFound.Description;
                    // Math.Pow(c, -1) is 1/c, the same reciprocal form that Import stores, so the
                    // branch above can find this unit again from the value.
                    vars.od_Scale = Math.Pow(conversionUMFound.Coefficient, -1); //para poner escala por defecto
                }
                else
                {
                    cmbScale.SelectedIndex = 0; //Metros por defecto
                    vars.od_Scale = 1;

                }
            }

            cmbScale.Refresh();

            // Enum.Parse throws if the setting text is not a ProjectUnits name, so construction
            // fails in that case.
            _unit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
        }

        #endregion constructor ------------------------------

        #region form ---------------------------------

        /// <summary>
        /// Runs after construction: fills the lookup sources for the module, fills empty Cover
        /// values, binds the grid, and adds the navigator and context-menu extras.
        /// </summary>
        private void ImportForm_Load(object sender, EventArgs e)
        {
            //Traducimos controles Read Only Combo Electrode para Shield------------------------------
            if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSShield || diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSLine)
            {
                // Shield and line modules show IdCondLib through cmbShieldStruct, so these two
                // translated entries map the values 0 and 1 to their captions.
                List<KeyValuePair<string, int>> shieldTypes = new()
                {
                    new KeyValuePair<string, int>(diy.lenguaje.Texto(Language.IMPRESION_3D), 0),
                    new KeyValuePair<string, int>(diy.lenguaje.Texto(Language.CLASICO), 1),
                };
                // Clearing first forces the binding source to rebind, even if it already held a
                // list.
                this.bsShieldTyp.DataSource = null;
                this.bsShieldTyp.DataSource = shieldTypes;
            }
            else
            {
                // Other modules fill the library, conductor type and description lookups used by
                // the conductor columns.
                Funciones.PopulateConductorLibs(diy, bsLibrary, bsConductorTyp, bsDescription);
            }

            //Traducimos controles ------------------------------
            diy.lenguaje.TraducirForm(this);

            RefreshGrid();
            Funciones.FillComboRepoLibConductors(diy);
            // Rows with an empty Cover get the default description only when the project holds a
            // default soil material whose Rho, Epsr and Mur are all zero; SingleOrDefault throws
            // if more than one such material exists.
            if (diy.Project.ctx.LibMaterials.Local.SingleOrDefault(x => x.Description == Algoritmo.DESCR_DEFAULT && x.Type == MaterialType.Soil.ToString() && x.Rho == 0 && x.Epsr == 0 && x.Mur == 0) is not null)
            {
                foreach (ImportData item in diy.Project.ctx.ImportData.Local.ToList())
                {
                    if (item.Cover == "")
                    {
                        item.Cover = Algoritmo.DESCR_DEFAULT;
                    }
                }
            }

            // Rebinds after the Cover fill-in so the grid shows the updated rows.
            RefreshDataSource();

            // Custom navigator buttons are added here at run time; CustomAction dispatches on
            // their Tag strings.
            AddButton();

            //traducir contextmenu-----------------
            mnuDelete.Text = diy.lenguaje.Texto(Language.CAP_DELETE);
            mnuDelete.Image = Properties.Resources.Clear_16x16;
            //Añadimos entradas al Menú
            var item2 = new ToolStripMenuItem(diy.lenguaje.Texto(Language.EDIT_VALUES), null, this.mnuEditValues_Click) { Image = Properties.Resources.Edit_16x16 };
            // The edit entry is added at run time next to the designer's Delete item; it opens the
            // row dialog when exactly one row is selected.
            mnuGrid.Items.Add(item2);
        }

        /// <summary>
        /// Setting null before the new list makes the grid drop the old one; ToBindingList keeps
        /// the binding list and the context's local set in step, so deletes in the grid and adds to
        /// the DbSet each show up on the other side.
        /// </summary>
        private void RefreshDataSource()
        {
            this.bsImportInfos.DataSource = null;
            this.bsImportInfos.DataSource = diy.Project.ctx.ImportData.Local.ToBindingList();
        }

        /// <summary>
        /// Sets captions, tooltips, unit masks and column visibility for the current language, the
        /// BN setting and the module; a column can be shown or hidden more than once, and the last
        /// call decides, so the order of the blocks matters.
        /// </summary>
        public void RefreshGrid()
        {
            // Filtering is switched off per column, on top of the view-wide filter options set in
            // InitializeComponent.
            foreach (GridColumn it in gvImportInfos.Columns)
            {
                it.OptionsFilter.AllowFilter = false;
            }

            //traducir menús -----------------
            DevExpress.XtraGrid.Columns.GridColumn enabled = gvImportInfos.Columns.ColumnByFieldName("Enabled");
            enabled.Caption = diy.lenguaje.Texto(Language.ENABLED);
            enabled.ToolTip = diy.lenguaje.Texto(Language.IMPORT_ENABLED_COLTOOLTIP);

            DevExpress.XtraGrid.Columns.GridColumn background = gvImportInfos.Columns.ColumnByFieldName("Background");
            background.Caption = diy.lenguaje.Texto(Language.CAP_BACKGROUND_SHORT);
            background.ToolTip = diy.lenguaje.Texto(Language.IMPORT_BACKGROUND_COLTOOLTIP);

            DevExpress.XtraGrid.Columns.GridColumn tx = gvImportInfos.Columns.ColumnByFieldName("Layer");
            tx.Caption = diy.lenguaje.Texto(Language.CAP_LAYER);
            tx.ToolTip = Language.IMPORT_LAYER_COLTOOLTIP + diy.lenguaje.Texto(Language.CAP_LAYER);

            DevExpress.XtraGrid.Columns.GridColumn electrode = gvImportInfos.Columns.ColumnByFieldName("Electrode");
            electrode.Caption = diy.lenguaje.Texto(Language.CAP_ELECTRODE);
            electrode.ToolTip = diy.lenguaje.Texto(Language.IMPORT_ELECTRODE_COLTOOLTIP);

            DevExpress.XtraGrid.Columns.GridColumn tag = gvImportInfos.Columns.ColumnByFieldName("Tag");
            tag.Caption = diy.lenguaje.Texto(Language.CAP_RM);
            tag.ToolTip = diy.lenguaje.Texto(Language.IMPORT_RM_COLTOOLTIP);

            DevExpress.XtraGrid.Columns.GridColumn depth = gvImportInfos.Columns.ColumnByFieldName("Deltaz");
            depth.ToolTip = diy.lenguaje.Texto(Language.IMPORT_DEPTH_COLTOOLTIP);
            // The mask follows the project units parsed in the constructor; MinLength and RodL get
            // the same call.
            ColumnFormat.SetUnitMask(depth, (_unit == ProjectUnits.Metric) ? UnitSystem.Metric : UnitSystem.Imperial, 0.0, 1.0);

            DevExpress.XtraGrid.Columns.GridColumn min = gvImportInfos.Columns.ColumnByFieldName("MinLength");
            min.Caption = diy.lenguaje.Texto(Language.IMPORT_MIN);
            min.ToolTip = diy.lenguaje.Texto(Language.IMPORT_MIN_COLTOOLTIP);
            ColumnFormat.SetUnitMask(min, (_unit == ProjectUnits.Metric) ? UnitSystem.Metric : UnitSystem.Imperial, 0.0, 1.0);

            DevExpress.XtraGrid.Columns.GridColumn bName = gvImportInfos.Columns.ColumnByFieldName("RodBlockName");
            bName.Caption = diy.lenguaje.Texto(Language.CABLE_ALPHA1);
            bName.ToolTip = diy.lenguaje.Texto(Language.CABLE_ALPHA1_TOOLTIP);

            DevExpress.XtraGrid.Columns.GridColumn rodLength = gvImportInfos.Columns.ColumnByFieldName("RodL");
            rodLength.ToolTip = diy.lenguaje.Texto(Language.ROD_LENGTH_TOOLTIP);
            ColumnFormat.SetUnitMask(rodLength, (_unit == ProjectUnits.Metric) ? UnitSystem.Metric : UnitSystem.Imperial, 0.0, 1.0);

            gvImportInfos.Columns.ColumnByFieldName("Conductor").Caption = diy.lenguaje.Texto(Language.CAP_CONDUCTOR);

            gvImportInfos.Columns.ColumnByFieldName("IdCondLib").Caption = diy.lenguaje.Texto(Language.CAP_ID_CONDUCTOR);

            // Looked up by Name rather than FieldName: colDescription is named Description in
            // InitializeComponent, and it is an unbound column filled by
            // gvImportInfos_CustomUnboundColumnData.
            gvImportInfos.Columns.ColumnByName("Description").Caption = diy.lenguaje.Texto(Language.CAP_DESCRIPTION);

            gvImportInfos.Columns.ColumnByName("colSV").Caption = diy.lenguaje.Texto(Language.CAP_CONDUCTOR_TYPE);

            DevExpress.XtraGrid.Columns.GridColumn rodQ = gvImportInfos.Columns.ColumnByName("colFragmLev");
            rodQ.Caption = diy.lenguaje.Texto(Language.CAP_GROUND_ROD);
            rodQ.ToolTip = diy.lenguaje.Texto(Language.IMPORT_SOURCE_COLTOOPTIP);

            gvImportInfos.Columns.ColumnByName("colVSource").ToolTip = diy.lenguaje.Texto(Language.VSOURCE_TOOLTIP);

            gvImportInfos.Columns.ColumnByName("colPhiVSource").ToolTip = diy.lenguaje.Texto(Language.PHIVSOURCE_TOOLTIP);

            gvImportInfos.Columns.ColumnByName("colJSource").ToolTip = diy.lenguaje.Texto(Language.JSOURCE_TOOLTIP);

            gvImportInfos.Columns.ColumnByName("colPhiJSource").ToolTip = diy.lenguaje.Texto(Language.PHIJSOURCE_TOOLTIP);

            gvImportInfos.Columns.ColumnByName("colISource").ToolTip = diy.lenguaje.Texto(Language.ISOURCE_TOOLTIP);

            gvImportInfos.Columns.ColumnByName("colPhiISource").ToolTip = diy.lenguaje.Texto(Language.PHIISOURCE_TOOLTIP);

            //Los de shield
            if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSShield || diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSLine)
            {
                gvImportInfos.Columns.ColumnByName("colShieldType").Caption = diy.lenguaje.Texto(Language.CAP_CONDUCTOR_TYPE);
            }

            //Ponemos visible/invisible las columnas de Pica
            if (diy.Settings.BN == 0)
            {
                // diy.Settings.BN 0 hides the I, V, J and Phi source columns, and 1 hides the re
                // and im ones; any other value hides neither set here.
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colISource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colPhiISource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colVSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colPhiVSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colJSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colPhiJSource");
            }
            if (diy.Settings.BN == 1)
            {
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colUreSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colUimSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colIreSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colIimSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colJreSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colJimSource");
            }

            //Ponemos no visible/visible las columnas de conductor y noCondModules
            if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSLab || diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSLabSMK || diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSShield)
            {
                // These three modules show the four K columns and hide colSV and all twelve source
                // columns, whatever the BN blocks above chose.
                FormUtils.UserCanSeeColumn(gvImportInfos, "Ksi");
                FormUtils.UserCanSeeColumn(gvImportInfos, "Kui");
                FormUtils.UserCanSeeColumn(gvImportInfos, "Ksr");
                FormUtils.UserCanSeeColumn(gvImportInfos, "Kur");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colSV");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colIreSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colIimSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colUreSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colUimSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colJreSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colJimSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colISource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colPhiISource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colVSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colPhiVSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colJSource");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colPhiJSource");
            }

            //Los de shield
            if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSShield || diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSLine)
            {
                // XGSShield passes through both module blocks; shield and line modules return here
                // with colShieldType still visible.
                FormUtils.UserCanSeeColumn(gvImportInfos, "Electrode");
                FormUtils.UserCanSeeColumn(gvImportInfos, "Conductor");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colCondTyp");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "Description");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colSV");
                FormUtils.NotUserCanSeeColumn(gvImportInfos, "colFragmLev");
                return;
            }

            // Every module not returned above hides the shield type column.
            FormUtils.NotUserCanSeeColumn(gvImportInfos, "colShieldType");
        }

        /// <summary>
        /// grpTop and grpImport start disabled in InitializeComponent, and no other code in this
        /// form enables them, so the user can only work with the form after a call with true.
        /// </summary>
        public void ShowBoxes(bool bEnable = true)
        {
            this.grpPath.Enabled = bEnable;
            this.grpTop.Enabled = bEnable;
            this.grpImport.Enabled = bEnable;
        }



        /// <summary>
        /// Import Records
        /// </summary>
        public void Import()
        {
            // Every exit, including the early returns and exceptions, passes through the finally
            // block that calls VaciarConductores.
            try
            {
                // Pushes any cell still being edited into its entity before the rows are
                // validated.
                this.bsImportInfos.EndEdit();

                bool isShieldOrLineModule = false;

                if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSShield)
                {
                    isShieldOrLineModule = true;
                }
                else if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.XGSLine)
                {
                    isShieldOrLineModule = true;
                }

                List<ImportData> ld = [];

                //recortar todos campos de grid.
                TrimGridFields();

                // A project with status Successful triggers a question: No disables and clears the
                // import options and leaves, while Yes wipes results, elements and lines and sets
                // the status to Error. Background-only imports skip the question and keep the
                // data.
                if (diy.Status.Current == XGSLabGlobals.Enums.XGSLabStatusEnum.Successful && !_backgroundOnly)
                {
                    if ((FormUtils.Pregunta(diy.lenguaje.Texto(Language.QUESTION_IMPORT_DATAAPPEND), "")) == false) //clear data
                    {
                        //Out as it's an import record
                        CheckImportOpt(false);
                        this.VaciarConductores();

                        return;
                    }
                    else //eliminar todos los datos del proyecto
                    {
                        //Los resultados, borrar
                        diy.Results.EliminarTodosResultados();
                        diy.pb.Clear();
                        diy.OnElements.Clear();
                        diy.OffElements.Clear();
                        diy.Lines.EliminarTodosLines();
                        // Once the status is Error, a repeated call does not ask the question
                        // again.
                        diy.Status.Current = XGSLabGlobals.Enums.XGSLabStatusEnum.Error;
                    }
                }

                //Comprobar que la capa es correcta-----------------------------------------------
                if (diy.Project.ctx.ImportData.Local.Count <= 0)
                {
                    FormUtils.Mensaje(diy.lenguaje.Texto(Language.MESS_IMPORT_NO_LIST));
                    return;
                }

                List<ImportData> lImportData;
                // Only enabled rows are validated below, though the empty-list check above counts
                // all rows.
                lImportData = diy.Project.ctx.ImportData.Local.Where(i => i.Enabled).ToList();

                foreach (var item in lImportData)
                {
                    // The duplicate check covers every row, enabled or not, with the same
                    // Background, Layer and RodBlockName; ld includes the current row, so a count
                    // of 2 means one clash. Example: two non-background rows on layer E1 with
                    // block "" stop the import with E1 in the message.
                    ld = diy.Project.ctx.ImportData.Local.Where(i => i.Background == item.Background && i.Layer == item.Layer && i.RodBlockName == item.RodBlockName).ToList();
                    if (ld.Count > 1)
                    {
                        string strMsg = diy.lenguaje.Texto(Language.MSG_IMPORT_CAPTURAE_MULTIPLE_SOURCES_EXIST) + Environment.NewLine + ld[0].Layer;
                        AppGlobals.Messages.AddMessage(MessageTypes.Errors, Algoritmo.MSG_IMPORT, strMsg, false);
                        FormUtils.mensajeVentana(strMsg);
                        return;
                    }

                    // Shield and line modules skip the conductor checks; elsewhere, each
                    // non-background row needs a library, a type index of at least 0 and a
                    // conductor ID, and that conductor must exist.
                    if (isShieldOrLineModule == false)//We don't do more check with XGSLine or XGSShield
                    {
                        if (!(item.Background))
                        {
                            if (!((item.IdCondLib != 0 && item.IdCondType >= 0 && item.IdCond != 0)))
                            {
                                string strMsg = diy.lenguaje.Texto(Language.MESS_IMPORT_CONDUCTOR_BAD_SEL, new object[] { diy.lenguaje.Texto(Language.LAYER), item.Layer });
                                AppGlobals.Messages.AddMessage(MessageTypes.Errors, Algoritmo.MSG_IMPORT, strMsg, false);
                                FormUtils.mensajeVentana(strMsg);
                                return;
                            }
                            string condNotFound = "";
                            // IdCondLib picks the library, and the row's IdCond is looked up there
                            // by ID; these lookups query each DbSet rather than its Local view,
                            // and a library value with no matching case leaves the description
                            // empty.
                            switch ((CondLib)item.IdCondLib)
                            {
                                case CondLib.Conductors:
                                    List<LibConductors> lcond = diy.Project.ctx.LibConductors.ToList();
                                    if (lcond.SingleOrDefault(x => x.ID == item.IdCond) is not null)
                                    {
                                        condNotFound = lcond.SingleOrDefault(x => x.ID == item.IdCond).Description;
                                    }
                                    break;
                                case CondLib.Cables:
                                    List<LibCables> lcab = diy.Project.ctx.LibCables.ToList();
                                    if (lcab.SingleOrDefault(x => x.ID == item.IdCond) is not null)
                                    {
                                        condNotFound = lcab.SingleOrDefault(x => x.ID == item.IdCond).Description;
                                    }
                                    break;
                                case CondLib.SupLines:
                                    List<LibLines> lline = diy.Project.ctx.LibLines.ToList();
                                    if (lline.SingleOrDefault(x => x.ID == item.IdCond) is not null)
                                    {
                                        condNotFound = lline.SingleOrDefault(x => x.ID == item.IdCond).Description;
                                    }
                                    break;
                                case CondLib.SC:
                                    List<LibSC> lsc = diy.Project.ctx.LibSC.ToList();
                                    if (lsc.SingleOrDefault(x => x.ID == item.IdCond) is not null)
                                    {
                                        condNotFound = lsc.SingleOrDefault(x => x.ID == item.IdCond).Description;
                                    }
                                    break;
                            }
                            // An empty description counts as not found; ld[0] is the current row
                            // here, since ld was built from its own layer and block and held no
                            // other row.
                            if (condNotFound == "")
                            {
                                string strMsg = diy.lenguaje.Texto(Language.CONDUCTOR_NOT_FOUND) + Environment.NewLine + ld[0].Layer;
                                AppGlobals.Messages.AddMessage(MessageTypes.Errors, Algoritmo.MSG_IMPORT, strMsg, false);
                                FormUtils.mensajeVentana(strMsg);
                                return;
                            }
                        }
                    }
                }
                //Guardar la escala para ser utilizada en la importación
                XGSLabData.db.ProjectVariable varsDb = Functions.ReadSelectedProjectVariable(diy);
                // The chosen unit's coefficient is inverted into od_Scale before the path and
                // scale checks; a coefficient of 0.001 stores 1000, the form the constructor
                // inverts back.
                UnitConversion conversionUMFound = _conversionUM.listUM.Where(i => i.Description == cmbScale.SelectedItem.ToString()).First();
                if (conversionUMFound is not null)
                {

                    varsDb.od_Scale = Math.Pow(conversionUMFound.Coefficient, -1);
                }

                //Comprobar que el path es correcto-----------------------------------------------
                if (txtPath.Text == "")
                {
                    FormUtils.Mensaje(diy.lenguaje.Texto(Language.IMPORT_CHECK_FILE));
                    return;
                }

                if (cmbScale.Text == "")
                {
                    FormUtils.Mensaje(diy.lenguaje.Texto(Language.IMPORT_CHECK_SCALE));
                    return;
                }
                // Clearing the path also fires txtPath_TextChanged, which disables the navigator's
                // Append button until another file is chosen.
                txtPath.Text = "";

                //Modo de la importación
                ImportMode mode = ImportMode.Add;
                if (_backgroundOnly)
                {
                    mode = ImportMode.BackgroundOnly;
                }
                else
                {
                    Functions.DeleteAllGPR(diy);
                    Functions.DeleteAllGraphLegend(diy);
                    Functions.DeleteAllGraphPotenciales(diy);
                    Functions.DeleteAllGraphZT(diy);
                    diy.OnElements.Clear();
                    diy.OffElements.Clear();
                    diy.Results.EliminarTodosResultados();
                    diy.pb.Clear();

                    if (!_appendRecords)
                    {
                        mode = ImportMode.All;
                        //Eliminar todos los datos del proyecto
                        Functions.DeleteAll(diy);
                    }
                    // The project is saved after the deletions and before the file is read.
                    ProjectManager.SaveProject(diy);
                }



                Functions.DeleteScreenGraphGPR2D(diy); //Siempre se pierde el gráfico de GPR 2D y se recupera automáticamente


                bool ret = diy.CadManager.ReadFileAsyncWithBlocks(out string sErrorMessage, mode);

                diy.Project.SetChanged(true);

                //Limpiamos y nos posicionamos en la primera fila
                RefreshDepends(diy);
                // Rebinds the grid to the local ImportData set as it stands after the read.
                RefreshDataSource();

                //Empieza el importar. No hace Load
                this._notFoundLayers.Clear();
                // A false result, from worker messages or a cancel, ends the import here;
                // ImportAutodesk has already logged the messages, and the layer and block reports
                // below are skipped.
                if (!ImportAutodesk())
                {
                    return;
                }

                //Aviso de errores de conductores
                var messages = LibErrorManager.GetCondLibMissingMessages(diy, false);
                // Library entries the project refers to but lacks are logged as information, one
                // line per returned text.
                if (messages.Count > 0)
                {
                    foreach (string s in messages)
                    {
                        string sMsg = diy.lenguaje.Texto(Language.MESS_IMPORT_COND_NOTEXIST) + s;
                        AppGlobals.Messages.AddMessage(new MessagesBuilder(MessageTypes.Information, Algoritmo.MSG_CONDUCTORS, sMsg));
                    }
                }

                //Posicionarse en la pestaña correcta
                object miMetodoInvocador = this.Invoke(new MethodInvoker(delegate
                {
                    // Invoke runs this delegate on the form's UI thread and waits for it to finish
                    // before the reports below.
                    var exitNext = this.diy.MainWindow.ComprobarVersion();
                }));

                //--
                if (this._notFoundLayers.Count() > 0)
                {
                    // The missing layers are joined into one message, which is logged and shown.
                    string s = Funciones.GetNameImportedObjects(diy.lenguaje.Texto(Language.MESS_LAYERS_NOT_FOUND), _notFoundLayers);
                    AppGlobals.Messages.AddMessage(MessageTypes.Information, Algoritmo.MSG_LAYERS, s, false);
                    FormUtils.Mensaje(s);
                }

                // Block checks run after the import: blocks without a relation are reported first,
                // then blocks sharing an insertion point.
                NotUsedBlocks();
                OverLayedBlocks();

                //Status how successful if this is not a Background import (as it'll never modify the status)
                if (!_backgroundOnly)
                {
                    diy.Status.Current = XGSLabGlobals.Enums.XGSLabStatusEnum.Imported;

                    //Refrescamos.. Capa de Datos--------------
                    AppGlobals.DetailPanel.RefreshDataElements();

                    //Paso 3 - Capa de datos se abre  y se cierra
                    AppGlobals.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, true, false);

                    //Paso 4 - Capa Set de conexi se abre
                    AppGlobals.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, false);
                }


                return;


            }
            catch (Exception ex)
            {
                // Any exception is shown in a message window and the import stops; the finally
                // block still runs.
                FormUtils.mensajeVentana("", ex, null);
                return;
            }
            finally
            {
                this.VaciarConductores();
            }
        }
        /// <summary>
        /// Forwards the worker's position, maximum and text to the main window's progress bar.
        /// </summary>
        private void AutocadImport_OnProgressChanged(object sender, ProgressEventArgs e)
        {

            this.diy.MainWindow.InicializarProgressBar(e.Position, e.Max, e.Text);
        }

        /// <summary>
        /// Import from Autodesk
        /// </summary>
        public bool ImportAutodesk()
        {
            // Starts as true and turns false on a cancel; messages from the worker also make the
            // result false.
            bool noEsError = true;
            //Importar Autodesk
            var background = new ImportAutodeskHandler(diy, _autocadContent, _appendRecords, _backgroundOnly, cmbScale.Text);
            background.OnProgressChanged += AutocadImport_OnProgressChanged;
            background.RunWorkerAsync(true);

            // The UI thread waits here: each turn it sleeps 100 ms and pumps the message queue
            // with DoEvents, so progress updates, repaints and the cancel action can run while the
            // worker is busy.
            while (background.Status != XGSLabGlobals.Enums.BckgroundWrkStatus.Completed)
            {
                System.Threading.Thread.Sleep(100); //Evitar que la CPU esté 100%
                System.Windows.Forms.Application.DoEvents();

                // A cancel leaves the loop without waiting for the worker to finish.
                if (UserCancel.IsCancelled)
                {
                    noEsError = false;
                    break;
                }
            }

            //Mensajes
            if (background.Messages.Count > 0)
            {
                foreach (var message in background.Messages)
                {
                    MessagesBuilder msg = message;
                    AppGlobals.Messages.AddMessage(msg);
                }
            }
            // & on two bools evaluates both sides: with one message and no cancel, the result is
            // false & true, which is false.
            noEsError = ((background.Messages.Count > 0) ? false : true) & noEsError;
            return noEsError;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            ReadAutodeskDwg();

            return;
        }

        /// <summary>
        /// Lets the user pick a drawing, sets the detail panel groups, resets the import options,
        /// shows the path, and reads the file at once with DoWork; exceptions are shown with the
        /// file-not-imported text.
        /// </summary>
        private void ReadAutodeskDwg()
        {
            try
            {
                String filename = "";
                OpenFileDialog fileopen = new OpenFileDialog
                {
                    Filter = Language.SUPPORTED_FILE,
                    FilterIndex = 1,
                    RestoreDirectory = true
                };

                if (fileopen.ShowDialog() == DialogResult.OK)
                {
                    filename = fileopen.FileName;

                    //Ponemos en expandido panel Data Grupo de 0. y Study Grupo de 0 y 1 del resto
                    var detailPanel = AppGlobals.DetailPanel;
                    detailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Data, 0); //carga Record

                    detailPanel.ExpandGrpBox(false, XGSLab.Controls.PanelPages.Data, 4);
                    detailPanel.ExpandGrpBox(false, XGSLab.Controls.PanelPages.Data, 2); //carga Electrode

                    detailPanel.ExpandGrpBox(false, XGSLab.Controls.PanelPages.Data, 1); //carga Elements
                    detailPanel.ExpandGrpBox(false, XGSLab.Controls.PanelPages.Study, 0);
                    detailPanel.ExpandGrpBox(false, XGSLab.Controls.PanelPages.Study, 1);

                    // Enables both import option boxes and clears them for the new file.
                    CheckImportOpt(true); //Import record

                    //Intentamos abrirlo.
                    txtPath.Text = filename;
                    // Setting the path first runs txtPath_TextChanged, which enables Append when
                    // the file opens; the drawing is then read synchronously on this thread and
                    // replaces any earlier one.
                    if (File.Exists(filename))
                    {
                        _autocadContent = new ReadAutodesk(filename, null, false, true);
                        _autocadContent.ProgressChanged += MoAutocadContent_ProgressChanged;
                        _autocadContent.DoWork();
                    }
                }
            }
            catch (Exception exe)
            {
                FormUtils.mensajeVentana(Language.MESSAGE_NOT_IMPORT_FILE + exe.Message);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// ReadAutodesk reports a percentage, so the bar maximum is fixed at 100.
        /// </summary>
        private void MoAutocadContent_ProgressChanged(object sender, WorkUnit.ProgressChangedEventArgs e)
        {
            diy.MainWindow.InicializarProgressBar(e.Progress, 100, "");
        }

        #endregion form ---------------------------------

        #region Context Menu Grid -----------------------------

        /// <summary>
        /// Deletes the selected source.
        /// </summary>
        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            // The context menu's Delete asks for confirmation before removing rows.
            DeleteSelection(true);
        }

        /// <summary>
        /// Deletes the selected.
        /// </summary>
        public virtual void DeleteSelection(bool bQuestion = true)
        {
            // Callers pass false to delete without asking; the rows leave the bound list, which
            // removes them from the context's local set, but nothing is saved here.
            if (bQuestion)
            {
                if (!FormUtils.Pregunta(diy.lenguaje.Texto(Language.QUESTION_ELIMINATE_RECORDS), ""))
                    return;
            }

            this.gvImportInfos.DeleteSelectedRows();
        }

        #endregion

        #region Context Control Nav -------------------------

        /// <summary>
        /// Append opens the row dialog for a new rule when a path is set, Remove deletes the first
        /// selected row, EndEdit is left alone, and custom buttons go to CustomAction.
        /// </summary>
        private void navData_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Intercept add next record button
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                // The current path is stored on diy.po before the dialog is built.
                diy.po = this.txtPath.Text;
                if (diy.po != "")
                {
                    NewImportFormDialog frm = new(diy, _autocadContent, null);
                    // A dialog whose loading failed is closed without being shown.
                    if (frm.LoadFailed)
                    {
                        frm.Close();
                        return;
                    }
                    frm.OnApply += this.f_OnApply;
                    DialogResult result = frm.ShowDialog();
                    e.Handled = true;   // Handled to true to avoid calling form close event (security)
                    return;
                }
                else
                    this.DeleteSelection(false);
            }

            // Intercept remove button
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                RemoveRecord(e);
                return;
            }

            // Intercept edit button
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.EndEdit)
            {
                return;
            }

            // Intercept custom button
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Custom)
            {
                CustomAction(e);
            }
        }
        /// <summary>
        /// Salvar el registro nuevo o editado
        /// </summary>
        private void f_OnApply(object sender, EventArgs e)
        {
            // Saves the dialog's CurrentItem as a new row or, with _editRecord set, copies its
            // fields onto the existing row with the same ID; it then clears CurrentItem, refreshes
            // the grid and saves the project.
            try
            {
                NewImportFormDialog f = (NewImportFormDialog)sender;
                ImportData _importData = new();
                if (f.CurrentItem == null)
                {
                    return;
                }

                // A new row whose Layer and RodBlockName match an existing row is rejected;
                // Background is not part of this key, unlike the duplicate check in Import.
                var value1 = diy.Project.ctx.ImportData.Local.Any(i => i.Layer == f.CurrentItem.Layer && i.RodBlockName == f.CurrentItem.RodBlockName);
                if (value1 && !_editRecord)
                {
                    FormUtils.Mensaje(diy.lenguaje.Texto(Language.MESSAGE_LAYER_EXIST));
                    return;
                }

                if (string.IsNullOrEmpty(f.CurrentItem.Layer))
                {
                    FormUtils.Mensaje(diy.lenguaje.Texto(Language.MESS_IMPORT_NO_LIST));
                    return;
                }
                // Layer names over 50 characters are refused, and the limit 50 is passed into the
                // message.
                if (f.CurrentItem.Layer.Length > 50)
                {
                    string capLayer = diy.lenguaje.Texto(Language.CAP_LAYER_NAME);
                    FormUtils.Mensaje(diy.lenguaje.Texto(Language.MESS_COLUMN_LENGTH_WRONG_LONG, new object[] { capLayer, 50 }));
                    return;
                }

                if (_editRecord)
                {
                    // Lookup by ID in the local set; if no row matches, nothing is updated, and
                    // _editRecord stays true until mnuEditValues_Click resets it.
                    _importData = diy.Project.ctx.ImportData.Local.ToList().SingleOrDefault(x => x.ID == f.CurrentItem.ID);
                    if (_importData is not null)
                    {
                        _importData.Background = f.CurrentItem.Background;
                        _importData.IDProject = f.CurrentItem.IDProject;
                        _importData.Electrode = f.CurrentItem.Electrode;
                        _importData.Layer = f.CurrentItem.Layer;
                        _importData.Tag = f.CurrentItem.Tag;
                        _importData.Deltaz = f.CurrentItem.Deltaz;
                        _importData.MinLength = f.CurrentItem.MinLength;
                        _importData.Lr = f.CurrentItem.Lr;
                        _importData.IdCondLib = f.CurrentItem.IdCondLib;
                        _importData.IdCondType = f.CurrentItem.IdCondType;
                        _importData.IdCond = f.CurrentItem.IdCond;
                        _importData.Conductor = f.CurrentItem.Conductor;
                        _importData.Cover = f.CurrentItem.Cover;
                        _importData.RodBlockName = f.CurrentItem.RodBlockName;
                        _importData.RodL = f.CurrentItem.RodL;
                        _importData.Ksi = f.CurrentItem.Ksi;
                        _importData.Kui = f.CurrentItem.Kui;
                        _importData.Ksr = f.CurrentItem.Ksr;
                        _importData.Kur = f.CurrentItem.Kur;
                        _importData.Background = f.CurrentItem.Background;
                        _importData.Enabled = f.CurrentItem.Enabled;
                        _importData.FragmLev = f.CurrentItem.FragmLev;
                        _importData.IreSource = f.CurrentItem.IreSource;
                        _importData.IimSource = f.CurrentItem.IimSource;
                        _importData.VreSource = f.CurrentItem.VreSource;
                        _importData.VimSource = f.CurrentItem.VimSource;
                        _importData.JreSource = f.CurrentItem.JreSource;
                        _importData.JimSource = f.CurrentItem.JimSource;
                        _editRecord = false;
                        // CommitData runs only on the edit path; both paths then save through
                        // GuardarProyecto.
                        this.CommitData();
                    }
                }
                else
                {
                    // Adding to the DbSet also puts the item into the local set, so it appears in
                    // the grid through the synced binding list.
                    var value2 = diy.Project.ctx.ImportData.Add(f.CurrentItem);
                }
                // With CurrentItem cleared, a second apply from the same dialog returns at the
                // null check above.
                f.CurrentItem = null;
                this.gvImportInfos.RefreshData();
                Functions.GuardarProyecto(diy, false);

            }
            catch (Exception exep)
            {
                FormUtils.mensajeVentana(exep);
            }

        }

        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Opening a reader and disposing it at once checks that the file can be opened for
                // reading; a missing or locked file throws, which clears the path (running this
                // handler again with empty text, so Append is disabled) and shows the error.
                if (this.txtPath.Text != "")
                {
                    using (StreamReader fs = File.OpenText(this.txtPath.Text)) { }
                    this.navData.Buttons.Append.Enabled = true;
                }
                else if (this.txtPath.Text == "")
                {
                    this.navData.Buttons.Append.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.txtPath.Text = "";
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Removes only the first selected row, even when several are selected, and saves the
        /// project; with no selection or no row object, it returns without setting Handled.
        /// </summary>
        public virtual void RemoveRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            int[] li = this.gvImportInfos.GetSelectedRows();

            if (li.Length == 0)
                return;
            ImportData li0 = (ImportData)this.gvImportInfos.GetRow(li[0]);  //first selection
            if (li0 is null)
            {
                return;
            }
            // Remove on the DbSet takes the entity out of the local set, so the synced grid list
            // drops it.
            var value = diy.Project.ctx.ImportData.Remove(li0);

            Functions.GuardarProyecto(diy, false);

            e.Handled = true;   // Handled to true to avoid calling form close event (security)
        }

        /// <summary>
        /// Fills the unbound Description column: for each list row, its IdCondLib and IdCond select
        /// a description from the library snapshots taken in the constructor. Set-data requests are
        /// ignored.
        /// </summary>
        private void gvImportInfos_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "Description")
            {
                bool getData = e.IsGetData;

                if (getData)
                {
                    GridView mb = sender as GridView;
                    int Condlib = (int)(sender as GridView).GetListSourceRowCellValue(e.ListSourceRowIndex, "IdCondLib");
                    int Idcond = (int)mb.GetListSourceRowCellValue(e.ListSourceRowIndex, "IdCond");
                    e.Value = Funciones.GetDescriptionLib(Condlib, Idcond, mlLibCond, mlLibCables, mlLibLines, mlLibSC);
                    return;
                }
            }
        }


        /// <summary>
        /// Disabled rows get grey text on the control colour. Background rows then override the
        /// back colour: white everywhere except the Enabled column, which keeps the light yellow of
        /// the editable columns.
        /// </summary>
        private void gvImportInfos_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            ImportData li = view.GetRow(e.RowHandle) as ImportData;

            if (!li.Enabled)
            {
                e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                e.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
                e.Appearance.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = System.Drawing.Color.Black;
            }

            if (li.Background)
            {
                if (e.Column.FieldName != "Enabled")
                {
                    e.Appearance.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                }
            }

            return;
        }

        /// <summary>
        /// Row-level colours: light grey with white text for disabled rows, black text for enabled
        /// ones; a null row is skipped.
        /// </summary>
        private void gvImportInfos_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView View = sender as GridView;
            ImportData li = (ImportData)View.GetRow(e.RowHandle);
            if (li == null)
            {
                return;
            }
            if (!li.Enabled)
            {
                e.Appearance.BackColor = System.Drawing.Color.LightGray;
                e.Appearance.BackColor2 = System.Drawing.Color.LightGray;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void AddButton()
        {
            // Each ImageIndex points into imageList1, whose keys are named in InitializeComponent:
            // 12 template, 9 print, 15 upload and 14 download. The Tag strings must match the ones
            // tested in CustomAction exactly as written.
            DevExpress.XtraEditors.NavigatorCustomButton btnTemplate = this.navData.Buttons.CustomButtons.Add();
            btnTemplate.ImageIndex = 12;
            btnTemplate.Hint = diy.lenguaje.Texto(Language.CAP_BCKIMPORTTEMPLATE);
            btnTemplate.Tag = "BCKIMPORTTEMPLATE";

            DevExpress.XtraEditors.NavigatorCustomButton btnPrint = this.navData.Buttons.CustomButtons.Add();
            btnPrint.ImageIndex = 9;
            btnPrint.Hint = diy.lenguaje.Texto(Language.CLIENT_HIS_PRINT);
            btnPrint.Tag = "ClIENTHISPRINT";

            DevExpress.XtraEditors.NavigatorCustomButton btnSaveAs = this.navData.Buttons.CustomButtons.Add();
            btnSaveAs.ImageIndex = 15;
            btnSaveAs.Hint = diy.lenguaje.Texto(Language.REPORT_SAVE);
            // The upload-image button carries the Import tag and loads rows from a file; the
            // download one carries Export and writes them.
            btnSaveAs.Tag = "Import";

            DevExpress.XtraEditors.NavigatorCustomButton btnDownload = this.navData.Buttons.CustomButtons.Add();
            btnDownload.ImageIndex = 14;
            btnDownload.Hint = diy.lenguaje.Texto(Language.CAP_DOWNLOAD);
            btnDownload.Tag = "Export";
        }

        /// <summary>
        /// Dispatches the custom navigator buttons by Tag: copy the current row, show a print
        /// preview of the grid, load rows from a file, or save them to one.
        /// </summary>
        public void CustomAction(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == "BCKIMPORTTEMPLATE")
            {
                if (this.bsImportInfos.Current != null)
                {
                    // The clone is added as a new row and saved; with no current row, nothing
                    // happens.
                    ImportData l = EntityHelper.Clone((ImportData)this.bsImportInfos.Current);
                    diy.Project.ctx.ImportData.Add(l);
                    ProjectManager.SaveProject(diy);

                    // The added entity appears at the end of the synced list, so MoveLast focuses
                    // it.
                    this.bsImportInfos.MoveLast();
                    return;
                }
            }
            else if (e.Button.Tag.ToString() == "ClIENTHISPRINT")
            {

                // The logo is registered in the link's images under the name Header 1, and the
                // header content refers to it by that name.
                Bitmap imgLogoPrint = new Bitmap(Properties.Resources.XGSLab_NewLogo);
                int index = printableComponentLink1.Images.Add(imgLogoPrint, "Header 1");
                var header = new DevExpress.XtraPrinting.PageHeaderArea
                {
                    LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center
                };
                header.Content.AddRange(new string[] { "[Image Header 1]", String.Empty, String.Empty });

                // Builds the grid printout in landscape on the A4 paper set in InitializeComponent
                // and opens the preview.
                printableComponentLink1.Landscape = true;
                printableComponentLink1.CreateDocument();
                printableComponentLink1.ShowPreview();
            }

            else if (e.Button.Tag.ToString() == "Import")
            {
                OpenFileDialog fileopen = new OpenFileDialog
                {
                    Filter = Language.IMPORT_SAVEAS_FILE,
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                if (fileopen.ShowDialog() == DialogResult.OK)
                {
                    this.ImportFromFile(fileopen.FileName);
                }
            }
            else if (e.Button.Tag.ToString() == "Export")
            {
                SaveFileDialog savefile = new SaveFileDialog
                {
                    Filter = Language.IMPORT_SAVEAS_FILE,
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    // A true result from FileUtils.ComprobarExisteYPregunta ends the export
                    // without writing.
                    if (FileUtils.ComprobarExisteYPregunta(savefile.FileName, this.diy.lenguaje.Texto(Language.QUESTION_EXIST), true))
                        return;
                    ExportToFile(savefile.FileName);
                }
            }
        }
        private void ImportFromFile(String sFileName)
        {
            try
            {
                // Loads rules written by ExportToFile: each row gets the current project ID and is
                // re-linked to this project's library entries by CrcCode and description, not by
                // the stored ID.
                List<LibConductors> ldb = diy.Project.ctx.LibConductors.Local.ToList();
                List<LibLines> llb = diy.Project.ctx.LibLines.Local.ToList();
                List<LibCables> lcb = diy.Project.ctx.LibCables.Local.ToList();
                List<LibSC> lscb = diy.Project.ctx.LibSC.Local.ToList();
                List<ImportDataExp> ldbe = Serializer.Deserializar<List<ImportDataExp>>(sFileName, true);
                // An empty list from the file adds nothing and skips the save.
                if (!ldbe.Any())
                {
                    return;
                }

                // Load brings the ImportData rows from the database into the local set before the
                // new rows are added.
                diy.Project.ctx.ImportData.Load();

                foreach (ImportDataExp item in ldbe)
                {
                    if (item is not null)
                    {
                        item.IDProject = diy.Project.IDProject;
                        // A missing block name becomes empty text, which the grid and the
                        // duplicate checks compare against.
                        item.RodBlockName = (item.RodBlockName ?? "");

                        // Library codes: 1 conductors, 2 cables, 3 lines, 4 SC. A match needs the
                        // same CrcCode and a description that is equal after lower-casing and
                        // trimming trailing spaces; among several matches, the lowest ID wins.
                        // Example: "Cu 50 " matches "cu 50" when the codes agree. With no match,
                        // the row keeps the file's IDs.
                        if (item.IdCondLib == 1)
                        {
                            List<LibConductors> found = ldb.Where(i => i.CrcCode == item.CrcCode && i.Description.ToLower().TrimEnd() == item.Description.ToLower().TrimEnd())
                                .OrderBy(x => x.ID)
                                .ToList();
                            if (found.Count > 0)
                            {
                                item.IdCondType = found[0].IdCondType;
                                item.IdCond = found[0].ID;
                            }
                        }
                        else if (item.IdCondLib == 2)
                        {
                            List<LibCables> found = lcb.Where(i => i.CrcCode == item.CrcCode && i.Description.ToLower().TrimEnd() == item.Description.ToLower().TrimEnd())
                                .OrderBy(x => x.ID)
                                .ToList();
                            if (found.Count > 0)
                            {
                                item.IdCondType = found[0].IdCondType;
                                item.IdCond = found[0].ID;
                            }
                        }
                        else if (item.IdCondLib == 3)
                        {
                            List<LibLines> found = llb.Where(i => i.CrcCode == item.CrcCode && i.Description.ToLower().TrimEnd() == item.Description.ToLower().TrimEnd())
                                .OrderBy(x => x.ID)
                                .ToList();
                            if (found.Count > 0)
                            {
                                item.IdCondType = found[0].IdCondType;
                                item.IdCond = found[0].ID;
                            }
                        }
                        else if (item.IdCondLib == 4)
                        {
                            List<LibSC> found = lscb.Where(i => i.CrcCode == item.CrcCode && i.Description.ToLower().TrimEnd() == item.Description.ToLower().TrimEnd())
                                .OrderBy(x => x.ID)
                                .ToList();
                            if (found.Any())
                            {
                                item.IdCondType = found[0].IdCondType;
                                item.IdCond = found[0].ID;
                            }
                        }
                        // Each export row is converted to a base row with CloneToBase before it is
                        // added; rows are added one by one, and the project is saved once after
                        // the loop.
                        var value = diy.Project.ctx.ImportData.Add(item.CloneToBase(0d, 0d)); //Para que en .Remove no haya problemas
                    }
                }
                ProjectManager.SaveProject(diy);
            }
            catch (Exception ex)
            {
                // A failed read or parse is shown with the bad-import text plus the exception
                // message.
                FormUtils.mensajeVentana(Language.MESS_IMPORT_BAD + ex.Message);
            }
        }

        private void ExportToFile(String sFileName)
        {
            try
            {
                // crc and des are reset for each row, so a row whose library entry is missing, or
                // whose library code is not 1 to 4, exports empty values.
                string crc = "";
                string des = "";
                List<LibConductors> ldb = diy.Project.ctx.LibConductors.Local.ToList();
                List<LibLines> llb = diy.Project.ctx.LibLines.Local.ToList();
                List<LibCables> lcb = diy.Project.ctx.LibCables.Local.ToList();
                List<LibSC> lscb = diy.Project.ctx.LibSC.Local.ToList();
                List<ImportData> ldbe = diy.Project.ctx.ImportData.Local.ToList();
                var vars = Functions.ReadProjectSettings(diy);
                List<ImportDataExp> listImportDataExp = [];
                foreach (ImportData item in ldbe)
                {
                    crc = "";
                    des = "";
                    // Uses the same library codes as ImportFromFile; the CrcCode and trimmed
                    // description written here are what ImportFromFile matches on.
                    if (item.IdCondLib == 1)
                    {
                        LibConductors l = ldb.SingleOrDefault(i => i.ID == item.IdCond);
                        crc = l?.CrcCode ?? "";
                        des = l?.Description.TrimEnd() ?? "";
                    }
                    else if (item.IdCondLib == 2)
                    {
                        LibCables l = lcb.SingleOrDefault(i => i.ID == item.IdCond);
                        crc = l?.CrcCode ?? "";
                        des = l?.Description.TrimEnd() ?? "";
                    }
                    else if (item.IdCondLib == 3)
                    {
                        LibLines l = llb.SingleOrDefault(i => i.ID == item.IdCond);
                        crc = l?.CrcCode ?? "";
                        des = l?.Description.TrimEnd() ?? "";
                    }
                    else if (item.IdCondLib == 4)
                    {
                        LibSC l = lscb.SingleOrDefault(i => i.ID == item.IdCond);
                        crc = l?.CrcCode ?? "";
                        des = l?.Description.TrimEnd() ?? "";
                    }
                    // Each row is wrapped with its library code, its description and the project
                    // settings read above; the whole list is then serialized to the chosen file.
                    listImportDataExp.Add(new ImportDataExp(item, crc, des, vars));
                }
                Serializer.Serializar(sFileName, listImportDataExp);
            }
            catch (Exception ex)
            {
                FormUtils.mensajeVentana(Language.MESS_EXPORT_BAD + ex.Message);
            }
        }

        private void gvImportInfos_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            Funciones.CustomDrawRowIndicator(sender, e);
        }
        private void mnuEditValues_Click(object sender, System.EventArgs e)
        {
            // Edits one row at a time: no selection shows a message, one selected row opens the
            // dialog, and several selected rows do nothing.
            int[] ln = this.gvImportInfos.GetSelectedRows();
            if (ln.Length == 0)
            {
                FormUtils.Mensaje(diy.lenguaje.Texto(Language.MESSAGE_RECORD));
                this.Cursor = Cursors.Default;
                return;
            }
            else if (ln.Length == 1)
            {
                this.Cursor = Cursors.WaitCursor;
                // The focused row is edited, and its handle is restored after the modal dialog
                // closes.
                int currentFocusIndex = this.gvImportInfos.FocusedRowHandle;
                ImportData selectedGridItem = this.gvImportInfos.GetRow(currentFocusIndex) as ImportData;
                // _editRecord must be true before ShowDialog so f_OnApply updates this row; it is
                // reset once the dialog closes.
                _editRecord = true;
                diy.po = this.txtPath.Text;
                NewImportFormDialog frm = new(diy, this._autocadContent, selectedGridItem);
                frm.OnApply += this.f_OnApply;
                frm.ShowDialog();
                this.gvImportInfos.FocusedRowHandle = currentFocusIndex;

                for (int i = 0; i < ln.Length; i++)
                {
                    this.gvImportInfos.RefreshRow(ln[i]);
                }
                _editRecord = false;
                this.Cursor = Cursors.Default;
                return;
            }

        }

        #endregion ------------------------

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Nothing happens until a drawing has been read by ReadAutodeskDwg or
            // btnDetectScale_Click.
            if (this._autocadContent is null)
                return; // no reading the file
            // Commits pending grid edits and reloads the local set before the enabled rows are
            // counted.
            this.gcImportInfos_Leave(sender, e);
            this.CommitData();
            bool focus = btnImport.Focus();
            _appendRecords = chkAppend.Checked;

            //Comprobar si solo importamos backgrunds
            var toImport = diy.Project.ctx.ImportData.Local.Where(x => x.Enabled).ToList();
            if (!toImport.Any()) //no items to import
                return;
            // Only enabled rows count: three enabled rows all marked background make the import
            // background-only, while two background rows out of three do not.
            int nBckgImport = toImport.Count(x => x.Background);
            _backgroundOnly = (toImport.Count == nBckgImport);
            // A background-only import without append asks for confirmation first; answering No
            // stops here.
            if (_backgroundOnly && _appendRecords == false)
            {
                if ((FormUtils.Pregunta(diy.lenguaje.Texto(Language.QUESTION_AUTOCADBCK_DATA) + Language.Separador3 + diy.lenguaje.Texto(Language.QUESTION_CONTINUE), "")) == false) //clear data
                {
                    return;  //retry
                }
            }
            this.Import();
        }

        /// <summary>
        /// Checks the import opt.
        /// </summary>
        private void CheckImportOpt(bool bChecked)
        {
            // true enables the Append and background-only boxes, false disables them; both boxes
            // are unchecked either way.
            chkOnlyBck.Enabled = bChecked;
            chkAppend.Enabled = bChecked;

            //Erase checkboxes
            chkOnlyBck.Checked = false;
            chkAppend.Checked = false;
        }

        private void gcImportInfos_Leave(object sender, EventArgs e)
        {
            if (diy?.Project?.ctx is null)
                return;
            // EndEdit and CommitData run before Load, so pending edits are in the entities before
            // the local set is reloaded from the database.
            this.bsImportInfos.EndEdit();  // Obligatory Before some methods
            this.CommitData();

            diy.Project.ctx.ImportData.Load();
        }

        private void grpImport_Leave(object sender, EventArgs e)
        {
            if (diy?.Project?.ctx is null)
                return;
            // Same commit-and-reload as gcImportInfos_Leave, run when focus leaves the whole
            // import group.
            this.bsImportInfos.EndEdit();  // Obligatory Before some methods
            this.CommitData();

            diy.Project.ctx.ImportData.Load();
        }



        private void btnDetectScale_Click(object sender, EventArgs e)
        {
            // Reads the drawing if needed and selects the unit matching its unit code; od_Scale is
            // not written here but from the selected unit when Import runs.
            this.Cursor = Cursors.WaitCursor;
            string filename = this.txtPath.Text;
            if (File.Exists(filename))
            {
                if (_autocadContent is null)
                {
                    _autocadContent = new ReadAutodesk(filename, null, false, true);
                    _autocadContent.ProgressChanged += MoAutocadContent_ProgressChanged;
                    _autocadContent.DoWork();
                }
                // Unit enums are compared as integers, so the drawing's unit codes and UnitMeasure
                // must share their numbering; a drawing with NoUnit falls back to the first listed
                // unit.
                UnitConversion conversionUMFound = _conversionUM.listUM.Where(x => (int)x.UM == (int)_autocadContent.Units).First();
                if (conversionUMFound.UM == UnitMeasure.NoUnit) //coger del archivo
                {
                    conversionUMFound = _conversionUM.listUM.First();
                }
                if (conversionUMFound.Description != "")
                {
                    cmbScale.Text = conversionUMFound.Description;
                }

                cmbScale.Refresh();
            }
            this.Cursor = Cursors.Default;
        }

        #region -------- mensajes de errores --------
        private string ManageError(XGSLabGlobals.Enums.Errors oTypeErr, BasicBlock oBlock)
        {
            // None yields empty text. MustBeErased and InOverlappedLayers format the block's
            // insertion point X, Y, Z into their messages. Every other result ends with a line
            // break, so other error kinds give only the break.
            if (oTypeErr == XGSLabGlobals.Enums.Errors.None)
                return "";

            string strMessage = "";

            if (oTypeErr == XGSLabGlobals.Enums.Errors.MustBeErased)
            {
                strMessage = string.Format(diy.lenguaje.Texto(Language.MESSAGE_BLOCKNO_ESPERADE), oBlock.InsertionPt.X, oBlock.InsertionPt.Y, oBlock.InsertionPt.Z);
            }

            if (oTypeErr == XGSLabGlobals.Enums.Errors.InOverlappedLayers)
            {
                strMessage = string.Format(diy.lenguaje.Texto(Language.MESSAGE_BLOCKSUPERPUESTOS), oBlock.InsertionPt.X, oBlock.InsertionPt.Y, oBlock.InsertionPt.Z);
            }

            strMessage += "\r\n";
            return strMessage;
        }


        private void NotUsedBlocks()
        {

            // Collects one line for each block whose bFoundRelation is false, across the seven
            // block lists of _cadCollection, then logs and shows them as one message.
            string strMessage = "";
            foreach (var item in _cadCollection.BlockRef)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            foreach (var item in _cadCollection.BlockVI)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            foreach (var item in _cadCollection.BlockJ)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            foreach (var item in _cadCollection.BlockEmf)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            foreach (var item in _cadCollection.BlockZl)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            foreach (var item in _cadCollection.BlockZt)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            foreach (var item in _cadCollection.Block_a)
            {
                // Block not defined coger origen de capa
                if (!item.bFoundRelation)
                {
                    strMessage += ManageError(XGSLabGlobals.Enums.Errors.MustBeErased, item);
                }
            }

            if (strMessage != "")
            {
                AppGlobals.Messages.AddMessage(MessageTypes.Errors, Algoritmo.MSG_IMPORT, strMessage, false);
                FormUtils.mensajeVentana(strMessage);
            }
        }

        private void OverLayedBlocks()
        {
            // Within each block list, every pair j < k is compared once, and the later block is
            // reported when the insertion points are equal. Three blocks at one point give the
            // pairs (0,1), (0,2) and (1,2), so block 1 is reported once and block 2 twice; a list
            // of n blocks needs n(n-1)/2 comparisons.
            string strMessage = "";
            for (int j = 0; j < _cadCollection.BlockRef.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.BlockRef.Count(); k++)
                {
                    if (_cadCollection.BlockRef[j].InsertionPt == _cadCollection.BlockRef[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.BlockRef[k]);
                    }
                }
            }

            for (int j = 0; j < _cadCollection.BlockVI.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.BlockVI.Count(); k++)
                {
                    if (_cadCollection.BlockVI[j].InsertionPt == _cadCollection.BlockVI[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.BlockVI[k]);
                    }
                }
            }

            for (int j = 0; j < _cadCollection.BlockJ.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.BlockJ.Count(); k++)
                {
                    if (_cadCollection.BlockJ[j].InsertionPt == _cadCollection.BlockJ[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.BlockJ[k]);
                    }
                }
            }

            for (int j = 0; j < _cadCollection.BlockEmf.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.BlockEmf.Count(); k++)
                {
                    if (_cadCollection.BlockEmf[j].InsertionPt == _cadCollection.BlockEmf[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.BlockEmf[k]);
                    }
                }
            }

            for (int j = 0; j < _cadCollection.BlockZl.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.BlockZl.Count(); k++)
                {
                    if (_cadCollection.BlockZl[j].InsertionPt == _cadCollection.BlockZl[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.BlockZl[k]);
                    }
                }
            }

            for (int j = 0; j < _cadCollection.BlockZt.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.BlockZt.Count(); k++)
                {
                    if (_cadCollection.BlockZt[j].InsertionPt == _cadCollection.BlockZt[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.BlockZt[k]);
                    }
                }
            }

            for (int j = 0; j < _cadCollection.Block_a.Count(); j++)
            {
                for (int k = j + 1; k < _cadCollection.Block_a.Count(); k++)
                {
                    if (_cadCollection.Block_a[j].InsertionPt == _cadCollection.Block_a[k].InsertionPt)
                    {
                        strMessage += ManageError(XGSLabGlobals.Enums.Errors.InOverlappedLayers, _cadCollection.Block_a[k]);
                    }
                }
            }

            if (strMessage != "")
            {
                AppGlobals.Messages.AddMessage(MessageTypes.Errors, Algoritmo.MSG_IMPORT, strMessage, false);
                FormUtils.mensajeVentana(strMessage);
            }
        }


        #endregion

        private void gvImportInfos_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Blocks in-place editing: background rows allow only the Enabled column, the SV
            // column never opens its editor, and the Layer column is read-only, so layer names
            // change only through the row dialog.
            GridView mb = sender as GridView;
            if (mb == null)
            {
                return;
            }

            ImportData _selected = mb.GetRow(mb.FocusedRowHandle) as ImportData;
            if (_selected is null)
            {
                return;
            }
            bool isBackground = _selected.Background;
            string focusField = mb.FocusedColumn.FieldName;

            if (isBackground)
            {
                if (focusField != colEnabled.FieldName)
                {
                    e.Cancel = true;  // Disable edition on Background
                }
            }
            if (focusField == colSV.FieldName)
            {
                e.Cancel = true;   // Always show combo
                return;
            }

            if (focusField == colLayer.FieldName)
            {
                e.Cancel = true;
            }

        }

        private void gvImportInfos_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Supplies display text for the SV and level columns from translated strings; both
            // show blank on background rows.
            GridView mb = sender as GridView;
            if (mb == null)
            {
                return;
            }

            // The list index is mapped to a row handle to reach the row's entity and its
            // Background flag.
            int rowHandle = mb.GetRowHandle(e.ListSourceRowIndex);
            ImportData ili = mb.GetRow(rowHandle) as ImportData;
            if (ili is null)
            {
                return;
            }
            if (e.Column.FieldName == colSV.FieldName)
            {
                var value = e.Value;
                if (value is SVType)
                {
                    SVType enumValue = (SVType)value;
                    string strPeak = diy.lenguaje.Texto(Language.PEAK_SV);
                    string strRms = diy.lenguaje.Texto(Language.EFICAZ_SV);
                    e.DisplayText = ((enumValue == SVType.Peak) ? strPeak : strRms);

                    // Clear
                    e.DisplayText = (ili.Background ? "" : e.DisplayText);
                    return;
                }
            }
            if (e.Column.FieldName == colFragmLev.FieldName)
            {
                var value = e.Value;
                if (value is Level)
                {
                    // Each Level value maps to a translated text; values without a case show
                    // nothing.
                    switch ((Level)value)
                    {
                        case Level.SDef: e.DisplayText = diy.lenguaje.Texto(Language.PEAK_SV); break;
                        case Level.Level10e_1: e.DisplayText = diy.lenguaje.Texto(Language.META_LEVEL_1); break;
                        case Level.Level10e_2: e.DisplayText = diy.lenguaje.Texto(Language.META_LEVEL_2); break;
                        case Level.Level10e_3: e.DisplayText = diy.lenguaje.Texto(Language.META_LEVEL_3); break;
                        case Level.Level10e_4: e.DisplayText = diy.lenguaje.Texto(Language.META_LEVEL_4); break;
                        case Level.Level10e_5: e.DisplayText = diy.lenguaje.Texto(Language.META_LEVEL_5); break;
                        default: e.DisplayText = ""; break;
                    }

                    // Clear
                    e.DisplayText = (ili.Background ? "" : e.DisplayText);
                }
            }
        }

        #region designer ------------------------------

        /// <summary>
        /// Disposes the container that owns the binding sources, image list, context menu and
        /// printing components, then runs the base form's cleanup.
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
        /// Builds the layout: a scrollable area with the file and scale group on top and the rule
        /// grid with its navigator below. grpTop, grpImport, navData and both option boxes start
        /// disabled. colShieldType and colCondTyp are both bound to IdCondLib, and colDescription
        /// is named Description, which RefreshGrid and the unbound-data handler rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bsImportInfos = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.scrollBox = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panMiddle = new DevExpress.XtraEditors.PanelControl();
            this.grpImport = new DevExpress.XtraEditors.GroupControl();
            this.gcImportInfos = new DevExpress.XtraGrid.GridControl();
            this.gvImportInfos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBackground = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElectrode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFragmLev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShieldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbShieldStruct = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsShieldTyp = new System.Windows.Forms.BindingSource(this.components);
            this.colDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLibrary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbLibrary = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsLibrary = new System.Windows.Forms.BindingSource(this.components);
            this.colCondTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbConductorTyp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsConductorTyp = new System.Windows.Forms.BindingSource(this.components);
            this.colDescriptionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBRodLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUreSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUimSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJreSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJimSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIreSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIimSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiVSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiJSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiISource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKsi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKui = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKsr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKur = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbDescription = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsDescription = new System.Windows.Forms.BindingSource(this.components);
            this.cmbSourceValue = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panNav = new DevExpress.XtraEditors.PanelControl();
            this.navData = new DevExpress.XtraEditors.DataNavigator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panBottom = new DevExpress.XtraEditors.PanelControl();
            this.panTop = new DevExpress.XtraEditors.PanelControl();
            this.grpTop = new DevExpress.XtraEditors.GroupControl();
            this.grpPath = new DevExpress.XtraEditors.GroupControl();
            this.btnDetectScale = new DevExpress.XtraEditors.SimpleButton();
            this.lblImportBckOnly = new DevExpress.XtraEditors.LabelControl();
            this.chkOnlyBck = new DevExpress.XtraEditors.CheckEdit();
            this.lblImportAppend = new DevExpress.XtraEditors.LabelControl();
            this.lblImportOptions = new DevExpress.XtraEditors.LabelControl();
            this.chkAppend = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.cmbScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPath = new DevExpress.XtraEditors.LabelControl();
            this.lblScale2 = new DevExpress.XtraEditors.LabelControl();
            this.lblScale = new DevExpress.XtraEditors.LabelControl();
            this.lblScale1 = new DevExpress.XtraEditors.LabelControl();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.bsProjectVariable = new System.Windows.Forms.BindingSource(this.components);
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsImportInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.mnuGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.scrollBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panMiddle)).BeginInit();
            this.panMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpImport)).BeginInit();
            this.grpImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcImportInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImportInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShieldStruct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsShieldTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConductorTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConductorTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSourceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panNav)).BeginInit();
            this.panNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).BeginInit();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).BeginInit();
            this.grpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPath)).BeginInit();
            this.grpPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyBck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProjectVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 43);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0, 13);
            this.labelControl1.TabIndex = 228;
            // 
            // bsImportInfos
            // 
            this.bsImportInfos.DataSource = typeof(XGSLabData.db.ImportData);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // mnuGrid
            // 
            this.mnuGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete});
            this.mnuGrid.Name = "mnuGrid";
            this.mnuGrid.Size = new System.Drawing.Size(186, 26);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(185, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // scrollBox
            // 
            this.scrollBox.Controls.Add(this.panMiddle);
            this.scrollBox.Controls.Add(this.panBottom);
            this.scrollBox.Controls.Add(this.panTop);
            this.scrollBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollBox.Location = new System.Drawing.Point(0, 0);
            this.scrollBox.Name = "scrollBox";
            this.scrollBox.Size = new System.Drawing.Size(1278, 651);
            this.scrollBox.TabIndex = 1;
            // 
            // panMiddle
            // 
            this.panMiddle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panMiddle.Appearance.Options.UseBackColor = true;
            this.panMiddle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panMiddle.Controls.Add(this.grpImport);
            this.panMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMiddle.Location = new System.Drawing.Point(0, 145);
            this.panMiddle.Name = "panMiddle";
            this.panMiddle.Padding = new System.Windows.Forms.Padding(10);
            this.panMiddle.Size = new System.Drawing.Size(1278, 477);
            this.panMiddle.TabIndex = 241;
            // 
            // grpImport
            // 
            this.grpImport.Controls.Add(this.gcImportInfos);
            this.grpImport.Controls.Add(this.panNav);
            this.grpImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpImport.Enabled = false;
            this.grpImport.Location = new System.Drawing.Point(10, 10);
            this.grpImport.Name = "grpImport";
            this.grpImport.Size = new System.Drawing.Size(1258, 457);
            this.grpImport.TabIndex = 232;
            this.grpImport.Text = "Import";
            this.grpImport.Leave += new System.EventHandler(this.grpImport_Leave);
            // 
            // gcImportInfos
            // 
            this.gcImportInfos.ContextMenuStrip = this.mnuGrid;
            this.gcImportInfos.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcImportInfos.DataSource = this.bsImportInfos;
            this.gcImportInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcImportInfos.Location = new System.Drawing.Point(2, 48);
            this.gcImportInfos.MainView = this.gvImportInfos;
            this.gcImportInfos.Name = "gcImportInfos";
            this.gcImportInfos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbConductorTyp,
            this.cmbDescription,
            this.cmbLibrary,
            this.cmbShieldStruct,
            this.cmbSourceValue});
            this.gcImportInfos.Size = new System.Drawing.Size(1254, 407);
            this.gcImportInfos.TabIndex = 260;
            this.gcImportInfos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvImportInfos});
            this.gcImportInfos.Leave += new System.EventHandler(this.gcImportInfos_Leave);
            // 
            // gvImportInfos
            // 
            this.gvImportInfos.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gvImportInfos.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvImportInfos.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvImportInfos.Appearance.FocusedRow.Options.UseFont = true;
            this.gvImportInfos.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvImportInfos.Appearance.OddRow.Options.UseBackColor = true;
            this.gvImportInfos.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvImportInfos.Appearance.SelectedRow.Options.UseFont = true;
            this.gvImportInfos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEnabled,
            this.colBackground,
            this.colLayer,
            this.colElectrode,
            this.colTag,
            this.colSV,
            this.colFragmLev,
            this.colShieldType,
            this.colDepth,
            this.colMinLength,
            this.colLibrary,
            this.colCondTyp,
            this.colDescriptionId,
            this.colDescription,
            this.colBName,
            this.colBRodLength,
            this.colUreSource,
            this.colUimSource,
            this.colJreSource,
            this.colJimSource,
            this.colIreSource,
            this.colIimSource,
            this.colVSource,
            this.colPhiVSource,
            this.colJSource,
            this.colPhiJSource,
            this.colISource,
            this.colPhiISource,
            this.colKsi,
            this.colKui,
            this.colKsr,
            this.colKur});
            this.gvImportInfos.GridControl = this.gcImportInfos;
            this.gvImportInfos.Name = "gvImportInfos";
            this.gvImportInfos.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            this.gvImportInfos.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvImportInfos.OptionsFilter.AllowFilterEditor = false;
            this.gvImportInfos.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gvImportInfos.OptionsFilter.AllowMRUFilterList = false;
            this.gvImportInfos.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gvImportInfos.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gvImportInfos.OptionsFilter.ShowCustomFunctions = DevExpress.Utils.DefaultBoolean.False;
            this.gvImportInfos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvImportInfos.OptionsSelection.MultiSelect = true;
            this.gvImportInfos.OptionsView.ColumnAutoWidth = false;
            this.gvImportInfos.OptionsView.ShowGroupPanel = false;
            this.gvImportInfos.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvImportInfos_CustomDrawRowIndicator);
            this.gvImportInfos.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvImportInfos_RowCellStyle);
            this.gvImportInfos.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvImportInfos_RowStyle);
            this.gvImportInfos.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvImportInfos_ShowingEditor);
            this.gvImportInfos.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvImportInfos_CustomUnboundColumnData);
            this.gvImportInfos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvImportInfos_CustomColumnDisplayText);
            // 
            // colEnabled
            // 
            this.colEnabled.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colEnabled.AppearanceCell.Options.UseBackColor = true;
            this.colEnabled.Caption = "Enabled";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 0;
            this.colEnabled.Width = 60;
            // 
            // colBackground
            // 
            this.colBackground.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colBackground.AppearanceCell.Options.UseBackColor = true;
            this.colBackground.Caption = "Background";
            this.colBackground.FieldName = "Background";
            this.colBackground.Name = "colBackground";
            this.colBackground.OptionsColumn.AllowEdit = false;
            this.colBackground.Visible = true;
            this.colBackground.VisibleIndex = 1;
            this.colBackground.Width = 65;
            // 
            // colLayer
            // 
            this.colLayer.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colLayer.AppearanceCell.Options.UseBackColor = true;
            this.colLayer.AppearanceCell.Options.UseTextOptions = true;
            this.colLayer.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLayer.Caption = "Layer";
            this.colLayer.FieldName = "Layer";
            this.colLayer.Name = "colLayer";
            this.colLayer.Visible = true;
            this.colLayer.VisibleIndex = 2;
            this.colLayer.Width = 100;
            // 
            // colElectrode
            // 
            this.colElectrode.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colElectrode.AppearanceCell.Options.UseBackColor = true;
            this.colElectrode.AppearanceCell.Options.UseTextOptions = true;
            this.colElectrode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colElectrode.Caption = "Electrode";
            this.colElectrode.FieldName = "Electrode";
            this.colElectrode.Name = "colElectrode";
            this.colElectrode.Visible = true;
            this.colElectrode.VisibleIndex = 3;
            this.colElectrode.Width = 60;
            // 
            // colTag
            // 
            this.colTag.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colTag.AppearanceCell.Options.UseBackColor = true;
            this.colTag.AppearanceCell.Options.UseTextOptions = true;
            this.colTag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colTag.Caption = "Tag";
            this.colTag.FieldName = "Tag";
            this.colTag.Name = "colTag";
            this.colTag.Visible = true;
            this.colTag.VisibleIndex = 4;
            this.colTag.Width = 62;
            // 
            // colSV
            // 
            this.colSV.Caption = "Source value";
            this.colSV.FieldName = "SVType";
            this.colSV.MinWidth = 25;
            this.colSV.Name = "colSV";
            this.colSV.Visible = true;
            this.colSV.VisibleIndex = 6;
            this.colSV.Width = 94;
            // 
            // colFragmLev
            // 
            this.colFragmLev.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colFragmLev.AppearanceCell.Options.UseBackColor = true;
            this.colFragmLev.Caption = "Level";
            this.colFragmLev.FieldName = "FragmLev";
            this.colFragmLev.MinWidth = 25;
            this.colFragmLev.Name = "colFragmLev";
            this.colFragmLev.Visible = true;
            this.colFragmLev.VisibleIndex = 5;
            this.colFragmLev.Width = 94;
            // 
            // colShieldType
            // 
            this.colShieldType.Caption = "Shield type";
            this.colShieldType.ColumnEdit = this.cmbShieldStruct;
            this.colShieldType.FieldName = "IdCondLib";
            this.colShieldType.Name = "colShieldType";
            this.colShieldType.OptionsColumn.AllowEdit = false;
            this.colShieldType.Visible = true;
            this.colShieldType.VisibleIndex = 30;
            this.colShieldType.Width = 86;
            // 
            // cmbShieldStruct
            // 
            this.cmbShieldStruct.AutoHeight = false;
            this.cmbShieldStruct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbShieldStruct.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 35, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbShieldStruct.DataSource = this.bsShieldTyp;
            this.cmbShieldStruct.DisplayMember = "Key";
            this.cmbShieldStruct.Name = "cmbShieldStruct";
            this.cmbShieldStruct.NullText = "";
            this.cmbShieldStruct.ValueMember = "Value";
            // 
            // bsShieldTyp
            // 
            this.bsShieldTyp.DataSource = typeof(System.Collections.Generic.KeyValuePair<string, int>);
            // 
            // colDepth
            // 
            this.colDepth.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colDepth.AppearanceCell.Options.UseBackColor = true;
            this.colDepth.AppearanceCell.Options.UseTextOptions = true;
            this.colDepth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDepth.Caption = "Depth";
            this.colDepth.FieldName = "Deltaz";
            this.colDepth.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDepth.Name = "colDepth";
            this.colDepth.Visible = true;
            this.colDepth.VisibleIndex = 10;
            this.colDepth.Width = 59;
            // 
            // colMinLength
            // 
            this.colMinLength.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colMinLength.AppearanceCell.Options.UseBackColor = true;
            this.colMinLength.AppearanceCell.Options.UseTextOptions = true;
            this.colMinLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colMinLength.Caption = "Min. length";
            this.colMinLength.FieldName = "MinLength";
            this.colMinLength.Name = "colMinLength";
            this.colMinLength.Visible = true;
            this.colMinLength.VisibleIndex = 12;
            this.colMinLength.Width = 88;
            // 
            // colLibrary
            // 
            this.colLibrary.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colLibrary.AppearanceCell.Options.UseBackColor = true;
            this.colLibrary.Caption = "Library";
            this.colLibrary.ColumnEdit = this.cmbLibrary;
            this.colLibrary.FieldName = "Conductor";
            this.colLibrary.Name = "colLibrary";
            this.colLibrary.OptionsColumn.AllowEdit = false;
            this.colLibrary.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colLibrary.Visible = true;
            this.colLibrary.VisibleIndex = 7;
            this.colLibrary.Width = 70;
            // 
            // cmbLibrary
            // 
            this.cmbLibrary.AutoHeight = false;
            this.cmbLibrary.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLibrary.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 50, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbLibrary.DataSource = this.bsLibrary;
            this.cmbLibrary.DisplayMember = "Value";
            this.cmbLibrary.Name = "cmbLibrary";
            this.cmbLibrary.NullText = "";
            this.cmbLibrary.ValueMember = "Key";
            // 
            // bsLibrary
            // 
            this.bsLibrary.DataSource = typeof(System.Collections.Generic.KeyValuePair<string, int>);
            // 
            // colCondTyp
            // 
            this.colCondTyp.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colCondTyp.AppearanceCell.Options.UseBackColor = true;
            this.colCondTyp.AppearanceCell.Options.UseTextOptions = true;
            this.colCondTyp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCondTyp.Caption = "Type";
            this.colCondTyp.ColumnEdit = this.cmbConductorTyp;
            this.colCondTyp.FieldName = "IdCondLib";
            this.colCondTyp.Name = "colCondTyp";
            this.colCondTyp.OptionsColumn.AllowEdit = false;
            this.colCondTyp.Visible = true;
            this.colCondTyp.VisibleIndex = 8;
            this.colCondTyp.Width = 70;
            // 
            // cmbConductorTyp
            // 
            this.cmbConductorTyp.AutoHeight = false;
            this.cmbConductorTyp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbConductorTyp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 41, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Library", "Library", 43, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbConductorTyp.DataSource = this.bsConductorTyp;
            this.cmbConductorTyp.DisplayMember = "Description";
            this.cmbConductorTyp.Name = "cmbConductorTyp";
            this.cmbConductorTyp.NullText = "";
            this.cmbConductorTyp.ValueMember = "ID";
            // 
            // bsConductorTyp
            // 
            this.bsConductorTyp.DataSource = typeof(LibraryConductorType);
            // 
            // colDescriptionId
            // 
            this.colDescriptionId.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colDescriptionId.AppearanceCell.Options.UseBackColor = true;
            this.colDescriptionId.AppearanceCell.Options.UseTextOptions = true;
            this.colDescriptionId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDescriptionId.Caption = "Conductor Id";
            this.colDescriptionId.FieldName = "IdCond";
            this.colDescriptionId.Name = "colDescriptionId";
            this.colDescriptionId.OptionsColumn.AllowEdit = false;
            this.colDescriptionId.Width = 70;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colDescription.AppearanceCell.Options.UseBackColor = true;
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "Description";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 9;
            this.colDescription.Width = 82;
            // 
            // colBName
            // 
            this.colBName.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colBName.AppearanceCell.Options.UseBackColor = true;
            this.colBName.AppearanceCell.Options.UseTextOptions = true;
            this.colBName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colBName.Caption = "Block";
            this.colBName.FieldName = "RodBlockName";
            this.colBName.Name = "colBName";
            this.colBName.OptionsColumn.AllowEdit = false;
            this.colBName.Visible = true;
            this.colBName.VisibleIndex = 11;
            this.colBName.Width = 70;
            // 
            // colBRodLength
            // 
            this.colBRodLength.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colBRodLength.AppearanceCell.Options.UseBackColor = true;
            this.colBRodLength.AppearanceCell.Options.UseTextOptions = true;
            this.colBRodLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colBRodLength.Caption = "Rod length";
            this.colBRodLength.FieldName = "RodL";
            this.colBRodLength.Name = "colBRodLength";
            this.colBRodLength.Visible = true;
            this.colBRodLength.VisibleIndex = 13;
            this.colBRodLength.Width = 60;
            // 
            // colUreSource
            // 
            this.colUreSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colUreSource.AppearanceCell.Options.UseBackColor = true;
            this.colUreSource.AppearanceCell.Options.UseTextOptions = true;
            this.colUreSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colUreSource.Caption = "U re";
            this.colUreSource.DisplayFormat.FormatString = "n2";
            this.colUreSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUreSource.FieldName = "UreSource";
            this.colUreSource.Name = "colUreSource";
            this.colUreSource.Visible = true;
            this.colUreSource.VisibleIndex = 14;
            // 
            // colUimSource
            // 
            this.colUimSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colUimSource.AppearanceCell.Options.UseBackColor = true;
            this.colUimSource.AppearanceCell.Options.UseTextOptions = true;
            this.colUimSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colUimSource.Caption = "U im";
            this.colUimSource.DisplayFormat.FormatString = "n2";
            this.colUimSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUimSource.FieldName = "UimSource";
            this.colUimSource.Name = "colUimSource";
            this.colUimSource.Visible = true;
            this.colUimSource.VisibleIndex = 15;
            // 
            // colJreSource
            // 
            this.colJreSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colJreSource.AppearanceCell.Options.UseBackColor = true;
            this.colJreSource.AppearanceCell.Options.UseTextOptions = true;
            this.colJreSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colJreSource.Caption = "J re";
            this.colJreSource.DisplayFormat.FormatString = "n2";
            this.colJreSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colJreSource.FieldName = "JreSource";
            this.colJreSource.Name = "colJreSource";
            this.colJreSource.Visible = true;
            this.colJreSource.VisibleIndex = 16;
            // 
            // colJimSource
            // 
            this.colJimSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colJimSource.AppearanceCell.Options.UseBackColor = true;
            this.colJimSource.AppearanceCell.Options.UseTextOptions = true;
            this.colJimSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colJimSource.Caption = "J im";
            this.colJimSource.DisplayFormat.FormatString = "n2";
            this.colJimSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colJimSource.FieldName = "JimSource";
            this.colJimSource.Name = "colJimSource";
            this.colJimSource.Visible = true;
            this.colJimSource.VisibleIndex = 17;
            // 
            // colIreSource
            // 
            this.colIreSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colIreSource.AppearanceCell.Options.UseBackColor = true;
            this.colIreSource.AppearanceCell.Options.UseTextOptions = true;
            this.colIreSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colIreSource.Caption = "I re";
            this.colIreSource.DisplayFormat.FormatString = "n2";
            this.colIreSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIreSource.FieldName = "IreSource";
            this.colIreSource.Name = "colIreSource";
            this.colIreSource.Visible = true;
            this.colIreSource.VisibleIndex = 18;
            // 
            // colIimSource
            // 
            this.colIimSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colIimSource.AppearanceCell.Options.UseBackColor = true;
            this.colIimSource.AppearanceCell.Options.UseTextOptions = true;
            this.colIimSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colIimSource.Caption = "I im";
            this.colIimSource.DisplayFormat.FormatString = "n2";
            this.colIimSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIimSource.FieldName = "IimSource";
            this.colIimSource.Name = "colIimSource";
            this.colIimSource.Visible = true;
            this.colIimSource.VisibleIndex = 19;
            // 
            // colVSource
            // 
            this.colVSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colVSource.AppearanceCell.Options.UseBackColor = true;
            this.colVSource.AppearanceCell.Options.UseTextOptions = true;
            this.colVSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colVSource.Caption = "V";
            this.colVSource.DisplayFormat.FormatString = "n2";
            this.colVSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVSource.FieldName = "VSource";
            this.colVSource.Name = "colVSource";
            this.colVSource.Visible = true;
            this.colVSource.VisibleIndex = 20;
            // 
            // colPhiVSource
            // 
            this.colPhiVSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colPhiVSource.AppearanceCell.Options.UseBackColor = true;
            this.colPhiVSource.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiVSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPhiVSource.Caption = "Phi V";
            this.colPhiVSource.DisplayFormat.FormatString = "n2";
            this.colPhiVSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiVSource.FieldName = "PhiVSource";
            this.colPhiVSource.Name = "colPhiVSource";
            this.colPhiVSource.Visible = true;
            this.colPhiVSource.VisibleIndex = 21;
            // 
            // colJSource
            // 
            this.colJSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colJSource.AppearanceCell.Options.UseBackColor = true;
            this.colJSource.AppearanceCell.Options.UseTextOptions = true;
            this.colJSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colJSource.Caption = "J";
            this.colJSource.DisplayFormat.FormatString = "n2";
            this.colJSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colJSource.FieldName = "JSource";
            this.colJSource.Name = "colJSource";
            this.colJSource.Visible = true;
            this.colJSource.VisibleIndex = 22;
            // 
            // colPhiJSource
            // 
            this.colPhiJSource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colPhiJSource.AppearanceCell.Options.UseBackColor = true;
            this.colPhiJSource.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiJSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPhiJSource.Caption = "Phi J";
            this.colPhiJSource.DisplayFormat.FormatString = "n2";
            this.colPhiJSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiJSource.FieldName = "PhiJSource";
            this.colPhiJSource.Name = "colPhiJSource";
            this.colPhiJSource.Visible = true;
            this.colPhiJSource.VisibleIndex = 23;
            // 
            // colISource
            // 
            this.colISource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colISource.AppearanceCell.Options.UseBackColor = true;
            this.colISource.AppearanceCell.Options.UseTextOptions = true;
            this.colISource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colISource.Caption = "I";
            this.colISource.DisplayFormat.FormatString = "n2";
            this.colISource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colISource.FieldName = "ISource";
            this.colISource.Name = "colISource";
            this.colISource.Visible = true;
            this.colISource.VisibleIndex = 24;
            // 
            // colPhiISource
            // 
            this.colPhiISource.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colPhiISource.AppearanceCell.Options.UseBackColor = true;
            this.colPhiISource.AppearanceCell.Options.UseTextOptions = true;
            this.colPhiISource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPhiISource.Caption = "Phi I";
            this.colPhiISource.DisplayFormat.FormatString = "n2";
            this.colPhiISource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhiISource.FieldName = "PhiISource";
            this.colPhiISource.Name = "colPhiISource";
            this.colPhiISource.Visible = true;
            this.colPhiISource.VisibleIndex = 25;
            // 
            // colKsi
            // 
            this.colKsi.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colKsi.AppearanceCell.Options.UseBackColor = true;
            this.colKsi.AppearanceCell.Options.UseTextOptions = true;
            this.colKsi.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKsi.Caption = "K si";
            this.colKsi.FieldName = "Ksi";
            this.colKsi.Name = "colKsi";
            this.colKsi.Visible = true;
            this.colKsi.VisibleIndex = 26;
            this.colKsi.Width = 40;
            // 
            // colKui
            // 
            this.colKui.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colKui.AppearanceCell.Options.UseBackColor = true;
            this.colKui.AppearanceCell.Options.UseTextOptions = true;
            this.colKui.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKui.Caption = "K ui";
            this.colKui.FieldName = "Kui";
            this.colKui.Name = "colKui";
            this.colKui.Visible = true;
            this.colKui.VisibleIndex = 27;
            this.colKui.Width = 38;
            // 
            // colKsr
            // 
            this.colKsr.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colKsr.AppearanceCell.Options.UseBackColor = true;
            this.colKsr.AppearanceCell.Options.UseTextOptions = true;
            this.colKsr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKsr.Caption = "K sr";
            this.colKsr.FieldName = "Ksr";
            this.colKsr.Name = "colKsr";
            this.colKsr.Visible = true;
            this.colKsr.VisibleIndex = 28;
            this.colKsr.Width = 40;
            // 
            // colKur
            // 
            this.colKur.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colKur.AppearanceCell.Options.UseBackColor = true;
            this.colKur.AppearanceCell.Options.UseTextOptions = true;
            this.colKur.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKur.Caption = "K ur";
            this.colKur.FieldName = "Kur";
            this.colKur.Name = "colKur";
            this.colKur.Visible = true;
            this.colKur.VisibleIndex = 29;
            this.colKur.Width = 40;
            // 
            // cmbDescription
            // 
            this.cmbDescription.AutoHeight = false;
            this.cmbDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDescription.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbDescription.DataSource = this.bsDescription;
            this.cmbDescription.DisplayMember = "Key";
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.NullText = "";
            this.cmbDescription.ValueMember = "Value";
            // 
            // bsDescription
            // 
            this.bsDescription.DataSource = typeof(System.Collections.Generic.KeyValuePair<string, int>);
            // 
            // cmbSourceValue
            // 
            this.cmbSourceValue.AutoHeight = false;
            this.cmbSourceValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSourceValue.Name = "cmbSourceValue";
            // 
            // panNav
            // 
            this.panNav.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panNav.Controls.Add(this.navData);
            this.panNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.panNav.Location = new System.Drawing.Point(2, 20);
            this.panNav.Name = "panNav";
            this.panNav.Padding = new System.Windows.Forms.Padding(2);
            this.panNav.Size = new System.Drawing.Size(1254, 28);
            this.panNav.TabIndex = 259;
            // 
            // navData
            // 
            this.navData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navData.Buttons.Append.ImageIndex = 4;
            this.navData.Buttons.CancelEdit.ImageIndex = 8;
            this.navData.Buttons.CancelEdit.Visible = false;
            this.navData.Buttons.EndEdit.ImageIndex = 11;
            this.navData.Buttons.EndEdit.Visible = false;
            this.navData.Buttons.First.ImageIndex = 0;
            this.navData.Buttons.ImageList = this.imageList1;
            this.navData.Buttons.Last.ImageIndex = 3;
            this.navData.Buttons.Next.ImageIndex = 1;
            this.navData.Buttons.NextPage.Visible = false;
            this.navData.Buttons.Prev.ImageIndex = 2;
            this.navData.Buttons.PrevPage.Visible = false;
            this.navData.Buttons.Remove.ImageIndex = 5;
            this.navData.DataSource = this.bsImportInfos;
            this.navData.Dock = System.Windows.Forms.DockStyle.Left;
            this.navData.Enabled = false;
            this.navData.Location = new System.Drawing.Point(2, 2);
            this.navData.Name = "navData";
            this.navData.ShowToolTips = true;
            this.navData.Size = new System.Drawing.Size(325, 24);
            this.navData.TabIndex = 258;
            this.navData.Text = "navData";
            this.navData.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.navData_ButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "first");
            this.imageList1.Images.SetKeyName(1, "next");
            this.imageList1.Images.SetKeyName(2, "prev");
            this.imageList1.Images.SetKeyName(3, "last");
            this.imageList1.Images.SetKeyName(4, "append");
            this.imageList1.Images.SetKeyName(5, "remove");
            this.imageList1.Images.SetKeyName(6, "edit");
            this.imageList1.Images.SetKeyName(7, "refresh");
            this.imageList1.Images.SetKeyName(8, "cancel");
            this.imageList1.Images.SetKeyName(9, "print");
            this.imageList1.Images.SetKeyName(10, "copy");
            this.imageList1.Images.SetKeyName(11, "save");
            this.imageList1.Images.SetKeyName(12, "template");
            this.imageList1.Images.SetKeyName(13, "filter");
            this.imageList1.Images.SetKeyName(14, "download");
            this.imageList1.Images.SetKeyName(15, "upload");
            // 
            // panBottom
            // 
            this.panBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panBottom.Appearance.Options.UseBackColor = true;
            this.panBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 622);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(1278, 29);
            this.panBottom.TabIndex = 239;
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.grpTop);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(1278, 145);
            this.panTop.TabIndex = 238;
            // 
            // grpTop
            // 
            this.grpTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTop.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpTop.Appearance.Options.UseBackColor = true;
            this.grpTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpTop.Controls.Add(this.grpPath);
            this.grpTop.Enabled = false;
            this.grpTop.Location = new System.Drawing.Point(0, 0);
            this.grpTop.Name = "grpTop";
            this.grpTop.ShowCaption = false;
            this.grpTop.Size = new System.Drawing.Size(2498, 258);
            this.grpTop.TabIndex = 1;
            // 
            // grpPath
            // 
            this.grpPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPath.Controls.Add(this.btnDetectScale);
            this.grpPath.Controls.Add(this.lblImportBckOnly);
            this.grpPath.Controls.Add(this.chkOnlyBck);
            this.grpPath.Controls.Add(this.lblImportAppend);
            this.grpPath.Controls.Add(this.lblImportOptions);
            this.grpPath.Controls.Add(this.chkAppend);
            this.grpPath.Controls.Add(this.labelControl2);
            this.grpPath.Controls.Add(this.btnImport);
            this.grpPath.Controls.Add(this.cmbScale);
            this.grpPath.Controls.Add(this.lblPath);
            this.grpPath.Controls.Add(this.lblScale2);
            this.grpPath.Controls.Add(this.lblScale);
            this.grpPath.Controls.Add(this.lblScale1);
            this.grpPath.Controls.Add(this.txtPath);
            this.grpPath.Controls.Add(this.btnOpen);
            this.grpPath.Location = new System.Drawing.Point(10, 15);
            this.grpPath.Name = "grpPath";
            this.grpPath.Size = new System.Drawing.Size(2478, 96);
            this.grpPath.TabIndex = 200;
            this.grpPath.Text = "File";
            // 
            // btnDetectScale
            // 
            this.btnDetectScale.ImageOptions.Image = Properties.Resources.btnLente1;
            this.btnDetectScale.Location = new System.Drawing.Point(623, 30);
            this.btnDetectScale.Name = "btnDetectScale";
            this.btnDetectScale.Size = new System.Drawing.Size(24, 24);
            this.btnDetectScale.TabIndex = 198;
            this.btnDetectScale.Text = "";
            this.btnDetectScale.ToolTip = "Detect scale";
            this.btnDetectScale.Click += new System.EventHandler(this.btnDetectScale_Click);
            // 
            // lblImportBckOnly
            // 
            this.lblImportBckOnly.AutoEllipsis = true;
            this.lblImportBckOnly.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblImportBckOnly.Enabled = false;
            this.lblImportBckOnly.Location = new System.Drawing.Point(249, 70);
            this.lblImportBckOnly.Name = "lblImportBckOnly";
            this.lblImportBckOnly.Size = new System.Drawing.Size(233, 13);
            this.lblImportBckOnly.TabIndex = 197;
            this.lblImportBckOnly.Text = "Background only";
            this.lblImportBckOnly.Visible = false;
            // 
            // chkOnlyBck
            // 
            this.chkOnlyBck.Enabled = false;
            this.chkOnlyBck.ImeMode = System.Windows.Forms.ImeMode.On;
            this.chkOnlyBck.Location = new System.Drawing.Point(223, 67);
            this.chkOnlyBck.MaximumSize = new System.Drawing.Size(20, 19);
            this.chkOnlyBck.MinimumSize = new System.Drawing.Size(20, 19);
            this.chkOnlyBck.Name = "chkOnlyBck";
            this.chkOnlyBck.Properties.Caption = "";
            this.chkOnlyBck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkOnlyBck.Size = new System.Drawing.Size(20, 19);
            this.chkOnlyBck.TabIndex = 196;
            this.chkOnlyBck.Visible = false;
            // 
            // lblImportAppend
            // 
            this.lblImportAppend.AutoEllipsis = true;
            this.lblImportAppend.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblImportAppend.Location = new System.Drawing.Point(122, 70);
            this.lblImportAppend.Name = "lblImportAppend";
            this.lblImportAppend.Size = new System.Drawing.Size(95, 13);
            this.lblImportAppend.TabIndex = 195;
            this.lblImportAppend.Text = "Append";
            this.lblImportAppend.ToolTip = "Append the imported data to the project";
            // 
            // lblImportOptions
            // 
            this.lblImportOptions.AutoEllipsis = true;
            this.lblImportOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblImportOptions.Location = new System.Drawing.Point(10, 70);
            this.lblImportOptions.Name = "lblImportOptions";
            this.lblImportOptions.Size = new System.Drawing.Size(45, 13);
            this.lblImportOptions.TabIndex = 194;
            this.lblImportOptions.Text = "Options";
            this.lblImportOptions.ToolTip = "Import options";
            // 
            // chkAppend
            // 
            this.chkAppend.Enabled = false;
            this.chkAppend.ImeMode = System.Windows.Forms.ImeMode.On;
            this.chkAppend.Location = new System.Drawing.Point(96, 67);
            this.chkAppend.MaximumSize = new System.Drawing.Size(20, 19);
            this.chkAppend.MinimumSize = new System.Drawing.Size(20, 19);
            this.chkAppend.Name = "chkAppend";
            this.chkAppend.Properties.Caption = "";
            this.chkAppend.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAppend.Size = new System.Drawing.Size(20, 19);
            this.chkAppend.TabIndex = 193;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoEllipsis = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(651, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(10, 13);
            this.labelControl2.TabIndex = 192;
            this.labelControl2.Text = "1:";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(811, 30);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 24);
            this.btnImport.TabIndex = 191;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cmbScale
            // 
            this.cmbScale.EditValue = "1";
            this.cmbScale.Location = new System.Drawing.Point(662, 32);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cmbScale.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbScale.Properties.Appearance.Options.UseBackColor = true;
            this.cmbScale.Properties.Appearance.Options.UseForeColor = true;
            this.cmbScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScale.Properties.Items.AddRange(new object[] {
            "m",
            "cm",
            "mm",
            "km",
            "in",
            "ft",
            "yd"});
            this.cmbScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbScale.Size = new System.Drawing.Size(48, 20);
            this.cmbScale.TabIndex = 190;
            // 
            // lblPath
            // 
            this.lblPath.AutoEllipsis = true;
            this.lblPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPath.Location = new System.Drawing.Point(10, 35);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(45, 13);
            this.lblPath.TabIndex = 186;
            this.lblPath.Text = "File";
            this.lblPath.ToolTip = "File path";
            // 
            // lblScale2
            // 
            this.lblScale2.AutoEllipsis = true;
            this.lblScale2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblScale2.Location = new System.Drawing.Point(733, 35);
            this.lblScale2.Name = "lblScale2";
            this.lblScale2.Size = new System.Drawing.Size(55, 13);
            this.lblScale2.TabIndex = 189;
            this.lblScale2.Text = "(units)";
            // 
            // lblScale
            // 
            this.lblScale.AutoEllipsis = true;
            this.lblScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblScale.Location = new System.Drawing.Point(579, 35);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(40, 13);
            this.lblScale.TabIndex = 187;
            this.lblScale.Text = "Scale";
            this.lblScale.ToolTip = "Drawing scale";
            // 
            // lblScale1
            // 
            this.lblScale1.Location = new System.Drawing.Point(713, 35);
            this.lblScale1.Name = "lblScale1";
            this.lblScale1.Size = new System.Drawing.Size(17, 13);
            this.lblScale1.TabIndex = 188;
            this.lblScale1.Text = "=";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(99, 32);
            this.txtPath.Name = "txtPath";
            this.txtPath.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPath.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPath.Properties.Appearance.Options.UseBackColor = true;
            this.txtPath.Properties.Appearance.Options.UseForeColor = true;
            this.txtPath.Properties.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(402, 20);
            this.txtPath.TabIndex = 0;
            this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            // 
            // btnOpen
            // 
            this.btnOpen.ImageOptions.Image = Properties.Resources.folder;
            this.btnOpen.Location = new System.Drawing.Point(507, 30);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(24, 24);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "";
            this.btnOpen.ToolTip = "Open file";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // bsProjectVariable
            // 
            this.bsProjectVariable.DataSource = typeof(XGSLabData.db.ProjectVariable);
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.gcImportInfos;
            this.printableComponentLink1.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.printableComponentLink1.PrintingSystemBase = this.printingSystem1;
            // 
            // ImportForm
            // 
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1278, 651);
            this.Controls.Add(this.scrollBox);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ImportForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import";
            this.Load += new System.EventHandler(this.ImportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsImportInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.mnuGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.scrollBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panMiddle)).EndInit();
            this.panMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpImport)).EndInit();
            this.grpImport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcImportInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImportInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShieldStruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsShieldTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConductorTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConductorTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSourceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panNav)).EndInit();
            this.panNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).EndInit();
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).EndInit();
            this.grpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPath)).EndInit();
            this.grpPath.ResumeLayout(false);
            this.grpPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyBck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProjectVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
