using System.Collections.Generic;
using ValvoZa.Classes.Support;
using VeldaVik;
using XGSLab;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The application object the windows, calculations and reports share. <see cref="MainApplication"/> is
    /// the one implementation; code that needs its translator casts to MainApplication.
    /// </summary>
    public interface IApplication
    {
        MainWindow MainWindow { get; set; }

        Project Project { get; set; }

        AQX PrLic { get; set; }

        AppSettings Properties { get; }

        /// <summary>State of the session (loaded, edited, calculated ...).</summary>
        SessionStatus Status { get; }

        /// <summary>The results stored in the project database.</summary>
        FLN Storage { get; set; }

        /// <summary>The project check: its errors and warnings.</summary>
        DebugProject DebugPrj { get; set; }
        /// <summary>The undo history of the NETS scheme edits.</summary>
        NetsSchemeHistory NetsSchemeHistory { get; }

        /// <summary>Results of the last calculation held in memory.</summary>
        PrjResults Results { get; set; }

        /// <summary>Values kept between sessions (last project folder).</summary>
        PrjRegistry Registry { get; }

        /// <summary>The recently opened projects.</summary>
        PrjHistoryFiles HistoryFiles { get; }

        /// <summary>Query settings of the network results.</summary>
        NETSResultsQuery NETSResults { get; set; }

        /// <summary>Query settings of the electromagnetic forces results.</summary>
        ResultsEMagnForcesQueryClass EMagnForcesResults { get; set; }

        /// <summary>The translator under the other names callers use (MainApplication.O).</summary>
        Translator Translator { get; }

        Translator Language { get; }

        Translator Lang { get; }

        Translator lenguaje { get; }

        Translator Localizer { get; }

        Translator RMan { get; }

        Translator Rm { get; }
        Translator LH { get; }

        /// <summary>The main window's detail panel (MainWindow.DetailPanel).</summary>
        XGSLab.Controls.ProjectPanelControlEx DetailPanel { get; }

        XGSLab.Properties.Settings Settings { get; }

        XGSLabModule Module { get; set; }

        AcResultsCache PostPro { get; set; }

        ResultsQueryClass GResults { get; set; }

        CalculationManager Calc { get; set; }

        CadManager CadManager { get; set; }

        FQN Nodes { get; set; }

        ElectrodesAnalysisClass ElectrodesEx { get; set; }

        List<ElementEx> OnElements { get; set; }

        List<ElementEx> OffElements { get; set; }

        EnumSoilLayers SoilModelLayer { get; set; }

        EnumSoilZones SoilModelZone { get; set; }

        XGSLabGlobals.Enums.Standard Standard { get; set; }

        StandardShield StandardShield { get; set; }

        CalculationType CurrentCalculation { get; set; }

        JRX pf { get; set; }

        bool LoadCompleted { get; set; }

        bool ZN { get; set; }

        bool ON { get; set; }

        bool AreTSVLimitsApplied { get; set; }

        bool SoilMZAcLc_BackdoorEnabled { get; set; }

        bool qk { get; set; }

        bool qp { get; set; }

        bool ql { get; set; }

        double VN { get; set; }

        double IN { get; set; }

        /// <summary>The electric field's components (rows) and parts (columns) the line graphs show, laid out as qc.</summary>
        bool[,] qd { get; set; }

        int pu { get; set; }

        /// <summary>The element number the next electrode or line starts from.</summary>
        int pt { get; set; }

        /// <summary>The highest element index of the model, set when elements are numbered.</summary>
        int rj { get; set; }
        /// <summary>The time step chosen for the line-calculation field loads.</summary>
        int m_iTimeIndex { get; set; }

        int pn { get; set; }

        int ol { get; set; }

        int qs { get; set; }

        int pg { get; set; }

        string pp { get; set; }

        string rd { get; set; }

        string re { get; set; }

        double[] ox { get; set; }

        List<string> oa { get; set; }

        List<string> od { get; set; }

        List<string> oe { get; set; }

        List<double[,]> ok { get; set; }

        /// <summary>The time-domain curves of the element in hand, one list per quantity.</summary>
        List<List<System.Numerics.Complex[,]>> pk { get; set; }

        List<TransientData> ot { get; set; }

        List<TD_LC_TSV> oy { get; set; }

        List<TD_LC_MF> oz { get; set; }

        List<TD_LC_EF> pa { get; set; }

        /// <summary>Whether the GPR results of a line cover all its points.</summary>
        bool KN { get; set; }

        /// <summary>Whether the GPR results of a line cover all its elements.</summary>
        bool WN { get; set; }

        /// <summary>Set when a nets scheme is opened or reset.</summary>
        bool PN { get; set; }

        bool qf { get; set; }

        bool qh { get; set; }

        bool qi { get; set; }

        bool qj { get; set; }

        bool qq { get; set; }

        /// <summary>The reference value of the GPR results (the panel sets 1e9 when none is chosen).</summary>
        System.Numerics.Complex pv { get; set; }

        /// <summary>The sides chosen for the nets diagrams.</summary>
        List<string> og { get; set; }

        /// <summary>The magnitudes chosen for the nets diagrams.</summary>
        List<string> of { get; set; }

        /// <summary>The ports chosen for the nets diagrams.</summary>
        List<string> UN { get; set; }

        /// <summary>The GPR item of the point chosen for the time-domain graphs.</summary>
        XGSLabData.db.GPRItems pl { get; set; }

        /// <summary>The GPR item of the foot chosen for the time-domain graphs.</summary>
        XGSLabData.db.GPRItems pm { get; set; }

        /// <summary>The component the time-domain line graphs show.</summary>
        ComplexPart pw { get; set; }

        /// <summary>The order of the conductors along a distribution.</summary>
        OrderType px { get; set; }

        /// <summary>The same order under the name the project panel uses.</summary>
        OrderType OrderType { get; set; }

        /// <summary>The frequency (VN) under the name the project panel uses.</summary>
        double Frequency { get; }

        /// <summary>Set once a soil model change that discards the results was confirmed, so the next change does not ask again.</summary>
        bool OnlyZoom { get; set; }

        /// <summary>The direction of a distribution: 1 as drawn, -1 inverted.</summary>
        int py { get; set; }

        /// <summary>The field components (rows) and parts (columns) the line graphs show.</summary>
        bool[,] qc { get; set; }

        /// <summary>The soil zone chosen in the project panel.</summary>
        int qt { get; set; }

        int pr { get; set; }

        int qr { get; set; }

        int pz { get; set; }

        int qa { get; set; }

        int qb { get; set; }

        /// <summary>The elements of the last time-domain graphs.</summary>
        List<ElementEx> oj { get; set; }

        /// <summary>
        /// A value of the EF line results, a double: the one FD_LC_EF is made with beside VN (as
        /// MainWindow.ModelCheck makes it with 0.0), the EF line chart's legend value, the EF export's header value.
        /// </summary>
        double ow { get; set; }

        double ov { get; set; }

        /// <summary>The point of the touch and step voltage line results.</summary>
        devDept.Geometry.Point3D ph { get; set; }

        /// <summary>The point of the magnetic field line results.</summary>
        devDept.Geometry.Point3D pi { get; set; }

        /// <summary>The point of the electric field line results.</summary>
        devDept.Geometry.Point3D pj { get; set; }

        // The project rows under the names the panels and the XGSLab-side window use (see YB).
        List<XGSLabData.db.SoilLayerItems> GetProjectLayers();

        List<XGSLabData.db.SoilLayerItems> GetSoilLayers();

        List<XGSLabData.db.SoilZoneItems> GetProjectZones();

        List<XGSLabData.db.SoilZoneItems> GetSoilZones();

        XGSLabData.db.SoilParameter GetSoilParameter();
        XGSLabData.db.SoilParameter GetSoilParameters();
        /// <summary>The number of soil zones of the project.</summary>
        int ZonesCount { get; }

        XGSLabData.db.SoilParameter GetActiveSoilParameter();

        List<XGSLabData.db.Conductors> GetConductors();

        XGSLabData.db.PpvLc GetPpvLc();

        XGSLabData.db.PpvAc GetIOType(string name, int type);

        XGSLabData.db.ProjectInfo GetProjectInfo();

        XGSLabData.db.ProjectVariable GetProjectVariable();

        XGSLabData.db.RefSelection GetRefSelection();

        /// <summary>The segments of the open project (its context's set).</summary>
        System.Data.Entity.DbSet<XGSLabData.db.Segments> Segments { get; }

        /// <summary>Reads the licence from the key.</summary>
        void O();

        /// <summary>Shows what the last licence read reported.</summary>
        void NN();

        /// <summary>Adds a line to the session log.</summary>
        void O(string message, bool show);

        /// <summary>The same, under the name the project panel uses.</summary>
        void ShowMessage(string message, bool show);

        void O(string message, LogType type, bool show);

        /// <summary>The project's result graphs (read from its result files) the reports list and print.</summary>
        List<HIN> ri { get; }

        /// <summary>Set by the project panel once a change made after the calculation was confirmed to need a new one.</summary>
        bool RecalcRequested { get; set; }

        /// <summary>Whether the soil allows a surface covering layer (the project panel sets it as it enables the covering boxes).</summary>
        bool CoveringEnabled { get; set; }

        /// <summary>The soil solids the project panel lists as checked.</summary>
        List<string> checkedSoilSolidFullNames { get; }

        /// <summary>The value of the project panel's DSR box (txtDSR): written when the box changes, shown again when it is created.</summary>
        double Dsr { get; set; }

        /// <summary>The translator under the name XXN's code uses (MainApplication.O).</summary>
        Translator CF { get; }

        /// <summary>The translator under the name TT's code uses (MainApplication.O).</summary>
        Translator Languages { get; }

        /// <summary>The translator under the name XK's code uses (MainApplication.O).</summary>
        Translator General { get; }

        /// <summary>The translator under the name NetsPortEdit's code uses (moApp.L["key"], MainApplication.O).</summary>
        Translator L { get; }
        /// <summary>The NETS model check: its warnings, errors and messages (the network twin of DebugPrj).</summary>
        UEN DebugNets { get; }
        /// <summary>The surge protection devices of the last transient run (CalculationManager sets it to its run's list, calcData.gig).</summary>
        List<SPDItem> pb { get; set; }


        /// <summary>The windows the calculation keeps open beside the main window (its progress windows).</summary>
        FormsManager FormsManage { get; }

        /// <summary>Whether the graph follows the calculation's progress (the main window redraws it on each report).</summary>
        bool ShowCalcProgressInGraph { get; set; }

        /// <summary>Whether a calculation is under way (the calculation status NN).</summary>
        bool IsComputing { get; }

        /// <summary>Whether the licence read is a demo licence.</summary>
        bool IsDemo { get; }

        /// <summary>The soil zone chosen in the project panel (qt).</summary>
        int CurrentZone { get; }

        /// <summary>The zones linked to a zone, with their part numbers (the calculation's progress by part).</summary>
        List<LinkedZone> GetLinkedZones(int kind, int zone);

        /// <summary>The report's console: the last message the calculation library sent to it.</summary>
        LightReportSource LightReportSource { get; }

        /// <summary>Set while the main window rebuilds its project panel (a form is being added).</summary>
        bool IsAddingNewForm { get; set; }

        /// <summary>The main window's hidden mode (Ctrl+Shift+Alt and a click switch it on and off).</summary>
        bool BrinotiaIsHere { get; set; }

        /// <summary>The application object as its class (MainApplication.PagesMng, MainApplication.Log), under the name the project panel uses.</summary>
        MainApplication BL { get; }

        /// <summary>Notices, warnings and questions (SM, ShowInformation, ShowWarning, ShowQuestion).</summary>
        XGSLab.Controls.AppMessages Messages { get; }

        /// <summary>How complex results are shown (Cartesian O0, polar ON; Racet for a new project).</summary>
        GF qe { get; set; }

        /// <summary>The factor the line calculations' stored field values are scaled by as they are loaded (1: as stored).</summary>
        double InitialCalculationValue { get; set; }

        /// <summary>True while the project is being closed (forms then leave without asking to save).</summary>
        bool isClosing { get; set; }

        /// <summary>The time picked for the line results (TSV, MF, EF) in the project panel's time boxes.</summary>
        double m_dbTime { get; set; }
        double m_dbTimeMF { get; set; }
        double m_dbTimeEF { get; set; }

        /// <summary>The animation speeds typed in the project panel (line TSV, MF, EF results).</summary>
        double m_dbSpeed { get; set; }
        double m_dbSpeedMF { get; set; }
        double m_dbSpeedEF { get; set; }

        /// <summary>The quiver (arrow) scales typed in the project panel (line, MF, EF results).</summary>
        double m_nQuiverScaleLC { get; set; }
        double m_nQuiverScaleMF { get; set; }
        double m_nQuiverScaleEF { get; set; }

        /// <summary>Whether the time-domain results are drawn on a logarithmic scale (the panel's scale radio).</summary>
        bool IsLogarithmic { get; set; }

        /// <summary>Fast drawing of the area (fastdrawing) and line (lofastdrawing) TSV results (the panel's toggle buttons).</summary>
        bool fastdrawing { get; set; }
        bool lofastdrawing { get; set; }

        /// <summary>The line reach distance (the panel's txtReachDistLc; 100 when the box can't be read).</summary>
        double QN { get; set; }

        /// <summary>The smallest z the numerical model accepts (the panel's txtSmallestZ).</summary>
        double SmallestZ { get; set; }

        /// <summary>The most calculation threads that can run: the processors of the machine.</summary>
        int MaxThreadNumber { get; }

        /// <summary>The load indexes the project panel lists for a multi-load run.</summary>
        List<string> MultiLoadIndexes { get; }

        /// <summary>True when the program runs without message boxes.</summary>
        bool IsSilent { get; set; }

        /// <summary>Marks the project modified (its working database changed).</summary>
        void MarkModified();

        /// <summary>Marks the project modified (MarkModified under the name the shield region's handlers use).</summary>
        void NotifyModified();

        /// <summary>Time axes the time-domain line and region loads build (s).</summary>
        double[] TimeArray { get; set; }
        double[] TimeAxis { get; set; }
        double[] TimeStep_TD { get; set; }
        double[] Time { get; set; }

        /// <summary>Result matrices the line and region loads start anew (crossings, EF matrices, MF field to plot, exposure per integral value).</summary>
        List<double[,]> foldXY { get; set; }
        List<double[,]> ResultMatrices { get; set; }
        List<double[,]> FdFieldToBePlotted { get; set; }
        List<double[,]> ExposureTD_list_perIntegralValue { get; set; }

        /// <summary>Every conductor of the project (enabled or not).</summary>
        List<XGSLabData.db.Conductors> smkGetCdListAll();

        /// <summary>Every segment of the project.</summary>
        List<XGSLabData.db.Segments> smkGetSgListAll();

        /// <summary>The project's information row (its Module) under the name the impedance list code uses.</summary>
        XGSLabData.db.ProjectInfo smkGetModule();

        /// <summary>The area records whose results exist for a domain: 0 the earth surface potential (AreaTSV), 1 the magnetic field (AreaMF), 2 the electric field (AreaEF).</summary>
        List<XGSLabData.db.PpvAc> GetValidPPVACForDomain(int domain);

        /// <summary>The project's information row, which holds its translation (TranslationX/Y), under the name the soil zone boxes use.</summary>
        XGSLabData.db.ProjectInfo GetPptPointInPoints();

        /// <summary>The translator under the name the project panel's tab translation uses (TransSvc.TranslatePages).</summary>
        Translator TransSvc { get; }

        /// <summary>The drawing lines of the project (on/off element and screen lines).</summary>
        PrjLines Lines { get; }

        /// <summary>The constants the calculations read (nk.O, the imaginary unit).</summary>
        PrjConstants nk { get; }

        /// <summary>The cross-section results ConductorSizingForm last computed and saved (ConductorSizingForm stores them here).</summary>
        XGSLabData.db.CSResults rg { get; set; }

        /// <summary>The source ids of the lines picked on the result map (EPN clears it, adds each picked line once and draws them).</summary>
        List<int> oo { get; }

        /// <summary>The plots of the results (the project panel empties it with the results when the frequency changes; no caller shows their type).</summary>
        List<object> Plots { get; }
        /// <summary>A list the study reset clears (MainWindow.SaveAndRun); what it holds no caller shows.</summary>
        List<object> rh { get; }

        /// <summary>A list whose entries make the main window ask before continuing its check (MainWindow.ModelCheck); what it holds no caller shows.</summary>
        List<object> oc { get; }
        /// <summary>The trial (time-out) licence the main window checks after the licence (MainWindow.VF, MainWindow.CheckSpecificLicenses).</summary>
        TOLic TOLic { get; }
        /// <summary>Empties the electrodes of the analysis (the project panel resets them when the frequency changes, as MainWindow.SaveAndRun's study reset does).</summary>
        void ResetElectrodes();

        /// <summary>Resets the injections computed for the old frequency (project panel; what holds them is in no file).</summary>
        void ResetInjections();

        /// <summary>Clears the distribution results query (GResults) when the frequency changes.</summary>
        void ResetResultsData();

        /// <summary>The stored magnetic and electric field line records the project panel passes to the line result refresh after a time is picked (set by no file).</summary>
        LcPicVariable m_PpvResLCMF { get; set; }
        LcPicVariable m_PpvResLCEF { get; set; }

        /// <summary>Shows a warning message (the project panel's level list when there are too many levels).</summary>
        void AcXgsLsMag(string text);

        /// <summary>The reference injection label and reference-point kind the line TSV range search uses (project panel; in no file).</summary>
        string NumInjRif { get; }
        int GetRefPtForRc();

        /// <summary>Rebinds the session's data after the project panel restored check states.</summary>
        void ReloadBinds(bool flag);

        /// <summary>The project's time-domain parameters (its calculation time tc as Time_s), the solution span the force results range over.</summary>
        XGSLabData.db.TDParameter TimeDomainSolution();

        /// <summary>The calculation's error and its offset the project panel shows (set by no file; 0 until then).</summary>
        double CalcError { get; set; }
        double CalcErrorOffset { get; set; }

        /// <summary>Refreshes the console information after a numerical mode change (project panel).</summary>
        void UpdateConsoleInfo();

        /// <summary>The project's shield parameters row (YB.ksa).</summary>
        XGSLabData.db.ShieldParams CurrShieldParamsByIdx();

        /// <summary>The stored calculation region of a target kind with the given type (the shields' is HFX.IL).</summary>
        XGSLabData.db.CalcRegion CurrCalcRegionByIdx(XGSLab.Controls.TARGET_TYPE target, int type);

        /// <summary>The project's cached objects the project panel filters (the post-processing areas).</summary>
        XGSLab.Controls.CachedObjects FilteredCachedObjs { get; }

        /// <summary>Sets an impedance result alias as the name of its element's segments and conductors (project panel).</summary>
        void smkNameAdd(List<XGSLabData.db.Segments> segments, List<XGSLabData.db.Conductors> conductors, int idElement, string alias);

        /// <summary>Saves the project's pending changes (the project panel's SaveChanges).</summary>
        void SaveAndRefreshHtml();

        /// <summary>A named hidden text ("#"+name), formatted with the arguments.</summary>
        string GetString(XGSLab.Controls.EnumStringTable key, params object[] args);
        /// <summary>The row of the injection result table read as the current injection's potential (BVN.cs); no file sets it.</summary>
        int om { get; set; }
        /// <summary>The animation step of the parametric analysis window (MainWindow.Commands starts the open window's animation with it, or opens the window with it).</summary>
        double op { get; set; }

        /// <summary>The animation step of the electric field area window, as op.</summary>
        double oq { get; set; }

        /// <summary>The animation step of the magnetic field area window, as op.</summary>
        double os { get; set; }

        /// <summary>The NETS buses and cells marked as triggered (BVN.ColourCategories flags the result rows of the buses/cells listed here; the main window clears it with the shared data).</summary>
        List<TriggerItem> ps { get; }

        /// <summary>The open project (Project) under the name the main window's message console reads it by.</summary>
        Project CurrentProject { get; }

        /// <summary>The program's instance registration, released when the main window has closed (XGSLab MainWindow.AN).</summary>
        InstanceManager InstanceManager { get; }

        /// <summary>The results of the last calculation: its parts' results by name (XGSLab MainWindow.AddPartResults).</summary>
        XGSResults XGSResult { get; }
        /// <summary>The project is a dynamic simulation (the conductor grid then locks its main rows outside the dynamic modules); no file sets it.</summary>
        bool isDynamicSimulation { get; set; }

        /// <summary>The main window is closing (ZN): library windows then leave without asking about unsaved edits, as SoilZoneItemsForm/FXN test ZN.</summary>
        bool SaveDataBaseStop { get; }
        /// <summary>The value PIN works out with UG.O for a soil that is neither four-layer nor multi-zone before its workers run; no file shows its type or reads it.</summary>
        object rl { get; set; }
        /// <summary>The index of the current model, which the result graphs hand to their chart settings (ChartSettings's CurrentModelIndex; GraphForm).</summary>
        int rk { get; set; }
        /// <summary>The path of the CAD file the import window is reading, handed on to its new-row dialog.</summary>
        string po { get; set; }
        /// <summary>The translate and save helper NetsPortEdit calls (moApp.U): its twins' Translator.Translate and YB.O(app, flag).</summary>
        XGSLab.Controls.NetsPortEditApp U { get; }

        /// <summary>The application under the name frmMapEdit's code uses (diy.Core.Language is its translator).</summary>
        IApplication Core { get; }

        /// <summary>The project database's schema version, which ImportExport hands to each library record it exports and imports (their dbVersion).</summary>
        int Project_User();

        /// <summary>The step ImportExport's RemoveExpDataClass calls with false (nothing calls it).</summary>
        void Project_Sett_SetDataSource(bool value);

        /// <summary>The format MZImpedances shows its impedance columns in (ImpedanceColumn.Setup).</summary>
        int ImpedanceFormat { get; set; }
    }
}
