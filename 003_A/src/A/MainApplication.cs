using System;
using System.Collections.Generic;
using System.Reflection;
using ValvoZa.Classes.Support;
using VeldaVik;
using XGSLab;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The application object: holds the open project, the licence, the settings, the state of
    /// the session and the results of the last calculation, and the translator O.
    /// </summary>
    public class MainApplication : IApplication
    {
        /// <summary>The translator every window uses for its texts.</summary>
        public Translator O;

        /// <summary>The session log: time, kind and text of each line.</summary>
        public readonly List<Tuple<DateTime, LogType, string>> Log = new List<Tuple<DateTime, LogType, string>>();

        public MainApplication()
        {
            // The translator's language is the settings' culture name (as XW_OnAccept sets it); HFX.NN is the
            // application prefix the drawing boxes' language managers take beside it.
            O = new Translator(Assembly.GetExecutingAssembly(), HFX.JN, Settings.Language);
            Properties = new AppSettings(O);
            Project = new Project();
            PrLic = new AQX();
            PostPro = new AcResultsCache();
            GResults = new ResultsQueryClass();
            Status = new SessionStatus();
            Storage = new FLN(this);
            DebugPrj = new DebugProject(this);
            NetsSchemeHistory = new NetsSchemeHistory(this);
            // The calculation manager every calculation command and the results' load use
            // (moApp.Calc) was made nowhere.
            Calc = new CalculationManager(this);
        }

        public MainWindow MainWindow { get; set; }
        public Project Project { get; set; }
        public AQX PrLic { get; set; }
        public AppSettings Properties { get; private set; }
        public SessionStatus Status { get; private set; }
        public FLN Storage { get; set; }
        public DebugProject DebugPrj { get; set; }
        public NetsSchemeHistory NetsSchemeHistory { get; private set; }
        public PrjResults Results { get; set; } = new PrjResults();
        public PrjRegistry Registry { get; } = new PrjRegistry();
        public PrjHistoryFiles HistoryFiles { get; } = new PrjHistoryFiles();
        public NETSResultsQuery NETSResults { get; set; } = new NETSResultsQuery();
        public ResultsEMagnForcesQueryClass EMagnForcesResults { get; set; } = new ResultsEMagnForcesQueryClass();
        public Translator Translator => O;
        public Translator Language => O;
        public Translator Lang => O;
        public Translator Localizer => O;
        public Translator RMan => O;
        public Translator Rm => O;
        public Translator LH => O;
        public XGSLab.Controls.ProjectPanelControlEx DetailPanel => MainWindow.DetailPanel;
        public Translator lenguaje => O;
        public XGSLab.Properties.Settings Settings { get { return XGSLab.Properties.Settings.Default; } }
        public XGSLabModule Module { get; set; }
        public AcResultsCache PostPro { get; set; }
        public ResultsQueryClass GResults { get; set; }
        public CalculationManager Calc { get; set; }
        public CadManager CadManager { get; set; }
        public FQN Nodes { get; set; }
        public ElectrodesAnalysisClass ElectrodesEx { get; set; }
        public List<ElementEx> OnElements { get; set; } = new List<ElementEx>();
        public List<ElementEx> OffElements { get; set; } = new List<ElementEx>();
        public EnumSoilLayers SoilModelLayer { get; set; }
        public EnumSoilZones SoilModelZone { get; set; }
        public XGSLabGlobals.Enums.Standard Standard { get; set; }
        public StandardShield StandardShield { get; set; }
        public CalculationType CurrentCalculation { get; set; }
        public JRX pf { get; set; }
        public bool LoadCompleted { get; set; }
        public bool ZN { get; set; }
        public bool ON { get; set; }
        public bool AreTSVLimitsApplied { get; set; }
        public bool SoilMZAcLc_BackdoorEnabled { get; set; }
        public bool qk { get; set; }
        public bool qp { get; set; }
        public bool ql { get; set; }
        public double VN { get; set; }
        public double IN { get; set; }
        public bool[,] qd { get; set; }
        public int pu { get; set; }

        public int pt { get; set; }

        public int rj { get; set; }
        public int m_iTimeIndex { get; set; }
        public int pn { get; set; }
        public int ol { get; set; }
        public int qs { get; set; }
        public int pg { get; set; }
        public string pp { get; set; } = "";
        public string rd { get; set; } = "";
        public string re { get; set; } = "";
        public double[] ox { get; set; }
        public List<string> oa { get; set; } = new List<string>();
        public List<string> od { get; set; } = new List<string>();
        public List<string> oe { get; set; } = new List<string>();
        public List<double[,]> ok { get; set; } = new List<double[,]>();

        public List<List<System.Numerics.Complex[,]>> pk { get; set; } = new List<List<System.Numerics.Complex[,]>>();
        public List<TransientData> ot { get; set; } = new List<TransientData>();
        public List<HIN> ri { get; } = new List<HIN>();
        public List<TD_LC_TSV> oy { get; set; } = new List<TD_LC_TSV>();
        public List<TD_LC_MF> oz { get; set; } = new List<TD_LC_MF>();
        public List<TD_LC_EF> pa { get; set; } = new List<TD_LC_EF>();
        public bool KN { get; set; }
        public bool WN { get; set; }
        public bool PN { get; set; }
        public bool qf { get; set; }
        public bool qh { get; set; }
        public bool qi { get; set; }
        public bool qj { get; set; }
        public bool qq { get; set; }
        public System.Numerics.Complex pv { get; set; }
        public List<string> og { get; set; } = new List<string>();
        public List<string> of { get; set; } = new List<string>();
        public List<string> UN { get; set; } = new List<string>();
        public XGSLabData.db.GPRItems pl { get; set; }
        public XGSLabData.db.GPRItems pm { get; set; }
        public ComplexPart pw { get; set; }
        public OrderType px { get; set; }

        public OrderType OrderType { get => px; set => px = value; }

        public double Frequency => VN;

        public bool OnlyZoom { get; set; }
        public int py { get; set; } = 1;
        public bool[,] qc { get; set; }
        public int qt { get; set; }
        public int pr { get; set; }
        public int qr { get; set; }
        public int pz { get; set; }
        public int qa { get; set; }
        public int qb { get; set; }
        public List<ElementEx> oj { get; set; } = new List<ElementEx>();
        public double ow { get; set; }
        public double ov { get; set; }
        public devDept.Geometry.Point3D ph { get; set; }
        public devDept.Geometry.Point3D pi { get; set; }
        public devDept.Geometry.Point3D pj { get; set; }

        // The project rows under the other names callers use.
        public List<XGSLabData.db.SoilLayerItems> GetProjectLayers() => YB.ksh(this);
        public List<XGSLabData.db.SoilLayerItems> GetSoilLayers() => YB.ksh(this);
        public List<XGSLabData.db.SoilZoneItems> GetProjectZones() => YB.ksm(this);
        public List<XGSLabData.db.SoilZoneItems> GetSoilZones() => YB.ksm(this);
        public XGSLabData.db.SoilParameter GetSoilParameter() => YB.ksg(this);
        public XGSLabData.db.SoilParameter GetActiveSoilParameter() => YB.ksg(this);
        public XGSLabData.db.SoilParameter GetSoilParameters() => YB.ksg(this);
        public int ZonesCount => YB.ksm(this).Count;
        public List<XGSLabData.db.Conductors> GetConductors() => YB.ksq(this);
        public XGSLabData.db.PpvLc GetPpvLc() => YB.kse(this);
        public XGSLabData.db.PpvAc GetIOType(string name, int type) => YB.ksx(this, name, type);
        public XGSLabData.db.ProjectInfo GetProjectInfo() => YB.krv(this);
        public XGSLabData.db.ProjectVariable GetProjectVariable() => YB.krx(this);
        public XGSLabData.db.RefSelection GetRefSelection() => YB.krz(this);
        public System.Data.Entity.DbSet<XGSLabData.db.Segments> Segments => Project.ctx.Segments;

        /// <summary>Reads the licence from the key.</summary>
        void IApplication.O()
        {
            PrLic.Read();
        }

        /// <summary>Shows the messages the last licence read left.</summary>
        public void NN()
        {
            foreach (string message in PrLic.Messages)
            {
                VL.NN(message);
            }
        }

        void IApplication.O(string message, bool show)
        {
            ((IApplication)this).O(message, LogType.Info, show);
        }

        public void ShowMessage(string message, bool show) => ((IApplication)this).O(message, show);

        void IApplication.O(string message, LogType type, bool show)
        {
            Log.Add(Tuple.Create(DateTime.Now, type, message));
            if (show)
            {
                VL.NN(message);
            }
        }

        public bool RecalcRequested { get; set; }

        public bool CoveringEnabled { get; set; }

        public List<string> checkedSoilSolidFullNames { get; } = new List<string>();

        public double Dsr { get; set; }

        /// <summary>The translator under the name XXN's code uses (iG.CF).</summary>
        public Translator CF => O;

        /// <summary>The translator under the name TT's code uses (globals.Languages).</summary>
        public Translator Languages => O;

        /// <summary>The translator under the name XK's code uses (_Globals.General).</summary>
        public Translator General => O;

        /// <summary>The translator under the name RO's code uses (Global.language).</summary>
        public Translator language => O;

        /// <summary>The translator under the name NetsPortEdit's code uses (moApp.L["key"]).</summary>
        public Translator L => O;

        private UEN debugNets;
        /// <summary>The NETS model check (UEN: warnings, errors, messages), made on first use.</summary>
        public UEN DebugNets => debugNets ?? (debugNets = new UEN(this));
        public List<SPDItem> pb { get; set; } = new List<SPDItem>();

        public FormsManager FormsManage { get; } = new FormsManager();

        public bool ShowCalcProgressInGraph { get; set; }

        /// <summary>The calculation status NN is "a calculation is under way" (MainWindow.ModelCheck, QJN.DrawBoxEvents and the ribbon's guards test it so).</summary>
        public bool IsComputing => Calc != null && Calc.CalcStatus == CalculationStatus.NN;

        /// <summary>The licence's version is one of the two demo versions.</summary>
        public bool IsDemo => PrLic != null && (PrLic.Version == XGSLabVersion.Demo || PrLic.Version == XGSLabVersion.DemoM);

        public int CurrentZone => qt;

        /// <summary>Which zones are linked to which (and their part numbers) is in no file.</summary>
        public List<LinkedZone> GetLinkedZones(int kind, int zone)
        {
            // The linking rule of zones and parts is in no file.
            throw new NotSupportedException();
        }

        public LightReportSource LightReportSource { get; } = new LightReportSource();

        public bool IsAddingNewForm { get; set; }

        public bool BrinotiaIsHere { get; set; }
        MainApplication IApplication.BL => this;

        public XGSLab.Controls.AppMessages Messages { get; } = new XGSLab.Controls.AppMessages();

        public GF qe { get; set; }

        public double InitialCalculationValue { get; set; } = 1.0;

        public bool isClosing { get; set; }

        /// <summary>The pages manager that gives the project panel's texts (MainApplication.PagesMng.Traduci).</summary>
        public XGSLab.Controls.PagesManager PagesMng { get; } = new XGSLab.Controls.PagesManager();

        public double m_dbTime { get; set; }
        public double m_dbTimeMF { get; set; }
        public double m_dbTimeEF { get; set; }
        public double m_dbSpeed { get; set; }
        public double m_dbSpeedMF { get; set; }
        public double m_dbSpeedEF { get; set; }
        public double m_nQuiverScaleLC { get; set; }
        public double m_nQuiverScaleMF { get; set; }
        public double m_nQuiverScaleEF { get; set; }
        public bool IsLogarithmic { get; set; }
        public bool fastdrawing { get; set; }
        public bool lofastdrawing { get; set; }
        public double QN { get; set; } = 100;
        public double SmallestZ { get; set; }
        public int MaxThreadNumber => Environment.ProcessorCount;
        public List<string> MultiLoadIndexes { get; } = new List<string>();
        public bool IsSilent { get; set; }

        public void MarkModified()
        {
            if (Project != null)
                Project.WorkingDBChanged = true;
        }

        public void NotifyModified() => MarkModified();

        public double[] TimeArray { get; set; }
        public double[] TimeAxis { get; set; }
        public double[] TimeStep_TD { get; set; }
        public double[] Time { get; set; }
        public List<double[,]> foldXY { get; set; } = new List<double[,]>();
        public List<double[,]> ResultMatrices { get; set; } = new List<double[,]>();
        public List<double[,]> FdFieldToBePlotted { get; set; } = new List<double[,]>();
        public List<double[,]> ExposureTD_list_perIntegralValue { get; set; } = new List<double[,]>();

        public List<XGSLabData.db.Conductors> smkGetCdListAll() => System.Linq.Enumerable.ToList(Project.ctx.Conductors);

        public List<XGSLabData.db.Segments> smkGetSgListAll() => System.Linq.Enumerable.ToList(Project.ctx.Segments);

        public XGSLabData.db.ProjectInfo smkGetModule() => GetProjectInfo();

        public List<XGSLabData.db.PpvAc> GetValidPPVACForDomain(int domain) =>
            BVN.O(this, domain == 0 ? EnumPPRes.AreaTSV : domain == 1 ? EnumPPRes.AreaMF : EnumPPRes.AreaEF);

        public XGSLabData.db.ProjectInfo GetPptPointInPoints() => GetProjectInfo();

        public Translator TransSvc => O;
        public PrjLines Lines { get; } = new PrjLines();

        public PrjConstants nk { get; } = new PrjConstants();
        /// <summary>The cross-section results ConductorSizingForm last computed and saved.</summary>
        public XGSLabData.db.CSResults rg { get; set; }
        /// <summary>The source ids of the lines picked on the result map.</summary>
        public List<int> oo { get; } = new List<int>();
        /// <summary>The plots of the results.</summary>
        public List<object> Plots { get; } = new List<object>();
        public List<object> rh { get; } = new List<object>();

        public List<object> oc { get; } = new List<object>();

        /// <summary>The trial (time-out) licence the main window checks after the licence (MainWindow.VF, MainWindow.CheckSpecificLicenses).</summary>
        public TOLic TOLic { get; } = new TOLic();
        /// <summary>The translator under the name the soil report page reads texts by number with (LDN.Get(n)).</summary>
        public Translator LDN => O;

        /// <summary>The project's result graphs (ri) under the name the soil report page filters them by.</summary>
        public List<HIN> graph_structure_data => ri;
        /// <summary>Empties the electrodes of the analysis, as MainWindow.SaveAndRun's study reset does.</summary>
        public void ResetElectrodes() => ElectrodesEx?.Electrodes.Clear();

        public void ResetInjections()
        {
            // Which injections the session keeps for a frequency (and where) is in no file.
            throw new NotSupportedException("MainApplication.ResetInjections: the injections of a frequency are kept in no file.");
        }

        /// <summary>Clears the distribution results query (ResultsQueryClass.Clear).</summary>
        public void ResetResultsData() => GResults?.Clear();

        public LcPicVariable m_PpvResLCMF { get; set; }
        public LcPicVariable m_PpvResLCEF { get; set; }

        /// <summary>Shows the text as a warning (VL.AN, as BVN shows its warnings).</summary>
        public void AcXgsLsMag(string text) => VL.AN(text);

        public string NumInjRif => throw new NotSupportedException("MainApplication.NumInjRif: the reference injection label of the line calculation is in no file.");

        public int GetRefPtForRc()
        {
            // Which reference-point kind the line calculation uses is in no file.
            throw new NotSupportedException("MainApplication.GetRefPtForRc: the line calculation's reference-point kind is in no file.");
        }

        public void ReloadBinds(bool flag)
        {
            // What the session rebinds (and what the flag selects) is in no file.
            throw new NotSupportedException("MainApplication.ReloadBinds: the session's rebinding is in no file.");
        }

        /// <summary>The project's time-domain parameters (YB.krw); its tc is the solution time (Time_s), as BVN.ColourRange sets the force results' range from it.</summary>
        public XGSLabData.db.TDParameter TimeDomainSolution() => YB.krw(this);

        public double CalcError { get; set; }
        public double CalcErrorOffset { get; set; }

        public void UpdateConsoleInfo()
        {
            // What the console shows after a numerical mode change is in no file.
            throw new NotSupportedException("MainApplication.UpdateConsoleInfo: the console information is in no file.");
        }

        public XGSLabData.db.ShieldParams CurrShieldParamsByIdx() => YB.ksa(this);

        /// <summary>The stored region of the target kind and type: SHIELDS_3D, the one kind the callers name, is the shield's region, stored under HFX.IL (as RPN and JDN read it with type 4).</summary>
        public XGSLabData.db.CalcRegion CurrCalcRegionByIdx(XGSLab.Controls.TARGET_TYPE target, int type) => YB.O(this, HFX.IL, type);

        public XGSLab.Controls.CachedObjects FilteredCachedObjs => new XGSLab.Controls.CachedObjects(this);

        public void smkNameAdd(List<XGSLabData.db.Segments> segments, List<XGSLabData.db.Conductors> conductors, int idElement, string alias)
        {
            // How an element id leads to its segments and conductors (and which name the alias sets) is in no file.
            throw new NotSupportedException("MainApplication.smkNameAdd: the element-to-segment naming is in no file.");
        }

        /// <summary>Writes the project's pending changes (YB.O); no view of the project as HTML is in any file, so nothing else is refreshed.</summary>
        public void SaveAndRefreshHtml() => YB.O(this);

        public string GetString(XGSLab.Controls.EnumStringTable key, params object[] args) => string.Format("#" + key, args);
        /// <summary>The row of the injection result table read as the current injection's potential (BVN.cs); no file sets it.</summary>
        public int om { get; set; }
        /// <summary>The animation step of the parametric analysis window.</summary>
        public double op { get; set; }

        /// <summary>The animation step of the electric field area window.</summary>
        public double oq { get; set; }

        /// <summary>The animation step of the magnetic field area window.</summary>
        public double os { get; set; }

        /// <summary>The NETS buses and cells marked as triggered.</summary>
        public List<TriggerItem> ps { get; } = new List<TriggerItem>();

        /// <summary>The open project (Project).</summary>
        public Project CurrentProject => Project;

        /// <summary>The program's instance registration.</summary>
        public InstanceManager InstanceManager { get; } = new InstanceManager();

        /// <summary>The results of the last calculation (its parts' results by name).</summary>
        public XGSResults XGSResult { get; } = new XGSResults();
        /// <summary>The project is a dynamic simulation; no file sets it.</summary>
        public bool isDynamicSimulation { get; set; }

        /// <summary>The main window is closing (ZN).</summary>
        public bool SaveDataBaseStop => ZN;
        public object rl { get; set; }
        /// <summary>The index of the current model (ChartSettings's CurrentModelIndex; GraphForm).</summary>
        public int rk { get; set; }
        /// <summary>The path of the CAD file the import window is reading.</summary>
        public string po { get; set; }
        /// <summary>The help entries of the project's report (BZ draws its image entries in list order); no file fills it.</summary>
        public List<HelpInformationNode> ListHelpCoreProNode { get; } = new List<HelpInformationNode>();

        /// <summary>The translate and save helper NetsPortEdit calls (moApp.U).</summary>
        public XGSLab.Controls.NetsPortEditApp U => new XGSLab.Controls.NetsPortEditApp(this);

        /// <summary>The application under the name frmMapEdit's code uses (Core.Language, the translator).</summary>
        public IApplication Core => this;

        /// <summary>The navigator layouts the grid windows register their navigators with (NodesForm).</summary>
        public XGSLab.Forms.NavigatorLayouts NavigatorLayouts { get; } = new XGSLab.Forms.NavigatorLayouts();

        /// <summary>The project database's schema version (YB.kru's DbVersion: the newest Version row), which ImportExport hands to its library records as their dbVersion.</summary>
        public int Project_User() => YB.kru(this).DbVersion;

        /// <summary>The format MZImpedances shows its impedance columns in; no file sets it.</summary>
        public int ImpedanceFormat { get; set; }

        /// <summary>ImportExport's RemoveExpDataClass step (called with false; nothing calls it).</summary>
        public void Project_Sett_SetDataSource(bool value)
        {
            // What it sets is in no file.
            throw new NotSupportedException("MainApplication.Project_Sett_SetDataSource: what the step sets is in no file.");
        }
    }
}
