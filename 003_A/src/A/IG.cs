using System.Collections.Generic;
using ValvoZa.Classes.Support;
using VeldaVik;
using XGSLab;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The application object the windows, calculations and reports share. <see cref="BL"/> is
    /// the one implementation; code that needs its translator casts to BL.
    /// </summary>
    public interface IG
    {
        XW MainWindow { get; set; }

        QAX Project { get; set; }

        AQX PrLic { get; set; }

        AppSettings Properties { get; }

        /// <summary>State of the session (loaded, edited, calculated ...).</summary>
        GVN Status { get; }

        /// <summary>The results stored in the project database.</summary>
        FLN Storage { get; set; }

        /// <summary>The project check: its errors and warnings.</summary>
        DebugProject DebugPrj { get; set; }
        /// <summary>The undo history of the NETS scheme edits.</summary>
        YQN NetsSchemeHistory { get; }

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

        /// <summary>The translator under the other names callers use (BL.O).</summary>
        SL Translator { get; }

        SL Language { get; }

        SL Lang { get; }

        SL lenguaje { get; }

        SL Localizer { get; }

        SL RMan { get; }

        SL Rm { get; }
        SL LH { get; }

        /// <summary>The main window's detail panel (XW.DetailPanel).</summary>
        XGSLab.Controls.ProjectPanelControlEx DetailPanel { get; }

        XGSLab.Properties.Settings Settings { get; }

        XGSLabModule Module { get; set; }

        AcResultsCache PostPro { get; set; }

        ResultsQueryClass GResults { get; set; }

        NHN Calc { get; set; }

        KZN CadManager { get; set; }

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
        VF pw { get; set; }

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

        /// <summary>The base mesh of the area results.</summary>
        GEX ow { get; set; }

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

        /// <summary>The translator under the name XXN's code uses (BL.O).</summary>
        SL CF { get; }

        /// <summary>The translator under the name TT's code uses (BL.O).</summary>
        SL Languages { get; }

        /// <summary>The translator under the name XK's code uses (BL.O).</summary>
        SL General { get; }

        /// <summary>The translator under the name NetsPortEdit's code uses (moApp.L["key"], BL.O).</summary>
        SL L { get; }

        // restbvn:
        /// <summary>The cross-section results GD last computed and saved (GD stores them here).</summary>
        XGSLabData.db.CSResults rg { get; set; }
    }
}
