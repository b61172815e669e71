/*
 * Describes one segment row: ids of its project and conductor type, start and end coordinates, a
 * stored length ly_L with a division count dv_N, and many complex quantities stored as _Re/_Im
 * double pairs. Every stored field goes through the base class's SetProperty, except mbVert.
 * Derived values are computed on each read: the midpoint, the length of one division, a vertical
 * test, a library code chosen from IdCondType, and the 3D length from Lenght(). Several NotMapped
 * members are aliases that read and write the same backing field as another property.
 */
using PRIROBEXLibrary.Classes;
using System;
using XGSLabGlobals.Enums;
using System.Linq.Expressions;

namespace XGSLabData.db
{
    public class Segments : NotifyPropertyChangedBase
    {
        #region public properties

        /// <summary>
        /// One backing field per property below. Each _Re/_Im pair keeps the real and imaginary
        /// parts of a complex value as plain doubles.
        /// </summary>
        private int _ID;
        private int _IDProject;
        private int _IdCondType;
        private int _IdCond;
        private int _C;
        private int _E;
        private int _idx;
        private int _iLineIndex;
        private int _dv_N;
        private string _SiteS;
        private string _SiteE;
        /// <summary>
        /// These hold the start point (suffix s) and end point (suffix e); the midpoint properties,
        /// Vertical and Lenght() all read these six values.
        /// </summary>
        private double _ly_Xs;
        private double _ly_Ys;
        private double _ly_Zs;
        private double _ly_Xe;
        private double _ly_Ye;
        private double _ly_Ze;
        /// <summary>
        /// _ly_L is stored apart from the coordinates. Nothing here keeps it equal to Lenght(), and
        /// dv_L divides this stored value, not the computed length.
        /// </summary>
        private double _ly_L;
        private double _ly_a;
        private double _el_Jes_Re;
        private double _el_Jes_Im;
        private double _el_Jee_Re;
        private double _el_Jee_Im;
        private double _el_zi_Re;
        private double _el_zi_Im;
        private double _el_Zes_Re;
        private double _el_Zes_Im;
        private double _el_Zee_Re;
        private double _el_Zee_Im;
        private double _el_Zets_Re;
        private double _el_Zets_Im;
        private double _el_Zete_Re;
        private double _el_Zete_Im;
        private double _el_yc_Re;
        private double _el_yc_Im;
        private double _el_Zs_Re;
        private double _el_Zs_Im;
        private double _el_Ze_Re;
        private double _el_Ze_Im;
        /// <summary>
        /// Nullable, so null is a third state beside true and false. Reading .Value while it is
        /// null throws InvalidOperationException.
        /// </summary>
        private bool? _el_refStart;
        private bool? _el_refEnd;
        private double _el_ksi;
        private double _el_kui;
        private double _el_ksr;
        private double _el_kur;
        private double _el_V_Re_source;
        private double _el_V_Im_source;
        private double _el_I_Re_source;
        private double _el_I_Im_source;
        private double _el_Ees_Re;
        private double _el_Ees_Im;
        private double _el_Eee_Re;
        private double _el_Eee_Im;
        private double _el_J_Re_source;
        private double _el_J_Im_source;
        private string _Tag;
        /// <summary>
        /// _iBlockIndex, _Enabled and _CMain are nullable while _IDMain is not. So an unset CMain
        /// reads null, but an unset IDMain reads 0.
        /// </summary>
        private int? _iBlockIndex;
        private bool _source_type;
        private bool? _Enabled;
        private int? _CMain;
        private int _IDMain;
        private double _el_VthLs;
        private double _el_VthLe;
        private double _el_VthTs;
        private double _el_VthTe;
        private bool _el_Z0s;
        private bool _el_Z0e;

        /// <summary>
        /// ID is also reachable as SegmentID, an alias that reads and writes this same field.
        /// </summary>
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }
        public int IDProject { set { SetProperty(ref _IDProject, value); } get => _IDProject; }
        public int IdCondType { set { SetProperty(ref _IdCondType, value); } get => _IdCondType; }
        public int IdCond { set { SetProperty(ref _IdCond, value); } get => _IdCond; }
        /// <summary>
        /// fk_UDL reads and writes C, so a change through either name changes the same field.
        /// </summary>
        public int C { set { SetProperty(ref _C, value); } get => _C; }
        public int E { set { SetProperty(ref _E, value); } get => _E; }
        /// <summary>
        /// idx has its own field, separate from idxCond and its alias cond_idx.
        /// </summary>
        public int idx { set { SetProperty(ref _idx , value); } get => _idx ; }
        public int iLineIndex { set => SetProperty(ref _iLineIndex, value); get => _iLineIndex; }
        /// <summary>
        /// dv_N is the divisor in dv_L; see that property for what a value of 0 gives.
        /// </summary>
        public int dv_N { set { SetProperty(ref _dv_N, value); } get => _dv_N; }
        public string SiteS { set { SetProperty(ref _SiteS, value); } get => _SiteS; }
        public string SiteE { set { SetProperty(ref _SiteE, value); } get => _SiteE; }
        public double ly_Xs { set { SetProperty(ref _ly_Xs, value); } get => _ly_Xs; }
        public double ly_Ys { set => SetProperty(ref _ly_Ys, value); get => _ly_Ys; }
        public double ly_Zs { set { SetProperty(ref _ly_Zs, value); } get => _ly_Zs; }
        public double ly_Xe { set { SetProperty(ref _ly_Xe, value); } get => _ly_Xe; }
        public double ly_Ye { set { SetProperty(ref _ly_Ye, value); } get => _ly_Ye; }
        public double ly_Ze { set { SetProperty(ref _ly_Ze, value); } get => _ly_Ze; }
        public double ly_L { set { SetProperty(ref _ly_L, value); } get => _ly_L; }
        public double ly_a { set { SetProperty(ref _ly_a, value); } get => _ly_a; }
        public double el_Jes_Re { set { SetProperty(ref _el_Jes_Re, value); } get => _el_Jes_Re; }
        public double el_Jes_Im { set => SetProperty(ref _el_Jes_Im, value); get => _el_Jes_Im; }
        public double el_Jee_Re { set { SetProperty(ref _el_Jee_Re, value); } get => _el_Jee_Re; }
        public double el_Jee_Im { set { SetProperty(ref _el_Jee_Im, value); } get => _el_Jee_Im; }
        public double el_zi_Re { set { SetProperty(ref _el_zi_Re, value); } get => _el_zi_Re; }
        public double el_zi_Im { set { SetProperty(ref _el_zi_Im, value); } get => _el_zi_Im; }
        public double el_Zes_Re { set { SetProperty(ref _el_Zes_Re, value); } get => _el_Zes_Re; }
        public double el_Zes_Im { set { SetProperty(ref _el_Zes_Im, value); } get => _el_Zes_Im; }
        public double el_Zee_Re { set { SetProperty(ref _el_Zee_Re, value); } get => _el_Zee_Re; }
        public double el_Zee_Im { set { SetProperty(ref _el_Zee_Im, value); } get => _el_Zee_Im; }
        public double el_Zets_Re { set { SetProperty(ref _el_Zets_Re, value); } get => _el_Zets_Re; }
        public double el_Zets_Im { set { SetProperty(ref _el_Zets_Im, value); } get => _el_Zets_Im; }
        public double el_Zete_Re { set { SetProperty(ref _el_Zete_Re, value); } get => _el_Zete_Re; }
        public double el_Zete_Im { set { SetProperty(ref _el_Zete_Im, value); } get => _el_Zete_Im; }
        public double el_yc_Re { set { SetProperty(ref _el_yc_Re, value); } get => _el_yc_Re; }
        public double el_yc_Im { set { SetProperty(ref _el_yc_Im, value); } get => _el_yc_Im; }
        public double el_Zs_Re { set { SetProperty(ref _el_Zs_Re, value); } get => _el_Zs_Re; }
        public double el_Zs_Im { set { SetProperty(ref _el_Zs_Im, value); } get => _el_Zs_Im; }
        public double el_Ze_Re { set { SetProperty(ref _el_Ze_Re, value); } get => _el_Ze_Re; }
        public double el_Ze_Im { set { SetProperty(ref _el_Ze_Im, value); } get => _el_Ze_Im; }
        public bool? el_refStart { set { SetProperty(ref _el_refStart, value); } get => _el_refStart; }
        public bool? el_refEnd { set { SetProperty(ref _el_refEnd, value); } get => _el_refEnd; }
        public double el_ksi { set => SetProperty(ref _el_ksi, value); get => _el_ksi; }
        public double el_kui { set { SetProperty(ref _el_kui, value); } get => _el_kui; }
        public double el_ksr { set { SetProperty(ref _el_ksr, value); } get => _el_ksr; }
        public double el_kur { set => SetProperty(ref _el_kur, value); get => _el_kur; }
        public double el_V_Re_source { set => SetProperty(ref _el_V_Re_source, value); get => _el_V_Re_source; }
        public double el_V_Im_source { set => SetProperty(ref _el_V_Im_source, value); get => _el_V_Im_source; }
        public double el_I_Re_source { set => SetProperty(ref _el_I_Re_source, value); get => _el_I_Re_source; }
        public double el_I_Im_source { set => SetProperty(ref _el_I_Im_source, value); get => _el_I_Im_source; }
        public double el_VthLs { set { SetProperty(ref _el_VthLs, value); } get => _el_VthLs; }
        public double el_VthLe { set { SetProperty(ref _el_VthLe, value); } get => _el_VthLe; }
        public double el_VthTs { set { SetProperty(ref _el_VthTs, value); } get => _el_VthTs; }
        public double el_VthTe { set { SetProperty(ref _el_VthTe, value); } get => _el_VthTe; }
        public double el_Ees_Re { set { SetProperty(ref _el_Ees_Re , value); } get => _el_Ees_Re ; }
        public double el_Ees_Im { set { SetProperty(ref _el_Ees_Im , value); } get => _el_Ees_Im ; }
        public double el_Eee_Re { set { SetProperty(ref _el_Eee_Re , value); } get => _el_Eee_Re ; }
        public double el_Eee_Im { set { SetProperty(ref _el_Eee_Im , value); } get => _el_Eee_Im ; }
        public double el_J_Re_source { set { SetProperty(ref _el_J_Re_source , value); } get => _el_J_Re_source ; }
        public double el_J_Im_source { set { SetProperty(ref _el_J_Im_source , value); } get => _el_J_Im_source ; }
        public bool el_Z0s { set { SetProperty(ref _el_Z0s , value); } get => _el_Z0s ; }
        public bool el_Z0e { set { SetProperty(ref _el_Z0e , value); } get => _el_Z0e ; }
        public string Tag { set { SetProperty(ref _Tag, value); } get => _Tag; }
        public int? iBlockIndex { set { SetProperty(ref _iBlockIndex, value); } get => _iBlockIndex; }

        /// <summary>
        /// false=The segment is a source
        /// true=The segment is real (not is a source)
        /// </summary>
        public bool source_type { set { SetProperty(ref _source_type, value); } get => _source_type; }
        /// <summary>
        /// Nullable, so a test for Enabled == true treats null the same as false.
        /// </summary>
        public bool? Enabled { set { SetProperty(ref _Enabled, value); } get => _Enabled; }
        public int? CMain { set { SetProperty(ref _CMain, value); } get => _CMain; }
        public int IDMain { set { SetProperty(ref _IDMain, value); } get => _IDMain; }
        #endregion

        // Read by Fragmentation: midpoint of the segment and length of one division.
        // Computed, not stored.
        public double sg_Xm => (ly_Xs + ly_Xe) / 2;
        /// <summary>
        /// The midpoint coordinates are averages of start and end, computed on each read: ly_Ys = 2
        /// and ly_Ye = 8 give sg_Ym = 5.
        /// </summary>
        public double sg_Ym => (ly_Ys + ly_Ye) / 2;
        public double sg_Zm => (ly_Zs + ly_Ze) / 2;
        /// <summary>
        /// ly_L is a double and dv_N an int, so this is floating-point division. ly_L = 12 and dv_N
        /// = 4 give 3. dv_N = 0 gives infinity, or NaN when ly_L is also 0, rather than an
        /// exception.
        /// </summary>
        public double dv_L => ly_L / dv_N;

        bool mbVert = false;


        public bool Vertical
        {
            // The segment counts as vertical only when the Z rise is above 0.01 and the distance
            // GeometryUtil.Distance returns for the two ends with Z set to 0, divided by that
            // rise, is under 0.001. For example, a distance of 0.005 over a rise of 10 gives
            // 0.0005, so true, while 0.02 over 10 gives 0.002, so false. A rise of 0.01 or less
            // gives false without calling Distance.
            get { mbVert = Math.Abs(ly_Ze - ly_Zs) > 0.01 ? (GeometryUtil.Distance(ly_Xs, ly_Ys, 0, ly_Xe, ly_Ye, 0) / Math.Abs(ly_Ze - ly_Zs)) < 0.001 : false; return mbVert; }

            // A value set here lasts only until the next get, which recomputes mbVert from the
            // coordinates and overwrites it.
            set { mbVert = value; }
        }

        /// <summary>
        /// Read-only and computed from IdCondType on each read, so it has no backing field to keep
        /// in step.
        /// </summary>
        public int IdLibrary
        {
            get
            {
                // The int is cast without a range check. Any value that matches no case below,
                // including one outside CondType, leaves auxCL at default(CondLib), whose int
                // value is 0.
                CondType auxCT = (CondType)IdCondType;

                CondLib auxCL = default(CondLib);

                switch (auxCT)
                {
                    // Several conductor types share one library: Humpling, GroundWire and
                    // OHPowerWire all give WIRE, and SoilWire and Open both give RING, so the
                    // result cannot be mapped back to one type.
                    case CondType.Humpling:
                    case CondType.GroundWire:
                    case CondType.OHPowerWire:
                        auxCL = CondLib.WIRE;
                        break;
                    case CondType.MetallicLine:
                        auxCL = CondLib.MINILOOP;
                        break;
                    case CondType.Conductor:
                        auxCL = CondLib.OHPOWERWIRE;
                        break;
                    case CondType.SoilWire:
                    case CondType.Open:
                        auxCL = CondLib.RING;
                        break;
                    default: break;
                }
                

                return (int)auxCL;
            }
        }

        /// <summary>
        /// Restituisce la lunghezza del segmento.
        /// Non sembra esserci un controllo sulla rotazione del progetto.
        /// </summary>
        /// <returns></returns>
        public double Lenght()
        {
            // Euclidean distance between the start and end points: (0,0,0) to (3,4,12) gives
            // sqrt(9 + 16 + 144) = 13. It reads the coordinates, not ly_L.
            return (double)Math.Sqrt((Math.Pow(ly_Xe - ly_Xs, 2) + Math.Pow(ly_Ye - ly_Ys, 2) + Math.Pow(ly_Ze - ly_Zs, 2)));
        }


        // Members the callers use that the table lacked
        /// <summary>Segment ID, read under this name by the CAD helpers.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int SegmentID { get => ID; set => ID = value; }
        /// <summary>Conductor the segment belongs to (C = Conductors.ID).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int fk_UDL { get => C; set => C = value; }
        /// <summary>Index (idx) of the conductor the segment belongs to.</summary>
        private int _idxCond; public int idxCond { get => _idxCond; set => SetProperty(ref _idxCond, value); }
        /// <summary>Index of the conductor the segment belongs to (idxCond).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int cond_idx { get => idxCond; set => idxCond = value; }
        /// <summary>Grid node, segment number, node number along the conductor, bundle, sampling, sort order and main conductor of the segment.</summary>
        private int _IDGrid; public int IDGrid { get => _IDGrid; set => SetProperty(ref _IDGrid, value); }
        /// <summary>
        /// IdSegment has its own field, unlike SegmentID, which is an alias of ID, so the two can
        /// hold different values.
        /// </summary>
        private int _IdSegment; public int IdSegment { get => _IdSegment; set => SetProperty(ref _IdSegment, value); }
        private int _N; public int N { get => _N; set => SetProperty(ref _N, value); }
        private int _fk_Bundles; public int fk_Bundles { get => _fk_Bundles; set => SetProperty(ref _fk_Bundles, value); }
        private int _fs_Nint; public int fs_Nint { get => _fs_Nint; set => SetProperty(ref _fs_Nint, value); }
        private int _sort; public int sort { get => _sort; set => SetProperty(ref _sort, value); }
        /// <summary>
        /// Cond_ID is its own stored field, kept apart from C, IdCond and idxCond. Writing any of
        /// those does not change it, and it reads 0 until set.
        /// </summary>
        private int _Cond_ID; public int Cond_ID { get => _Cond_ID; set => SetProperty(ref _Cond_ID, value); }
    }
}
