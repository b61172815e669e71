using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using A;
using DevExpress.Data;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace XGSLab.Controls
{
    public partial class NetsPortEdit : DevExpress.XtraEditors.XtraUserControl
    {
        #region VARIABLES LOCALES
        /// <summary>
        /// Application object given to Initialize. The settings, the localised strings (moApp.L),
        /// the project context and the save call are all reached through it, so every path that
        /// uses it needs Initialize to have run with a non-null value first.
        /// </summary>
        IApplication moApp;
        /// <summary>
        /// The cell type that every switch in this class branches on. It decides which typed port
        /// list is active, which columns are rearranged, which phases get copied and which
        /// validation rules apply. It is set by Initialize or by SetType.
        /// </summary>
        CellType moType;
        /// <summary>
        /// Unit system parsed from the application settings in Initialize. ShowCoordFields only
        /// compares it with Metric, to build the unit flag for the Line columns x and z.
        /// </summary>
        PRIROBEXLibrary.Enums.ProjectUnits mUnit;

        /// <summary>
        /// Raised at the end of CustomAction for every custom navigator button, after any built-in
        /// handling, so the host can add its own behaviour per button tag.
        /// </summary>
        public NavigatorButtonClickEventHandler OnCustomButton;

        /// <summary>
        /// The 26 one-letter phase names "A" to "Z", used as the item list of every phase combo
        /// editor.
        /// </summary>
        private string[] mlPhases;
        private string[] mlLineCodes;
        /// <summary>
        /// Part items for the Part combo of Cable and Hybrid grids. Initialize appends three items
        /// on each call and never clears the list, so calling it twice lists each part twice.
        /// </summary>
        private List<CablePartItem> mlParts = new List<CablePartItem>();

        /// <summary>
        /// Upper limit on the row count that AddRecord checks. It stays 0 until SetNPorts is
        /// called, so until then AddRecord adds nothing. For Cable grids RefreshData resets it to
        /// the current row count.
        /// </summary>
        private int miNPorts;

        /// <summary>
        /// Notation picked by SetComplexNotation from a radio-group index. It is stored only;
        /// nothing else in this class reads it.
        /// </summary>
        private GF mCmplxNot;

        /// <summary>
        /// Bound list of port objects. The setter hands it straight to the grid and refreshes it.
        /// Initialize then casts the same object to the typed list for moType, so the concrete list
        /// type must match the cell type or that cast throws.
        /// </summary>
        [System.ComponentModel.AttributeProvider(typeof(System.ComponentModel.IListSource))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Description("Indicates the source of data for the control.")]
        [System.ComponentModel.Category("Data")]
        public object DataSource
        {
            get { return _dataSource; }

            set
            {
                _dataSource = value;
                // The grid shares the caller's list object (a cast of a reference is not a copy),
                // so later Add and Remove calls on the typed lists change what the grid shows once
                // it is refreshed.
                gcPorts.DataSource = _dataSource;
                gcPorts.RefreshDataSource();
                // The change is announced under the name "RefreshData", not "DataSource"; anything
                // listening to PropertyChanged has to test for that string.
                OnPropertyChanged("RefreshData");
            }
        }

        public bool ValueChanged
        {
            get { return bValueChanged; }
        }

        /// <summary>
        /// True once a Port cell has been edited. Initialize resets it to false. It is kept apart
        /// from ValueChanged so that a change to a port number alone can be handled on its own.
        /// </summary>
        public bool TagChanged
        {
            get { return bTagChanged; }
        }
        private object _dataSource;

        /// <summary>
        /// Public fields behind ValueChanged and TagChanged. Code outside this class can also write
        /// them directly.
        /// </summary>
        public bool bValueChanged;
        public bool bTagChanged;

        /// <summary>
        /// One typed view of DataSource per cell type. Initialize replaces only the one that
        /// matches oType; the others stay as empty new lists. All later add, remove and duplicate
        /// work goes through the active one.
        /// </summary>
        private List<MP> mlSourcePorts = new List<MP>();
        private List<WP> mlICSPorts = new List<WP>();
        private List<KP> mlIVSPorts = new List<KP>();
        private List<AG> mlTImpPorts = new List<AG>();
        private List<HP> mlLImpPorts = new List<HP>();
        private List<YP> mlLinePorts = new List<YP>();
        private List<SP> mlCablePorts = new List<SP>();
        private List<DP> mlTransfPorts = new List<DP>();
        private List<TP> mlTransf3WPorts = new List<TP>();
        private List<ZP> mlHybridPorts = new List<ZP>();
        #endregion

        #region Constructor

        /// <summary>
        /// Fills mlPhases before InitializeComponent, so the array is ready by the time Initialize
        /// builds phase combos from it.
        /// </summary>
        public NetsPortEdit()
        {
            // Range starts at 'A' (65) and takes 'Z' - 'A' + 1 = 26 values, each cast back to a
            // char and turned into a string: "A", "B", up to "Z".
            mlPhases = Enumerable.Range('A', 'Z' - 'A' + 1).Select(x => ((char)x).ToString()).ToArray();

            InitializeComponent();
            // Makes the view create its columns from the properties of the bound objects.
            // Initialize and ShowCoordFields look columns up by field name, so they depend on
            // this.
            this.gvPorts.OptionsBehavior.AutoPopulateColumns = true;
        }
        #endregion

        #region Eventos eventos eventos eventos eventos eventos eventos eventos eventos eventos eventos
        /// <summary>
        /// Raised after every cell value change, and after RemoveRecord and CancelRecord. After a
        /// cell edit the sender is the grid view; after the navigator actions it is this control.
        /// </summary>
        public EventHandler OnClickGrid;
        private GF _coordSystem;
        /// <summary>
        /// Each assignment reruns ShowCoordFields with the new notation and the current Option, so
        /// setting both properties runs the column layout twice.
        /// </summary>
        public GF CoordSystem
        {
            get { return _coordSystem; }
            set
            {
                _coordSystem = value;
                ShowCoordFields();
            }
        }
        private CartesianOpt _cartesianOpt;
        /// <summary>
        /// Picks between the reactance pair (Xl/Xc style) and the L/C pair inside the Complex
        /// layout. Each assignment reruns ShowCoordFields.
        /// </summary>
        public CartesianOpt Option
        {
            get { return _cartesianOpt; }
            set
            {
                _cartesianOpt = value;
                ShowCoordFields();
            }
        }
        private double _frequency;
        /// <summary>
        /// Stored only; no code in this class reads it.
        /// </summary>
        public double Frequency
        {
            get { return _frequency; }
            set
            {
                _frequency = value;
            }
        }

        protected void OnPropertyChanged(string name)
        {
            // Copies the delegate into a local first, so a handler removed between the null check
            // and the call cannot turn the invocation into a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Eliminar
        /// </summary>
        public EventHandler OnClickRemove;
        #endregion

        #region Methods
        /// <summary>
        /// Binds the control to an application and a cell type, then prepares the grid. It must run
        /// after DataSource has been set, because its final switch takes the typed port list from
        /// DataSource. It resets both change flags and ends with a grid refresh. sSettings is only
        /// passed on to the layout loader, and bLineDescrFav matters only for Line grids.
        /// </summary>
        public void Initialize(IApplication aoApp, string sSettings, CellType oType, bool bLineDescrFav = false)
        {
            moApp = aoApp;
            moType = oType;

            // With no application, only moApp and moType are stored. The grid keeps its default
            // layout and no typed list is taken from DataSource.
            if (moApp == null)
                return;

            // Enum.Parse throws if the settings string is not a member name of ProjectUnits. That
            // exception is not caught here.
            mUnit = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), aoApp.Settings.FN);

            moApp.U.O(this);

            // Clears the flags before the layout and editors are set up, so nothing the host saw
            // before this call still counts as a change.
            bValueChanged = false;
            bTagChanged = false;

            // Types that the switch does not list (IVS, ICS, both transformers, SET) keep this
            // array of one element, holding 0. The listed types replace it with their own set of
            // column indexes.
            int[] iHideCols = new int[1];
            switch (oType)
            {
                case CellType.Source:
                    iHideCols = new int[] { 9, 10 };
                    break;
                case CellType.TImp:
                    iHideCols = new int[] { 3, 7, 8 };
                    break;
                case CellType.Line:
                    iHideCols = new int[] { 12, 13 };
                    break;
                case CellType.Hybrid:
                    iHideCols = new int[] { 0, 1, 3, 11, 12 };
                    break;
                case CellType.Cable:
                    iHideCols = new int[] { 0, 1, 3 };
                    break;
                case CellType.LImp:
                    iHideCols = new int[] { 4, 8, 9 };
                    break;
                case CellType.SET:
                    break;

            }

            // Loads the grid layout from sSettings together with the per-type index array chosen
            // above. The phase, code and part columns are looked up only after this.
            PRIROBEXLibrary.Reg.L.gridLoadSettings(gvPorts, sSettings, iHideCols);

            // Each combo is attached only if the view has a column with that field name, so a type
            // whose rows lack PhaseIn or Phase just skips that step.
            var pn = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "PhaseIn");
            if (pn != null)
            {
                pn.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlPhases, true);
            }
            var po = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Phase");
            if (po != null)
            {
                po.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlPhases, true);
            }
            // Three-winding transformers have two output phase columns, PhaseOut1 and PhaseOut2,
            // instead of the single PhaseOut. Both get the same A to Z combo.
            if (oType != CellType.Transf3W)
            {
                var pp = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "PhaseOut");
                if (pp != null)
                {
                    pp.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlPhases, true);
                }
            }
            else
            {
                var pr = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "PhaseOut1");
                if (pr != null)
                {
                    pr.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlPhases, true);
                }
                var ps = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "PhaseOut2");
                if (ps != null)
                {
                    ps.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlPhases, true);
                }
            }
            // The Line Code combo lists entries from the project's LibLines table, each with a
            // Code value and a Description text. ToList runs the query once here, so library lines
            // added later appear only after Initialize is called again.
            if(oType == CellType.Line)
            {
                var pl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Code");
                if (pl != null)
                {
                    if (bLineDescrFav)
                    {
                        // With bLineDescrFav set, only lines marked Favorite are offered. A row
                        // whose Code is not a favourite is then not among the combo items.
                        pl.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(aoApp.Project.ctx.LibLines.Where(x => x.Favorite == true).ToList(), "Code", "Description");
                    }
                    else
                    {
                        pl.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(aoApp.Project.ctx.LibLines.ToList(), "Code", "Description");
                    }
                }
            }
            // Cable and Hybrid grids share the same three part items, centre, pipe and tension,
            // with the letters C, F and T and localised descriptions. The combo shows Description
            // and stores Part.
            if(oType == CellType.Cable)
            {
                var pc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Part");
                
                mlParts.Add(new CablePartItem(CablePart.Center, 'C', moApp.L["Phase_Shield_0"]));
                mlParts.Add(new CablePartItem(CablePart.Pipe, 'F', moApp.L["Phase_Pipe_0"]));
                mlParts.Add(new CablePartItem(CablePart.Tension, 'T', moApp.L["Phase_Tension_0"]));
                if (pc != null)
                {
                    pc.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlParts, "Part","Description");
                }
            }
            if (oType == CellType.Hybrid)
            {
                var ph = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Part");

                mlParts.Add(new CablePartItem(CablePart.Center, 'C', moApp.L["Phase_Shield_0"]));
                mlParts.Add(new CablePartItem(CablePart.Pipe, 'F', moApp.L["Phase_Pipe_0"]));
                mlParts.Add(new CablePartItem(CablePart.Tension, 'T', moApp.L["Phase_Tension_0"]));
                if (ph != null)
                {
                    ph.ColumnEdit = PRIROBEXLibrary.Reg.L.getGridItemCombo(mlParts, "Part", "Description");
                }
            }
            // Casts DataSource to the list type for the cell type and keeps that reference. A
            // DataSource of another list type throws InvalidCastException here. A null DataSource
            // leaves the typed list null, and later Count calls on it would throw.
            switch (oType)
            {
                case CellType.Source:
                    mlSourcePorts = (List<MP>)DataSource;
                    break;
                case CellType.IVS:
                    mlIVSPorts = (List<KP>)DataSource;
                    break;
                case CellType.ICS:
                    mlICSPorts = (List<WP>)DataSource;
                    break;
                case CellType.TImp:
                    mlTImpPorts = (List<AG>)DataSource;
                    break;
                case CellType.Line:
                    mlLinePorts = (List<YP>)DataSource;
                    break;
                case CellType.Cable:
                    mlCablePorts = (List<SP>)DataSource;
                    break;
                case CellType.Transf2W:
                    mlTransfPorts = (List<DP>)DataSource;
                     break;
                case CellType.Transf3W:
                    mlTransf3WPorts = (List<TP>)DataSource;
                    break;
                case CellType.LImp:
                    mlLImpPorts = (List<HP>)DataSource;
                    break;
                case CellType.Hybrid:
                    mlHybridPorts = (List<ZP>)DataSource;
                    break;
                case CellType.SET:
                    break;
            }

            // Redraws the grid so the new editors and the layout apply to the rows that are
            // already bound.
            gcPorts.RefreshDataSource();
        }
        /// <summary>
        /// Reorders the value columns for the current cell type, notation (_coordSystem) and
        /// Option. For each field it passes a position number and a flag that is true only under
        /// the matching notation: Complex for real and imaginary or L, C, Xl, Xc style fields,
        /// Exponential for modulus and phase fields. The fields of the active notation get the
        /// lowest numbers. Any exception is logged and swallowed, so a missing column cannot break
        /// the property setters that call this.
        /// </summary>
        private void ShowCoordFields()
        {
            try
            {
                // Cable, both transformer types, SET and any other value fall through without
                // touching the columns.
                switch (moType)
                {
                    case CellType.Source:
                        // In the Complex branch E_Re, E_Im and Z_Re take positions 2 to 4, and the
                        // modulus and phase fields are pushed to positions 9 to 12 with a flag
                        // that is false here.
                        if (_coordSystem == GF.Complex)
                        {
                            GridColumn gcEre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Re", 2, _coordSystem == GF.Complex, "");
                            GridColumn gcEim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Im", 3, _coordSystem == GF.Complex, "");
                            GridColumn gcZre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Re", 4, _coordSystem == GF.Complex, "");
                            // Chooses which reactance pair comes first. With CylinderNo, Xl and Xc
                            // get 5 and 6 with a true flag, while L and C get 7 and 8 with a false
                            // flag. With Cartesian the two pairs swap: L and C get 5 and 6 with a
                            // true flag. With any other Option value none of the four flags is
                            // true.
                            if (_cartesianOpt == CartesianOpt.CylinderNo)
                            {
                                GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 5, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                                GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            }
                            else
                            {
                                GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 5, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                                GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            }

                            GridColumn gcEmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Mod", 9, _coordSystem == GF.Exponential, "");
                            GridColumn gcEphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Phi", 10, _coordSystem == GF.Exponential, "");
                            GridColumn gcZmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Mod", 11, _coordSystem == GF.Exponential, "");
                            GridColumn gcZphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Phi", 12, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            // This branch runs for every notation other than Complex, not only
                            // Exponential. The modulus and phase flags are true only when
                            // _coordSystem really is Exponential, and each Complex-only field gets
                            // a false flag at positions 6 to 12.
                            GridColumn gcEmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Mod", 2, _coordSystem == GF.Exponential, "");
                            GridColumn gcEphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Phi", 3, _coordSystem == GF.Exponential, "");
                            GridColumn gcZmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Mod", 4, _coordSystem == GF.Exponential, "");
                            GridColumn gcZphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Phi", 5, _coordSystem == GF.Exponential, "");
                            GridColumn gcEre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Re", 6, _coordSystem == GF.Complex, "");
                            GridColumn gcEim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Im", 7, _coordSystem == GF.Complex, "");
                            GridColumn gcZre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Re", 8, _coordSystem == GF.Complex, "");
                            GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 10, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 11, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                            GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 12, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                        }
                        break;
                    case CellType.IVS:
                        // IVS rows have only the source E fields, so this swaps just two pairs:
                        // real and imaginary at 2 and 3 under Complex, or modulus and phase at 2
                        // and 3 otherwise.
                        if (_coordSystem == GF.Complex)
                        {
                            GridColumn gcEre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Re", 2, _coordSystem == GF.Complex, "");
                            GridColumn gcEim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Im", 3, _coordSystem == GF.Complex, "");
                            GridColumn gcEmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Mod", 4, _coordSystem == GF.Exponential, "");
                            GridColumn gcEphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Phi", 5, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            GridColumn gcEmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Mod", 2, _coordSystem == GF.Exponential, "");
                            GridColumn gcEphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Phi", 3, _coordSystem == GF.Exponential, "");
                            GridColumn gcEre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Re", 4, _coordSystem == GF.Complex, "");
                            GridColumn gcEim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "E_Im", 5, _coordSystem == GF.Complex, "");
                        }
                        break;
                        
                    case CellType.ICS:
                        // Same two-pair swap as IVS, for the current fields I_Re, I_Im, I_Mod and
                        // I_Phi.
                        if (_coordSystem == GF.Complex)
                        {
                            GridColumn gcIre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Re", 2, _coordSystem == GF.Complex, "");
                            GridColumn gcIim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Im", 3, _coordSystem == GF.Complex, "");
                            GridColumn gcImod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Mod", 4, _coordSystem == GF.Exponential, "");
                            GridColumn gcIphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Phi", 5, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            GridColumn gcImod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Mod", 2, _coordSystem == GF.Exponential, "");
                            GridColumn gcIphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Phi", 3, _coordSystem == GF.Exponential, "");
                            GridColumn gcIre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Re", 4, _coordSystem == GF.Complex, "");
                            GridColumn gcIim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "I_Im", 5, _coordSystem == GF.Complex, "");
                        }
                        break;
                    case CellType.TImp:

                        // Vth and Zth keep positions 2 and 3 in both notations. The impedance
                        // fields after them follow the Source pattern from position 4.
                        if (_coordSystem == GF.Complex)
                        {
                            GridColumn gcVth = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Vth", 2, _coordSystem == GF.Complex, "");
                            GridColumn gcZt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zth", 3, _coordSystem == GF.Complex, "");
                            GridColumn gcZre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Re", 4, _coordSystem == GF.Complex, "");
                            if (_cartesianOpt == CartesianOpt.CylinderNo)
                            {
                                GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 5, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                                GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            }
                            else
                            {
                                GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 5, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                                GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            }
                            GridColumn gcZmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Mod", 9, _coordSystem == GF.Exponential, "");
                            GridColumn gcZphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Phi", 10, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            // Here Vth and Zth get a flag tested against Exponential, while in the
                            // Complex branch the flag was tested against Complex. Both columns
                            // therefore get a true flag under either notation, and a false one
                            // only for other GF values.
                            GridColumn gcVth = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Vth", 2, _coordSystem == GF.Exponential, "");
                            GridColumn gcZt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zth", 3, _coordSystem == GF.Exponential, "");
                            GridColumn gcZmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Mod", 4, _coordSystem == GF.Exponential, "");
                            GridColumn gcZphi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Phi", 5, _coordSystem == GF.Exponential, "");
                            GridColumn gcZre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Re", 6, _coordSystem == GF.Complex, "");
                            GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                            GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 10, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                        }
                        break;
                    case CellType.Line:
                        // The x and z columns are not reordered. They only get a unit flag that is
                        // true when the project units are Metric.
                        GridColumn gcLg = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "x", unit: mUnit == PRIROBEXLibrary.Enums.ProjectUnits.Metric);
                        GridColumn gcXg = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "z", unit: mUnit == PRIROBEXLibrary.Enums.ProjectUnits.Metric);
                        if (_coordSystem == GF.Complex)
                        {
                            // Line rows use the Zt_ fields, with Xlt, Xct, Lt and Ct as the
                            // reactance pairs. The layout starts at position 5, after the columns
                            // before it.
                            GridColumn gcSRe = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Re", 5, _coordSystem == GF.Complex, "mF");
                            if (_cartesianOpt == CartesianOpt.CylinderNo)
                            {
                                GridColumn gcXlt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xlt", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXct = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xct", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcLm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Lt", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcCm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Ct", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            }
                            else
                            {
                                GridColumn gcLm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Lt", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcCm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Ct", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXlt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xlt", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXct = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xct", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            }
                            GridColumn gcSMod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Mod", 10, _coordSystem == GF.Exponential, "");
                            GridColumn gcSPhi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Phi", 11, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            GridColumn gcSMod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Mod", 5, _coordSystem == GF.Exponential, "");
                            GridColumn gcSPhi = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Phi", 6, _coordSystem == GF.Exponential, "");
                            GridColumn gcSRe = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Re", 7, _coordSystem == GF.Complex, "mF");
                            GridColumn gcLm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Lt", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            GridColumn gcCm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Ct", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            GridColumn gcXlt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xlt", 10, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            GridColumn gcXct = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xct", 11, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                        }
                        break;
                    case CellType.Hybrid:
                        // Same layout as Line for the Zt_ fields, shifted one position to the
                        // right, so it starts at 6.
                        if (_coordSystem == GF.Complex)
                        {
                            GridColumn gcStre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Re", 6, _coordSystem == GF.Complex, "mF");
                            if (_cartesianOpt == CartesianOpt.CylinderNo)
                            {
                                GridColumn gcXlt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xlt", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXct = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xct", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXlm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Lt", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXcm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Ct", 10, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            }
                            else
                            {
                                GridColumn gcXlm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Lt", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXcm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Ct", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXlt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xlt", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXct = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xct", 10, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            }
                            GridColumn gcStmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Mod", 11, _coordSystem == GF.Exponential, "");
                            GridColumn gcStim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Phi", 12, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            GridColumn gcStmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Mod", 6, _coordSystem == GF.Exponential, "");
                            GridColumn gcStim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Phi", 7, _coordSystem == GF.Exponential, "");
                            GridColumn gcStre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zt_Re", 8, _coordSystem == GF.Complex, "mF");
                            GridColumn gcXlm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Lt", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            GridColumn gcXcm = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Ct", 10, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            GridColumn gcXlt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xlt", 11, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            GridColumn gcXct = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xct", 12, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                        }
                        break;
                    case CellType.LImp:
                        // Lossy-impedance rows start at position 3, one more than TImp, with Vth
                        // and Zth first in both notations.
                        if (_coordSystem == GF.Complex)
                        {
                            GridColumn gcVth = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Vth", 3, _coordSystem == GF.Complex, "");
                            GridColumn gcZt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zth", 4, _coordSystem == GF.Complex, "");
                            GridColumn gcZre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Re", 5, _coordSystem == GF.Complex, "");
                            if (_cartesianOpt == CartesianOpt.CylinderNo)
                            {
                                GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                                GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            }
                            else
                            {
                                GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 6, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                                GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 7, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                                GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                                GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            }
                            GridColumn gcZmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Mod", 10, _coordSystem == GF.Exponential, "");
                            GridColumn gcZim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Phi", 11, _coordSystem == GF.Exponential, "");
                        }
                        else
                        {
                            GridColumn gcVth = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Vth", 3, _coordSystem == GF.Exponential, "");
                            GridColumn gcZt = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Zth", 4, _coordSystem == GF.Exponential, "");
                            GridColumn gcZmod = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Mod", 5, _coordSystem == GF.Exponential, "");
                            GridColumn gcZim = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Phi", 6, _coordSystem == GF.Exponential, "");
                            GridColumn gcZre = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Z_Re", 7, _coordSystem == GF.Complex, "");
                            GridColumn gcL = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "L", 8, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "");
                            GridColumn gcC = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "C", 9, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.Cartesian, "mF");
                            GridColumn gcXl = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xl", 11, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                            GridColumn gcXc = PRIROBEXLibrary.Reg.L.getGridColumn(gvPorts, "Xc", 12, _coordSystem == GF.Complex && _cartesianOpt == CartesianOpt.CylinderNo, "");
                        }
                        break;
                    case CellType.SET:
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any failure in the column lookups ends here. It is written to the log only, and
                // the grid keeps whatever layout it already had.
                XGSLabGlobals.Log.E("Error GridNetsPortEdit.cs : ", ex);
            }
        }
        /// <summary>
        /// Records what was edited and keeps output phases in step with the input phase, then
        /// notifies the host. The row is fetched again through the sender view and cast with as, so
        /// a row of another type is skipped rather than causing an exception.
        /// </summary>
        private void gvPorts_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any edit except the Port column counts as a value change; a Port edit counts only as
            // a tag change. Setting a flag never clears the other one.
            if (e.Column.FieldName != "Port")
                bValueChanged = true;

            if (e.Column.FieldName == "Port")
                bTagChanged = true;

            // Editing PhaseIn copies the new value to the output phase columns, so with PhaseIn
            // "B" the output becomes "B" too. The user can then change the output on its own.
            // Source, IVS, ICS and TImp rows have no output phase to copy to.
            if (e.Column.FieldName == "PhaseIn")
            {
                switch (moType)
                {
                    case CellType.Source:
                        break;
                    case CellType.IVS:
                        break;
                    case CellType.ICS:
                        break;
                    case CellType.TImp:
                        break;
                    case CellType.Line:
                        YP row2o = ((GridView)sender).GetRow(e.RowHandle) as YP;
                        if (row2o != null)
                        {
                            row2o.PhaseOut = row2o.PhaseIn;
                        }
                        break;
                    case CellType.Cable:
                        SP row5 = ((GridView)sender).GetRow(e.RowHandle) as SP;
                        if (row5 != null)
                        {
                            row5.PhaseOut = row5.PhaseIn;
                        }
                        break;
                    case CellType.Transf2W:
                        DP row5o = ((GridView)sender).GetRow(e.RowHandle) as DP;
                        if (row5o != null)
                        {
                            row5o.PhaseOut = row5o.PhaseIn;
                        }
                        break;
                    case CellType.Transf3W:
                        // A three-winding transformer copies the input phase to both outputs.
                        TP row6 = ((GridView)sender).GetRow(e.RowHandle) as TP;
                        if (row6 != null)
                        {
                            row6.PhaseOut1 = row6.PhaseIn;
                            row6.PhaseOut2 = row6.PhaseIn;
                        }
                        break;
                    case CellType.LImp:
                        HP row6o = ((GridView)sender).GetRow(e.RowHandle) as HP;
                        if (row6o != null)
                        {
                            row6o.PhaseOut = row6o.PhaseIn;
                        }
                        break;
                    case CellType.Hybrid:
                        ZP row7o = ((GridView)sender).GetRow(e.RowHandle) as ZP;
                        if (row7o != null)
                        {
                            row7o.PhaseOut = row7o.PhaseIn;
                        }
                        break;
                    case CellType.SET:
                        break;
                }

            }
            // Runs after the flags and phases are updated, so the handler already sees the new
            // state.
            OnClickGrid?.Invoke(sender, e);
        }
        /// <summary>
        /// Before an editor opens, checks Hybrid rows: unless the focused row has Type 3, editing
        /// Zt_Re, Lt, Xlt, Xct, C and Ct is cancelled. gvPorts_RowCellStyle blanks the same six
        /// columns for those rows.
        /// </summary>
        private void gvPorts_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridColumn gcol = gvPorts.FocusedColumn;
            int iType = 0;
            // The test is whether any Hybrid ports are loaded, not moType itself. The Hybrid list
            // is only filled when Initialize runs with CellType.Hybrid, so other grids keep an
            // empty list and skip this.
            if (mlHybridPorts.Count > 0)
            {
                ZP row = (ZP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                if (row != null)
                {
                    // With no focused row, iType stays 0, and 0 is not 3, so the six columns stay
                    // locked.
                    iType = row.Type;
                }
                if (iType != 3)
                {
                    if (gcol.FieldName == "Zt_Re" || gcol.FieldName == "Lt" || gcol.FieldName == "Xlt" || gcol.FieldName == "Xct" || gcol.FieldName == "C" || gcol.FieldName == "Ct")
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Radio-group indexes 0 and 1 both select Complex; any other index, negative ones
        /// included, selects Exponential.
        /// </summary>
        public void SetComplexNotation(int iRdgIdx)
        {
            if (iRdgIdx == 0 || iRdgIdx == 1)
            {
                mCmplxNot = GF.Complex;
            }
            else
            {
                mCmplxNot = GF.Exponential;
            }
        }
        /// <summary>
        /// Sets the cap that AddRecord checks. For example, with 3 ports allowed and 3 rows already
        /// present, AddRecord returns without adding a row.
        /// </summary>
        public void SetNPorts(int iNPorts)
        {
            miNPorts = iNPorts;
        }
        /// <summary>
        /// Changes only the cell type. The typed list, the editors and the layout set up by
        /// Initialize are left as they were.
        /// </summary>
        public void SetType(CellType oType)
        {
            moType = oType;
        }
        /// <summary>
        /// Attached in NetsPortEdit_Load, not in the designer code. Each button type is tested
        /// separately, but a click has one type, so only one action runs. Custom buttons all go
        /// through CustomAction.
        /// </summary>
        private void navData_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                RemoveRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                AddRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.CancelEdit)
            {
                CancelRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.EndEdit)
            {
                SaveRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                CustomAction(e);
            }
        }
        /// <summary>
        /// Redraws the grid from the bound list. For Cable grids it also sets the port cap to the
        /// current row count, so AddRecord then refuses new cable rows until SetNPorts raises the
        /// cap again.
        /// </summary>
        public virtual void RefreshData()
        {
            gcPorts.RefreshDataSource();
            if (moType == CellType.Cable)
            {
                miNPorts = mlCablePorts.Count();
            }
        }
        /// <summary>
        /// Navigator version of RefreshData with the same steps. The event args are not used.
        /// </summary>
        public virtual void RefreshData(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            gcPorts.RefreshDataSource();
            if (moType == CellType.Cable)
            {
                miNPorts = mlCablePorts.Count();
            }
        }
        /// <summary>
        /// Appends a new row to the active typed list unless the list already holds miNPorts rows.
        /// New rows always start with Port = 1; UpdateHybridPorts or UpdateCablePorts renumber
        /// ports later. Since the typed list is the grid's own data source, the refresh is enough
        /// to show the new row. SET grids add nothing.
        /// </summary>
        public virtual void AddRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            switch (moType)
            {
                case CellType.Source:
                    // The cap is checked against the current count, so with miNPorts 0 (SetNPorts
                    // never called) no row is ever added.
                    if (mlSourcePorts.Count() >= miNPorts)
                        return;

                    MP oMP = new MP();
                    oMP.Port = 1;

                    mlSourcePorts.Add(oMP);
                    // Moves the focus one row down from where it was, which is not always onto the
                    // new last row.
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.IVS:
                    if (mlIVSPorts.Count() >= miNPorts)
                        return;

                    KP oKP = new KP();
                    oKP.Port = 1;

                    mlIVSPorts.Add(oKP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.ICS:
                    if (mlICSPorts.Count() >= miNPorts)
                        return;


                    WP oWP = new WP();
                    oWP.Port = 1;

                    mlICSPorts.Add(oWP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.TImp:
                    if (mlTImpPorts.Count() >= miNPorts)
                        return;

                    AG oAG = new AG();
                    oAG.Port = 1;

                    mlTImpPorts.Add(oAG);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.Line:
                    if (mlLinePorts.Count() >= miNPorts)
                        return;

                    YP oYP = new YP();
                    oYP.Port = 1;

                    mlLinePorts.Add(oYP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.Cable:
                    if (mlCablePorts.Count() >= miNPorts)
                        return;

                    SP oSP = new SP();
                    oSP.Port = 1;

                    mlCablePorts.Add(oSP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.Transf2W:
                    if (mlTransfPorts.Count() >= miNPorts)
                        return;

                    DP oDP = new DP();
                    oDP.Port = 1;

                    mlTransfPorts.Add(oDP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.Transf3W:
                    if (mlTransf3WPorts.Count() >= miNPorts)
                        return;

                    TP oTP = new TP();
                    oTP.Port = 1;

                    mlTransf3WPorts.Add(oTP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.LImp:
                    if (mlLImpPorts.Count() >= miNPorts)
                        return;

                    HP oHP = new HP();
                    oHP.Port = 1;

                    mlLImpPorts.Add(oHP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.Hybrid:
                    if (mlHybridPorts.Count() >= miNPorts)
                        return;

                    ZP oZP = new ZP();
                    oZP.Port = 1;

                    mlHybridPorts.Add(oZP);
                    gvPorts.FocusedRowHandle++;
                    gcPorts.RefreshDataSource();
                    break;
                case CellType.SET:
                    break;
            }
        }
        /// <summary>
        /// Removes no row itself. It only raises OnClickGrid, with this control as the sender and
        /// the navigator args, so the host can react.
        /// </summary>
        public virtual void RemoveRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {


            OnClickGrid?.Invoke(this, e);
        }
        /// <summary>
        /// Deletes the focused row from the active typed list; the DeleteLoad custom button leads
        /// here. The focused row handle is used directly as a list index, so it must match the
        /// row's position in the list. A handle outside the list range makes the indexer throw
        /// ArgumentOutOfRangeException, and that is not caught. No grid refresh happens here; after
        /// the removal only OnClickGrid is raised.
        /// </summary>
        public virtual void CancelRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            var focusedRow = gvPorts.FocusedRowHandle;

            switch (moType)
            {
                case CellType.Source:
                    MP mRowsel = new MP();
                    // The MP created one line above is replaced at once by the indexed row. Only
                    // the indexed row takes part in the removal.
                    mRowsel = mlSourcePorts[focusedRow];
                    if (mRowsel != null)
                    {
                        bool resultado = mlSourcePorts.Remove(mRowsel);
                    }
                    break;
                case CellType.IVS:
                    KP mIRowsel = new KP();
                    mIRowsel = mlIVSPorts[focusedRow];
                    if (mIRowsel != null)
                    {
                        mlIVSPorts.Remove(mIRowsel);
                    }
                    break;
                case CellType.ICS:
                    WP wRowsel = new WP();
                    wRowsel = mlICSPorts[focusedRow];
                    if (wRowsel != null)
                    {
                        mlICSPorts.Remove(wRowsel);
                    }
                    break;
                case CellType.TImp:
                    AG tRowsel = new AG();
                    tRowsel = mlTImpPorts[focusedRow];
                    if (tRowsel != null)
                    {
                        bool resultado = mlTImpPorts.Remove(tRowsel);
                    }
                    break;
                case CellType.Line:
                    YP lRowsel = new YP();
                    lRowsel = mlLinePorts[focusedRow];
                    if (lRowsel != null)
                    {
                        bool resultado = mlLinePorts.Remove(lRowsel);
                    }
                    break;
                case CellType.Cable:
                    SP cRowsel = new SP();
                    cRowsel = mlCablePorts[focusedRow];
                    if (cRowsel != null)
                    {
                        bool resultado = mlCablePorts.Remove(cRowsel);
                    }
                    break;
                case CellType.Transf2W:
                    DP rRowsel = new DP();
                    rRowsel = mlTransfPorts[focusedRow];
                    if (rRowsel != null)
                    {
                        bool resultado = mlTransfPorts.Remove(rRowsel);
                    }
                    break;
                case CellType.LImp:
                    HP hRowsel = new HP();
                    hRowsel = mlLImpPorts[focusedRow];
                    if (hRowsel != null)
                    {
                        bool resultado = mlLImpPorts.Remove(hRowsel);
                    }
                    break;
                case CellType.Transf3W:
                    TP vRowsel = new TP();
                    vRowsel = mlTransf3WPorts[focusedRow];
                    if (vRowsel != null)
                    {
                        mlTransf3WPorts.Remove(vRowsel);
                    }
                    break;
                case CellType.Hybrid:
                    ZP zRowsel = new ZP();
                    zRowsel = mlHybridPorts[focusedRow];
                    if (zRowsel != null)
                    {
                        bool resultado = mlHybridPorts.Remove(zRowsel);
                    }
                    break;
                case CellType.SET:
                    break;
            }

            // Raised whether or not a row was removed, for example also for SET grids.
            OnClickGrid?.Invoke(this, e);
        }
        /// <summary>
        /// Ends an edit by saving the whole application state through SaveChanges. No single row is
        /// saved on its own.
        /// </summary>
        public virtual void SaveRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            SaveChanges();
        }
        /// <summary>
        /// Copies the focused row's values into the next row that already exists below it, and sets
        /// each copied phase letter one step higher. With phase "B" in the focused row, the next
        /// row gets "C" plus the same values. No row is created: when there is no next row, GetRow
        /// returns null and nothing is copied. On success the focus moves down one row, so pressing
        /// Duplicate again carries the copy on down the grid.
        /// </summary>
        public virtual void DuplicateRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            var focusedRow = gvPorts.FocusedRowHandle;

            switch (moType)
            {
                case CellType.Source:
                    // Gets both rows by row handle, the focused one and the one after it. Casting
                    // the row objects directly assumes they match moType.
                    MP oMP0 = (MP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    MP oMP1 = (MP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    // For Source and IVS a missing row leaves the switch without a refresh. The
                    // other types still refresh the grid.
                    if (oMP0 == null || oMP1 == null)
                        break;

                    // An empty or missing phase stops everything: no values are copied and no
                    // refresh happens.
                    if (oMP0.Phase == null) return;
                    if (oMP0.Phase == "") return;

                    // char.Parse accepts only a string of exactly one character and throws
                    // otherwise. Adding 1 moves to the next character code, so "A" becomes "B",
                    // and "Z" becomes "[", which is not in the phase list.
                    char cND = char.Parse(oMP0.Phase);
                    cND = (char)(cND + 1);

                    oMP1.Phase = cND.ToString();
                    oMP1.E_Re = oMP0.E_Re;
                    oMP1.E_Im = oMP0.E_Im;
                    oMP1.E_Mod = oMP0.E_Mod;
                    oMP1.E_Phi = oMP0.E_Phi;
                    oMP1.Z_Re = oMP0.Z_Re;
                    oMP1.L = oMP0.L;
                    oMP1.C = oMP0.C;
                    oMP1.Xl = oMP0.Xl;
                    oMP1.Xc = oMP0.Xc;
                    oMP1.Z_Mod = oMP0.Z_Mod;
                    oMP1.Z_Phi = oMP0.Z_Phi;

                    // Focus moves onto the row that was just filled, and the change flag is set so
                    // the host knows values changed.
                    gvPorts.FocusedRowHandle++;
                    this.bValueChanged = true;
                    gcPorts.RefreshDataSource();


                    break;
                case CellType.IVS:
                    KP oMP2 = (KP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    KP oMP3 = (KP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    if (oMP2 == null || oMP3 == null)
                        break;

                    if (oMP2.Phase == null) return;
                    if (oMP2.Phase == "") return;

                    cND = char.Parse(oMP2.Phase);
                    cND = (char)(cND + 1);

                    oMP3.Phase = cND.ToString();
                    oMP3.E_Re = oMP2.E_Re;
                    oMP3.E_Im = oMP2.E_Im;
                    oMP3.E_Mod = oMP2.E_Mod;
                    oMP3.E_Phi = oMP2.E_Phi;
                    gvPorts.FocusedRowHandle++;
                    bValueChanged = true;
                    gcPorts.RefreshDataSource();


                    break;
                // From ICS onwards the copy sits inside a null check instead of an early break, so
                // the grid refreshes even when no row follows.
                case CellType.ICS:
                    WP oMP4 = (WP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    WP oMP5 = (WP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    if (oMP4 != null && oMP5 != null)
                    {
                        // Fetches the target row again from the ICS list, using the handle as an
                        // index. This assumes the handle matches the list position, as
                        // CancelRecord does.
                        oMP5 = mlICSPorts[focusedRow + 1];
                        if (oMP4.Phase == null) return;
                        if (oMP4.Phase == "") return;

                        cND = char.Parse(oMP4.Phase);
                        cND = (char)(cND + 1);

                        oMP5.Phase = cND.ToString();
                        oMP5.I_Re = oMP4.I_Re;
                        oMP5.I_Im = oMP4.I_Im;
                        oMP5.I_Mod = oMP4.I_Mod;
                        oMP5.I_Phi = oMP4.I_Phi;
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;

                    }
                    gcPorts.RefreshDataSource();


                    break;
                case CellType.TImp:
                    AG oMP6 = (AG)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    AG oMP7 = (AG)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    if (oMP6 != null && oMP7 != null)
                    {
                        if (oMP6.Phase == null) return;
                        if (oMP6.Phase == "") return;

                        cND = char.Parse(oMP6.Phase);
                        cND = (char)(cND + 1);

                        oMP7.Phase = cND.ToString();
                        oMP7.Z_Re = oMP6.Z_Re;
                        oMP7.Zth = oMP6.Zth;
                        oMP7.Vth = oMP6.Vth;
                        oMP7.L = oMP6.L;
                        oMP7.C = oMP6.C;
                        oMP7.Xl = oMP6.Xl;
                        oMP7.Xc = oMP6.Xc;
                        oMP7.Z_Mod = oMP6.Z_Mod;
                        oMP7.Z_Phi = oMP6.Z_Phi;
                        gvPorts.FocusedRowHandle++;
                        this.bValueChanged = true;
                    }
                    gcPorts.RefreshDataSource();


                    break;
                // Line rows step PhaseIn and PhaseOut separately, then copy the line code, IDItem,
                // the x and z values and every Zt_ and reactance field.
                case CellType.Line:
                    YP oMP8 = (YP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    YP oMP9 = (YP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);


                    if (oMP8 != null && oMP9 != null)
                    {

                        if (oMP8.PhaseIn == null) return;
                        if (oMP8.PhaseIn == "") return;

                        char cNDIn = char.Parse(oMP8.PhaseIn);
                        cNDIn = (char)(cNDIn + 1);

                        // PhaseIn is written before PhaseOut is checked. When the source PhaseOut
                        // is empty, the method returns with only the target's PhaseIn changed,
                        // without setting the flag or refreshing the grid.
                        oMP9.PhaseIn = cNDIn.ToString();

                        if (oMP8.PhaseOut == null) return;
                        if (oMP8.PhaseOut == "") return;

                        char cNDOut = char.Parse(oMP8.PhaseOut);
                        cNDOut = (char)(cNDOut + 1);

                        oMP9.PhaseOut = cNDOut.ToString();

                        oMP9.Code = oMP8.Code;
                        oMP9.IDItem = oMP8.IDItem;
                        oMP9.x = oMP8.x;
                        oMP9.z = oMP8.z;
                        oMP9.Zt_Re = oMP8.Zt_Re;
                        oMP9.Xlt = oMP8.Xlt;
                        oMP9.Xct = oMP8.Xct;
                        oMP9.Zt_Mod = oMP8.Zt_Mod;
                        oMP9.Zt_Phi = oMP8.Zt_Phi;
                        oMP9.Lt = oMP8.Lt;
                        oMP9.Ct = oMP8.Ct;
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;
                    }
                    gcPorts.RefreshDataSource();


                    break;
                // Cable rows only get stepped phases. Part and any other values of the next row
                // are left as they were.
                case CellType.Cable:
                    SP oMP10 = (SP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    SP oMP11 = (SP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    if (oMP10 != null && oMP11 != null)
                    {

                        if (oMP10.PhaseIn == null) return;
                        if (oMP10.PhaseIn == "") return;

                        char cNDIn = char.Parse(oMP10.PhaseIn);
                        cNDIn = (char)(cNDIn + 1);

                        oMP11.PhaseIn = cNDIn.ToString();

                        if (oMP10.PhaseOut == null) return;
                        if (oMP10.PhaseOut == "") return;

                        char cNDOut = char.Parse(oMP10.PhaseOut);
                        cNDOut = (char)(cNDOut + 1);

                        oMP11.PhaseOut = cNDOut.ToString();
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;
                    }
                    gcPorts.RefreshDataSource();


                    break;
                case CellType.Transf2W:
                    DP oMP12 = (DP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    DP oMP13 = (DP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    if (oMP12 != null && oMP13 != null)
                    {

                        if (oMP12.PhaseIn == null) return;
                        if (oMP12.PhaseIn == "") return;

                        char cNDIn = char.Parse(oMP12.PhaseIn);
                        cNDIn = (char)(cNDIn + 1);

                        oMP13.PhaseIn = cNDIn.ToString();

                        if (oMP12.PhaseOut == null) return;
                        if (oMP12.PhaseOut == "") return;

                        char cNDOut = char.Parse(oMP12.PhaseOut);
                        cNDOut = (char)(cNDOut + 1);

                        oMP13.PhaseOut = cNDOut.ToString();
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;
                    }
                    gcPorts.RefreshDataSource();


                    break;
                case CellType.LImp:
                    HP oMP14 = (HP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    HP oMP15 = (HP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);

                    if (oMP14 != null && oMP15 != null)
                    {

                        if (oMP14.PhaseIn == null) return;
                        if (oMP14.PhaseIn == "") return;

                        char cNDIn = char.Parse(oMP14.PhaseIn);
                        cNDIn = (char)(cNDIn + 1);

                        oMP15.PhaseIn = cNDIn.ToString();

                        if (oMP14.PhaseOut == null) return;
                        if (oMP14.PhaseOut == "") return;

                        char cNDOut = char.Parse(oMP14.PhaseOut);
                        cNDOut = (char)(cNDOut + 1);

                        oMP15.PhaseOut = cNDOut.ToString();

                        oMP15.Zth = oMP14.Zth;
                        oMP15.Vth = oMP14.Vth;
                        oMP15.Z_Re = oMP14.Z_Re;
                        oMP15.L = oMP14.L;
                        oMP15.C = oMP14.C;
                        oMP15.Xl = oMP14.Xl;
                        oMP15.Xc = oMP14.Xc;
                        oMP15.Z_Mod = oMP14.Z_Mod;
                        oMP15.Z_Phi = oMP14.Z_Phi;
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;
                    }
                    gcPorts.RefreshDataSource();


                    break;
                // Three-winding rows step PhaseIn, PhaseOut1 and PhaseOut2 in that order. Each
                // missing phase returns early, leaving the phases set before it in place.
                case CellType.Transf3W:
                    TP oMP16 = (TP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    TP oMP17 = (TP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);


                    if (oMP16 != null && oMP17 != null)
                    {
                        oMP17 = mlTransf3WPorts[focusedRow + 1];

                        if (oMP16.PhaseIn == null) return;
                        if (oMP16.PhaseIn == "") return;

                        char cNDIn = char.Parse(oMP16.PhaseIn);
                        cNDIn = (char)(cNDIn + 1);

                        oMP17.PhaseIn = cNDIn.ToString();

                        if (oMP16.PhaseOut1 == null) return;
                        if (oMP16.PhaseOut1 == "") return;

                        char cNDOut = char.Parse(oMP16.PhaseOut1);
                        cNDOut = (char)(cNDOut + 1);

                        oMP17.PhaseOut1 = cNDOut.ToString();

                        if (oMP16.PhaseOut2 == null) return;
                        if (oMP16.PhaseOut2 == "") return;

                        cNDOut = char.Parse(oMP16.PhaseOut2);
                        cNDOut = (char)(cNDOut + 1);

                        oMP17.PhaseOut2 = cNDOut.ToString();
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;

                    }
                    gcPorts.RefreshDataSource();


                    break;
                case CellType.Hybrid:
                    ZP oMP18 = (ZP)gvPorts.GetRow(gvPorts.FocusedRowHandle);
                    ZP oMP19 = (ZP)gvPorts.GetRow(gvPorts.FocusedRowHandle + 1);


                    if (oMP18 != null && oMP19 != null)
                    {
                        oMP19 = mlHybridPorts[focusedRow + 1];

                        if (oMP18.PhaseIn == null) return;
                        if (oMP18.PhaseIn == "") return;

                        char cNDIn = char.Parse(oMP18.PhaseIn);
                        cNDIn = (char)(cNDIn + 1);

                        oMP19.PhaseIn = cNDIn.ToString();

                        if (oMP18.PhaseOut == null) return;
                        if (oMP18.PhaseOut == "") return;

                        char cNDOut = char.Parse(oMP18.PhaseOut);
                        cNDOut = (char)(cNDOut + 1);

                        oMP19.PhaseOut = cNDOut.ToString();

                        oMP19.Zt_Re = oMP18.Zt_Re;
                        oMP19.Xlt = oMP18.Xlt;
                        oMP19.Xct = oMP18.Xct;
                        oMP19.Zt_Mod = oMP18.Zt_Mod;
                        oMP19.Zt_Phi = oMP18.Zt_Phi;
                        oMP19.Lt = oMP18.Lt;
                        oMP19.Ct = oMP18.Ct;
                        gvPorts.FocusedRowHandle++;
                        bValueChanged = true;

                    }
                    gcPorts.RefreshDataSource();


                    break;
                case CellType.SET:
                    break;
            }
        }

        private void AddButton()
        {


        }
        /// <summary>
        /// Any exception from the save call is shown to the user, as NetsCableEdit does.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // moApp must have been set by Initialize. If it is null, the resulting
                // NullReferenceException is caught below and its message shown like any other
                // failure.
                moApp.U.S(false);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        public void ShowErrorDb(Exception ex)
        {

        }
        /// <summary>
        /// Carries out the built-in action for a custom button by its tag, then always raises
        /// OnCustomButton. The designer also creates buttons tagged CustomButton5 and
        /// CustomButton6, which have no built-in action and only reach OnCustomButton. Tags are
        /// compared through ToString, so a button with a null tag would throw here.
        /// </summary>
        public virtual void CustomAction(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == "RefreshData")
            {
                RefreshData(e);
            }

            if (e.Button.Tag.ToString() == "Duplicate")
            {
                DuplicateRecord(e);
            }

            if (e.Button.Tag.ToString() == "AddLoad")
            {
                AddRecord(e);
            }

            // The delete button runs CancelRecord, which removes the focused row from the typed
            // list. RemoveRecord only notifies the host.
            if (e.Button.Tag.ToString() == "DeleteLoad")
            {
                CancelRecord(e);
            }

            // Raised after the built-in action, so the host sees the list as it is after the add,
            // delete, duplicate or refresh.
            OnCustomButton?.Invoke(this, e);
        }

        private void NetsPortEdit_Load(object sender, EventArgs e)
        {
            AddButton();
            // Attaching the click handler in Load rather than in the designer means the navigator
            // does nothing until the control has loaded.
            navData.ButtonClick += navData_ButtonClick;
        }
        #endregion

        /// <summary>
        /// Checks only the value in the focused column of the row being validated. It clears old
        /// column errors, fetches the row as the type for moType, and applies one range rule for
        /// that field. A failure sets an error on the column with a localised message and marks the
        /// row invalid. Rules: Line z &gt; 0; Z_Re, Zt_Re, L, Lt, Xl, Xlt, Ct and Vth &gt;= 0; Xc
        /// and Xct &lt;= 0; C &gt; 0; a Hybrid Part may be set only on a row with Type 2.
        /// </summary>
        private void gvPorts_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {

            GridView gridsender = sender as GridView;

            double dPara = 0;

            string sPara = "";

            MP row0o = null;
            AG row1o = null;
            HP row2o = null;
            YP row3o = null;
            ZP row4o = null;

            // Clears errors left from an earlier check, so a corrected value no longer shows the
            // old error.
            gridsender.ClearColumnErrors();


            // Only Source, TImp, LImp, Line and Hybrid rows are kept for the checks below. Rows of
            // the other types are fetched but never checked.
            switch (moType)
            {
                case CellType.Source:
                    row0o = (MP)(sender as GridView).GetRow(e.RowHandle);

                    break;
                case CellType.IVS:
                    KP row0i = (KP)(sender as GridView).GetRow(e.RowHandle);
                    break;
                case CellType.ICS:
                    WP row0 = (WP)(sender as GridView).GetRow(e.RowHandle);
                    break;
                case CellType.TImp:
                    row1o = (AG)(sender as GridView).GetRow(e.RowHandle);

                    break;
                case CellType.Line:
                    row3o = (YP)(sender as GridView).GetRow(e.RowHandle);
                    break;

                case CellType.Transf2W:
                    DP row1 = (DP)(sender as GridView).GetRow(e.RowHandle);
                    break;
                case CellType.Transf3W:
                    TP row2 = (TP)(sender as GridView).GetRow(e.RowHandle);
                    break;
                case CellType.LImp:
                    row2o = (HP)(sender as GridView).GetRow(e.RowHandle);
                    break;
                case CellType.Hybrid:
                    row4o = (ZP)(sender as GridView).GetRow(e.RowHandle);
                    break;
                case CellType.SET:
                    break;
            }

            // Rules are chosen by the focused column, not by the column that was edited, so when a
            // row is committed from another column that column's rule is the one applied.
            GridColumn gcol = (sender as GridView).FocusedColumn;
            if (gcol.FieldName == "z" && moType == CellType.Line)
            {
                if(row3o != null)
                {
                    dPara = row3o.z;

                }

                // If the row is missing, dPara stays 0 and fails this check, just as a zero or
                // negative z does. For example z = 0 gives an error, and z = 0.5 passes.
                if (dPara <= 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["Phase_SCVoltage_0"]));
                    e.Valid = false;
                    return;
                }
            }
            // Z_Re is read from whichever of the Source, TImp or LImp rows was fetched. For other
            // types dPara stays 0, which passes.
            if (gcol.FieldName == "Z_Re")
            {
                if (row0o != null)
                {
                    dPara = row0o.Z_Re;
                }
                else if (row1o != null)
                {
                    dPara = row1o.Z_Re;
                }
                else if (row2o != null)
                {
                    dPara = row2o.Z_Re;
                }

                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;

                }
            }

            if (gcol.FieldName == "Zt_Re")
            {
                if (row3o != null)
                {
                    dPara = row3o.Zt_Re;
                }

                if (row4o != null)
                {
                    dPara = row4o.Zt_Re;
                }

                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;

                }
            }
            if (gcol.FieldName == "L")
            {
                if (row0o != null)
                {
                    dPara = row0o.L;
                }
                else if (row1o != null)
                {
                    dPara = row1o.L;
                }
                else if (row2o != null)
                {
                    dPara = row2o.L;
                }

                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;

                }
            }
            if (gcol.FieldName == "Lt")
            {
                if (row3o != null)
                {
                    dPara = row3o.Lt;
                }


                if (row4o != null)
                {
                    dPara = row4o.Lt;
                }


                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;

                }
            }
            if (gcol.FieldName == "Xl")
            {
                if (row0o != null)
                {
                    dPara = row0o.Xl;
                }
                else if (row1o != null)
                {
                    dPara = row1o.Xl;
                }
                else if (row2o != null)
                {
                    dPara = row2o.Xl;
                }

                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;

                }
            }
            if (gcol.FieldName == "Xlt")
            {
                if (row3o != null)
                {
                    dPara = row3o.Xlt;
                }


                if (row4o != null)
                {
                    dPara = row4o.Xlt;
                }


                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;

                }
            }


            // Capacitive reactance must be zero or negative: Xc = -3 passes, and Xc = 5 sets the
            // capacitor error.
            if (gcol.FieldName == "Xc")
            {
                if (row0o != null)
                {
                    dPara = row0o.Xc;
                }
                else if (row1o != null)
                {
                    dPara = row1o.Xc;
                }
                else if (row2o != null)
                {
                    dPara = row2o.Xc;
                }

                if (dPara > 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Capacitor_0"]));
                    e.Valid = false;
                    return;
                }
            }
            if (gcol.FieldName == "Xct")
            {
                if (row3o != null)
                {
                    dPara = row3o.Xct;
                }


                if (row4o != null)
                {
                    dPara = row4o.Xct;
                }


                if (dPara > 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Capacitor_0"]));
                    e.Valid = false;
                    return;
                }
            }
            // This rule is strict, so C = 0 fails. For cell types whose row is not kept above (not
            // Source, TImp or LImp), dPara stays 0 and a focused C column always fails.
            if (gcol.FieldName == "C")
            {
                if (row0o != null)
                {
                    dPara = row0o.C;
                }
                else if (row1o != null)
                {
                    dPara = row1o.C;
                }
                else if (row2o != null)
                {
                    dPara = row2o.C;
                }

                if (dPara <= 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_ErrorPositiveValue_0"]);
                    e.Valid = false;
                    return;
                }
            }
            // Unlike C, Ct accepts 0; only negative values fail.
            if (gcol.FieldName == "Ct")
            {
                if (row3o != null)
                {
                    dPara = row3o.Ct;
                }


                if (row4o != null)
                {
                    dPara = row4o.Ct;
                }


                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_ErrorPositiveValue_0"]);
                    e.Valid = false;
                    return;
                }



            }
            // A part can be given only on Hybrid rows with Type 2. For other grids sPara stays ""
            // and the check is skipped.
            if (gcol.FieldName == "Part")
            {
                if (row4o != null)
                {
                    sPara = row4o.Part;
                }

                if (sPara != "")
                {
                    if (row4o.Type != 2)
                    {
                        gridsender.SetColumnError(gcol, moApp.L["Valid_Error1_0"]);
                        e.Valid = false;
                        return;

                    }
                }
            }

            if (gcol.FieldName == "Vth")
            {
                if (row1o != null)
                {
                    dPara = row1o.Vth;
                }
                else if (row2o != null)
                {
                    dPara = row2o.Vth;
                }

                if (dPara < 0)
                {
                    gridsender.SetColumnError(gcol, moApp.L["Valid_Error0_0"].Replace("$1", moApp.L["IteratorReciprocity_Resistance_0"]));
                    e.Valid = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Hides the grid's own message for an invalid row. The column error set in
        /// gvPorts_ValidateRow is then the only visible sign of the problem.
        /// </summary>
        private void gvPorts_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {

            e.ErrorText = "";
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// Hides the grid's own message for a value the editor rejects, in the same way as for
        /// invalid rows.
        /// </summary>
        private void gvPorts_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = "";
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }
        /// <summary>
        /// Handles Ctrl+I, reached through ProcessGridKey. The focused Zt_Re, Lt, Xlt, Xct, C or Ct
        /// cell of the focused row is set to positive infinity, the change flag is set, and the
        /// grid refreshes. Zt_Re, Lt, Xlt, Xct and Ct are written only on Line or Hybrid rows, and
        /// C only on Source, TImp or LImp rows; any other column or type changes nothing.
        /// </summary>
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            MP row0o = null;
            AG row1o = null;
            HP row2o = null;
            YP row3o = null;
            ZP row4o = null;
            switch (moType)
            {
                case CellType.Source:
                    row0o = (MP)gvPorts.GetFocusedRow();
                    break;
                case CellType.IVS:
                    KP row0i = (KP)gvPorts.GetFocusedRow();
                    break;
                case CellType.ICS:
                    WP row0 = (WP)gvPorts.GetFocusedRow();
                    break;
                case CellType.TImp:
                    row1o = (AG)gvPorts.GetFocusedRow();
                    break;
                case CellType.Line:
                    row3o = (YP)gvPorts.GetFocusedRow();
                    break;

                case CellType.Transf2W:
                    DP row1 = (DP)gvPorts.GetFocusedRow();
                    break;
                case CellType.Transf3W:
                    TP row2 = (TP)gvPorts.GetFocusedRow();
                    break;
                case CellType.LImp:
                    row2o = (HP)gvPorts.GetFocusedRow();
                    break;
                case CellType.Hybrid:
                    row4o = (ZP)gvPorts.GetFocusedRow();
                    break;
                case CellType.SET:
                    break;
            }

            GridColumn gcol = gvPorts.FocusedColumn;

            if (e.KeyCode == Keys.I)
            {
                if (e.Modifiers == Keys.Control)
                {
                    // Sends the SendKeys "%" sequence before the value is written.
                    SendKeys.Send("%");

                    if (gcol.FieldName == "Zt_Re")
                    {
                        if (row3o != null)
                        {
                            row3o.Zt_Re = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row4o != null)
                        {
                            row4o.Zt_Re = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                    }
                    if (gcol.FieldName == "Lt")
                    {
                        if (row3o != null)
                        {
                            row3o.Lt = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row4o != null)
                        {
                            row4o.Lt = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                    }
                    if (gcol.FieldName == "Xlt")
                    {
                        if (row3o != null)
                        {
                            row3o.Xlt = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row4o != null)
                        {
                            row4o.Xlt = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                    }
                    if (gcol.FieldName == "Xct")
                    {
                        if (row3o != null)
                        {
                            row3o.Xct = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row4o != null)
                        {
                            row4o.Xct = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                    }
                    if (gcol.FieldName == "C")
                    {
                        if (row0o != null)
                        {
                            row0o.C = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row1o != null)
                        {
                            row1o.C = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row2o != null)
                        {
                            row2o.C = double.PositiveInfinity;
                            
                            
                            bValueChanged = true;
                        }
                    }
                    if (gcol.FieldName == "Ct")
                    {
                        if (row3o != null)
                        {
                            row3o.Ct = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                        else if (row4o != null)
                        {
                            row4o.Ct = double.PositiveInfinity;
                            bValueChanged = true;
                        }
                    }
                    // Infinity is written to the row object directly, so the grid only shows it
                    // after this refresh. For Cable grids the refresh also resets the port cap to
                    // the row count.
                    RefreshData();

                }

            }
        }

        private void gcPorts_KeyDown(object sender, KeyEventArgs e)
        {




        }

        /// <summary>
        /// The grid's key processing goes to GridKeyDown. The separate KeyDown handler above does
        /// nothing.
        /// </summary>
        private void gcPorts_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridKeyDown(sender, e);
        }

        /// <summary>
        /// Colours cells by row content. Hybrid rows of Type 3 show their six reactance-style
        /// columns in pale yellow with black text; other Hybrid rows paint those cells white on
        /// white, so their values cannot be seen and gvPorts_ShowingEditor keeps them from being
        /// edited. In TImp and LImp grids the Zth cell shows black text only when Vth &gt; 0, and
        /// white on white otherwise. Exceptions are logged and ignored so painting goes on.
        /// </summary>
        private void gvPorts_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e == null) return;
                if (moType == CellType.Hybrid)
                {
                    // The row handle is used as a list index, so this assumes the grid order
                    // matches the list. A handle outside the list throws, and the catch below logs
                    // it.
                    var _type = mlHybridPorts[e.RowHandle].Type;
                    GridColumn gcol = e.Column;
                    if (_type == 3)
                    {
                        if (gcol.FieldName == "Zt_Re" || gcol.FieldName == "Lt" || gcol.FieldName == "Xlt" || gcol.FieldName == "Xct" || gcol.FieldName == "C" || gcol.FieldName == "Ct")
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                            e.Appearance.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (gcol.FieldName == "Zt_Re" || gcol.FieldName == "Lt" || gcol.FieldName == "Xlt" || gcol.FieldName == "Xct" || gcol.FieldName == "C" || gcol.FieldName == "Ct")
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                            e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                        }
                    }



                }
                if (moType == CellType.TImp)
                {
                    GridColumn gcol = e.Column;
                    if (mlTImpPorts.Count > 0)
                    {
                        // Vth decides how Zth looks: Vth = 2.5 shows Zth in black, and Vth = 0 or
                        // less hides the text.
                        double _type = mlTImpPorts[e.RowHandle].Vth;
                        if (gcol.FieldName == "Zth")
                        {
                            if (_type > 0)
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = Color.Black;
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                            }

                        }
                    }
                }
                if (moType == CellType.LImp)
                {
                    GridColumn gcol = e.Column;
                    if (mlLImpPorts.Count > 0)
                    {
                        double _type = mlLImpPorts[e.RowHandle].Vth;
                        if (gcol.FieldName == "Zth")
                        {
                            if (_type > 0)
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = Color.Black;
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XGSLabGlobals.Log.E("Error GridNetsPortEdit.cs 1 : ", ex);
            }
        }
        /// <summary>
        /// Takes a new hybrid link setup and brings the ports in line with it. Ports whose Link is
        /// no longer in the setup are removed. The remaining links and the setup entries are
        /// renumbered 1, 2, ... in ascending order of their old IDs, and then all ports are
        /// renumbered 1, 2, ... by their old Port values. The caller's HybridLineLink objects are
        /// changed in place, but the order of the caller's list is not.
        /// </summary>
        public void UpdateHybridPorts(List<HybridLineLink> lHybridConfig)
        {
            int ID_LINK = 1;
            int iPort = 1;
            // Distinct link IDs still present; for example the setup IDs 4, 4, 7 give [4, 7].
            List<int> lLinks = lHybridConfig.Select(x => x.IDLink).Distinct().ToList();

            // Removing the item at position r moves the next item into that position, so r-- makes
            // the loop check the same index again instead of skipping it.
            for (int r = 0; r < mlHybridPorts.Count(); r++)
            {
                if (!lLinks.Contains(mlHybridPorts[r].Link))
                {
                    var res = mlHybridPorts.Remove(mlHybridPorts[r]);
                    r--;
                }


            }
            // Ascending order keeps the renumbering from clashing. With distinct positive IDs each
            // new number is no larger than the old ID it replaces and smaller than every ID still
            // waiting, so a renumbered port never matches a later entry. For example links 4 and 7
            // become 1 and 2.
            lHybridConfig = lHybridConfig.OrderBy(x => x.IDLink).ToList();
            foreach (var item in lHybridConfig)
            {
                List<ZP> lTmp = mlHybridPorts.Where(x => x.Link == item.IDLink).ToList();
                foreach (var item1 in lTmp)
                {
                    item1.Link = ID_LINK;
                }
                // The setup entry gets the same new ID as its ports. With duplicate IDs in the
                // setup, the second entry finds no ports left under the old ID and gets the next
                // number by itself.
                item.IDLink = ID_LINK;
                ID_LINK++;
            }
            // OrderBy sorts the whole list before the first item is yielded, so changing Port
            // inside the loop does not disturb the order. For example ports 3, 1, 7 become 2, 1,
            // 3, and ties keep their list order.
            foreach (var item in mlHybridPorts.OrderBy(x => x.Port))
            {
                item.Port = iPort;
                iPort++;
            }
            
        }

        /// <summary>
        /// Does for cable ports what UpdateHybridPorts does for hybrid ports, keyed on Cable and
        /// IDCable. Ports whose cable is gone are removed, the remaining cables are renumbered from
        /// 1 in ascending ID order, and ports are renumbered 1, 2, ... by their old Port values.
        /// The caller's cable setup objects are changed in place.
        /// </summary>
        public void UpdateCablePorts(List<VWN> lCableConfig)
        {
            int ID_CABLE = 1;
            int iPort = 1;
            List<int> iLinks = lCableConfig.Select(x => x.IDCable).Distinct().ToList();

            for (int i = 0; i < mlCablePorts.Count(); i++)
            {
                if (!iLinks.Contains(mlCablePorts[i].Cable))
                {
                    var res = mlCablePorts.Remove(mlCablePorts[i]);
                    i--;
                }


            }
            lCableConfig = lCableConfig.OrderBy(x => x.IDCable).ToList();
            foreach (var item in lCableConfig)
            {
                List<SP> lTmp = mlCablePorts.Where(x => x.Cable == item.IDCable).ToList();
                foreach (var item1 in lTmp)
                {
                    item1.Cable = ID_CABLE;
                }
                item.IDCable = ID_CABLE;
                ID_CABLE++;
            }
            foreach (var item in mlCablePorts.OrderBy(x => x.Port))
            {
                item.Port = iPort;
                iPort++;
            }



        }

        /// <summary>
        /// Hides the custom navigator button tagged DeleteLoad, so rows can no longer be deleted
        /// from the navigator. The other buttons are not changed.
        /// </summary>
        public void DisableRemoveButton()
        {
            foreach (NavigatorButtonBase item in navData.Buttons.CustomButtons)
            {
                // This compares references, not string contents. It matches because the designer's
                // tag and this text are both string literals in the same assembly, and such
                // literals share one interned instance.
                if(item.Tag == (object)"DeleteLoad")
                {
                    item.Visible = false;
                }
            }
        }

    }

}
