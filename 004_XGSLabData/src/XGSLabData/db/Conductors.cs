/*
 * Holds one conductor: start and end coordinates, complex electrical values split into _Re/_Im
 * doubles for the start (s) and end (e) side, flags and link IDs, most behind setters that call
 * the base SetProperty. Vertical and Lenght derive geometry from the coordinates, SetNref promotes
 * a staged catalogue index, and AnyVictimFieldAssigned tests the start-side values. The
 * AssignVictim methods copy one side of another conductor onto this one, to the matching side or
 * to the opposite side. NotMapped aliases read and write existing fields under other names, while
 * the trailing auto-properties keep their own values without notifications.
 */
using PRIROBEXLibrary.Classes;
using System;
using System.Linq;
using XGSLabGlobals.Enums;

namespace XGSLabData.db
{
    public class Conductors : NotifyPropertyChangedBase
    {
        public Conductors() { }
        /// <summary>
        /// Copy constructor: takes a MemberwiseClone of the source through Clone, then hands that
        /// clone to CopyPropertiesTo with this instance as the target. A null source throws
        /// NullReferenceException at the Clone call, before anything is copied.
        /// </summary>
        public Conductors(Conductors another)
        {
            Conductors clone = another.Clone() as Conductors;
            clone.CopyPropertiesTo(this);
        }

        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        private int _IDProject;
        public int IDProject
        {
            get { return _IDProject; }
            set { SetProperty(ref _IDProject, value); }
        }

        private int _E;
        public int E
        {
            get { return _E; }
            set { SetProperty(ref _E, value); }
        }

        private int _idx;
        public int idx
        {
            get { return _idx; }
            set { SetProperty(ref _idx, value); }
        }


        /// <summary>
        /// SiteS and SiteE travel with the side-specific electrical values: the AssignVictim
        /// methods copy them together with the start or end quantities.
        /// </summary>
        private string _SiteS;
        public string SiteS
        {
            get { return _SiteS; }
            set { SetProperty(ref _SiteS, value); }
        }

        private string _SiteE;
        public string SiteE
        {
            get { return _SiteE; }
            set { SetProperty(ref _SiteE, value); }
        }

        /// <summary>
        /// Start (s) and end (e) coordinates follow; Vertical and Lenght() compute only from these
        /// six values, never from ly_L.
        /// </summary>
        private double _ly_Xs;
        public double ly_Xs
        {
            get { return _ly_Xs; }
            set { SetProperty(ref _ly_Xs, value); }
        }

        private double _ly_Ys;
        public double ly_Ys
        {
            get { return _ly_Ys; }
            set { SetProperty(ref _ly_Ys, value); }
        }

        private double _ly_Zs;
        public double ly_Zs
        {
            get { return _ly_Zs; }
            set { SetProperty(ref _ly_Zs, value); }
        }

        private double _ly_Xe;
        public double ly_Xe
        {
            get { return _ly_Xe; }
            set { SetProperty(ref _ly_Xe, value); }
        }

        private double _ly_Ye;
        public double ly_Ye
        {
            get { return _ly_Ye; }
            set { SetProperty(ref _ly_Ye, value); }
        }

        private double _ly_Ze;
        public double ly_Ze
        {
            get { return _ly_Ze; }
            set { SetProperty(ref _ly_Ze, value); }
        }

        /// <summary>
        /// ly_L is stored apart from the coordinates, and nothing in this class recomputes it when
        /// an endpoint moves. The Length and el_Length aliases return this stored value, while
        /// Lenght() computes from the endpoints, so the two can differ.
        /// </summary>
        private double _ly_L;
        public double ly_L
        {
            get { return _ly_L; }
            set { SetProperty(ref _ly_L, value); }
        }

        private double _ly_a;
        public double ly_a
        {
            get { return _ly_a; }
            set { SetProperty(ref _ly_a, value); }
        }

        private int _dv_N;
        public int dv_N
        {
            get { return _dv_N; }
            set { SetProperty(ref _dv_N, value); }
        }

        /// <summary>
        /// From here on, complex quantities are split into _Re and _Im doubles. The s-suffixed
        /// members (el_Jes, el_Zes, el_Zets, el_Ees) belong to the start side and the e-suffixed
        /// ones (el_Jee, el_Zee, el_Zete, el_Eee) to the end side, which is the pairing the
        /// AssignVictim methods rely on when they copy or mirror a side.
        /// </summary>
        private double _el_Jes_Re;
        public double el_Jes_Re
        {
            get { return _el_Jes_Re; }
            set { SetProperty(ref _el_Jes_Re, value); }
        }

        private double _el_Jes_Im;
        public double el_Jes_Im
        {
            get { return _el_Jes_Im; }
            set { SetProperty(ref _el_Jes_Im, value); }
        }

        private double _el_Jee_Re;
        public double el_Jee_Re
        {
            get { return _el_Jee_Re; }
            set { SetProperty(ref _el_Jee_Re, value); }
        }

        private double _el_Jee_Im;
        public double el_Jee_Im
        {
            get { return _el_Jee_Im; }
            set { SetProperty(ref _el_Jee_Im, value); }
        }

        private double _el_zi_Re;
        public double el_zi_Re
        {
            get { return _el_zi_Re; }
            set { SetProperty(ref _el_zi_Re, value); }
        }

        private double _el_zi_Im;
        public double el_zi_Im
        {
            get { return _el_zi_Im; }
            set { SetProperty(ref _el_zi_Im, value); }
        }

        private double _el_Zes_Re;
        public double el_Zes_Re
        {
            get { return _el_Zes_Re; }
            set { SetProperty(ref _el_Zes_Re, value); }
        }

        private double _el_Zes_Im;
        public double el_Zes_Im
        {
            get { return _el_Zes_Im; }
            set { SetProperty(ref _el_Zes_Im, value); }
        }

        private double _el_Zee_Re;
        public double el_Zee_Re
        {
            get { return _el_Zee_Re; }
            set { SetProperty(ref _el_Zee_Re, value); }
        }

        private double _el_Zee_Im;
        public double el_Zee_Im
        {
            get { return _el_Zee_Im; }
            set { SetProperty(ref _el_Zee_Im, value); }
        }

        private double _el_Zets_Re;
        public double el_Zets_Re
        {
            get { return _el_Zets_Re; }
            set { SetProperty(ref _el_Zets_Re, value); }
        }

        private double _el_Zets_Im;
        public double el_Zets_Im
        {
            get { return _el_Zets_Im; }
            set { SetProperty(ref _el_Zets_Im, value); }
        }

        private double _el_Zete_Re;
        public double el_Zete_Re
        {
            get { return _el_Zete_Re; }
            set { SetProperty(ref _el_Zete_Re, value); }
        }

        private double _el_Zete_Im;
        public double el_Zete_Im
        {
            get { return _el_Zete_Im; }
            set { SetProperty(ref _el_Zete_Im, value); }
        }

        private double _el_yc_Re;
        public double el_yc_Re
        {
            get { return _el_yc_Re; }
            set { SetProperty(ref _el_yc_Re, value); }
        }

        private double _el_yc_Im;
        public double el_yc_Im
        {
            get { return _el_yc_Im; }
            set { SetProperty(ref _el_yc_Im, value); }
        }

        private double _el_Zs_Re;
        public double el_Zs_Re
        {
            get { return _el_Zs_Re; }
            set { SetProperty(ref _el_Zs_Re, value); }
        }

        private double _el_Zs_Im;
        public double el_Zs_Im
        {
            get { return _el_Zs_Im; }
            set { SetProperty(ref _el_Zs_Im, value); }
        }

        private double _el_Ze_Re;
        public double el_Ze_Re
        {
            get { return _el_Ze_Re; }
            set { SetProperty(ref _el_Ze_Re, value); }
        }

        private double _el_Ze_Im;
        public double el_Ze_Im
        {
            get { return _el_Ze_Im; }
            set { SetProperty(ref _el_Ze_Im, value); }
        }

        /// <summary>
        /// el_refStart and el_refEnd are the start/end pair that the AssignVictim methods copy or
        /// swap together with the rest of that side's values.
        /// </summary>
        private bool _el_refStart;
        public bool el_refStart
        {
            get { return _el_refStart; }
            set { SetProperty(ref _el_refStart, value); }
        }

        private bool _el_refEnd;
        public bool el_refEnd
        {
            get { return _el_refEnd; }
            set { SetProperty(ref _el_refEnd, value); }
        }

        private double _el_ksi;
        public double el_ksi
        {
            get { return _el_ksi; }
            set { SetProperty(ref _el_ksi, value); }
        }

        private double _el_kui;
        public double el_kui
        {
            get { return _el_kui; }
            set { SetProperty(ref _el_kui, value); }
        }

        private double _el_ksr;
        public double el_ksr
        {
            get { return _el_ksr; }
            set { SetProperty(ref _el_ksr, value); }
        }

        private double _el_kur;
        public double el_kur
        {
            get { return _el_kur; }
            set { SetProperty(ref _el_kur, value); }
        }

        /// <summary>
        /// None of the helper methods below touch these source values (V, I, and J further down);
        /// they change only through their own setters.
        /// </summary>
        private double _el_V_Re_source;
        public double el_V_Re_source
        {
            get { return _el_V_Re_source; }
            set { SetProperty(ref _el_V_Re_source, value); }
        }

        private double _el_V_Im_source;
        public double el_V_Im_source
        {
            get { return _el_V_Im_source; }
            set { SetProperty(ref _el_V_Im_source, value); }
        }

        private double _el_I_Re_source;
        public double el_I_Re_source
        {
            get { return _el_I_Re_source; }
            set { SetProperty(ref _el_I_Re_source, value); }
        }

        private double _el_I_Im_source;
        public double el_I_Im_source
        {
            get { return _el_I_Im_source; }
            set { SetProperty(ref _el_I_Im_source, value); }
        }

        private double _el_Ees_Re;
        public double el_Ees_Re
        {
            get { return _el_Ees_Re; }
            set { SetProperty(ref _el_Ees_Re, value); }
        }

        private double _el_Ees_Im;
        public double el_Ees_Im
        {
            get { return _el_Ees_Im; }
            set { SetProperty(ref _el_Ees_Im, value); }
        }

        private double _el_Eee_Re;
        public double el_Eee_Re
        {
            get { return _el_Eee_Re; }
            set { SetProperty(ref _el_Eee_Re, value); }
        }

        private double _el_Eee_Im;
        public double el_Eee_Im
        {
            get { return _el_Eee_Im; }
            set { SetProperty(ref _el_Eee_Im, value); }
        }

        private double _el_J_Re_source;
        public double el_J_Re_source
        {
            get { return _el_J_Re_source; }
            set { SetProperty(ref _el_J_Re_source, value); }
        }

        private double _el_J_Im_source;
        public double el_J_Im_source
        {
            get { return _el_J_Im_source; }
            set { SetProperty(ref _el_J_Im_source, value); }
        }

        private string _Tag;
        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        /// <summary>
        /// When true, AnyVictimFieldAssigned returns false without checking any value; the Guide
        /// alias exposes the inverse of this flag.
        /// </summary>
        private bool _source_type;
        public bool source_type
        {
            get { return _source_type; }
            set { SetProperty(ref _source_type, value); }
        }

        private bool _Enabled;
        public bool Enabled
        {
            get { return _Enabled; }
            set { SetProperty(ref _Enabled, value); }
        }

        private int _IdCondType;
        public int IdCondType
        {
            get { return _IdCondType; }
            set { SetProperty(ref _IdCondType, value); }
        }

        private int _IdCond;
        public int IdCond
        {
            get { return _IdCond; }
            set { SetProperty(ref _IdCond, value); }
        }

        /// <summary>
        /// Nullable, like IdCad below: null means no value, so code reading IDLayer must handle
        /// that case before using it as an int.
        /// </summary>
        private int? _IDLayer;
        public int? IDLayer
        {
            get { return _IDLayer; }
            set { SetProperty(ref _IDLayer, value); }
        }

        private int _ShieldCondType;
        public int ShieldCondType
        {
            get { return _ShieldCondType; }
            set { SetProperty(ref _ShieldCondType, value); }
        }

        private int _IDMain;
        public int IDMain
        {
            get { return _IDMain; }
            set { SetProperty(ref _IDMain, value); }
        }


        /// <summary>
        /// The Vth values come in start (s) and end (e) pairs with L and T variants, and both pairs
        /// move with their side in the AssignVictim methods.
        /// </summary>
        private double _el_VthLs;
        public double el_VthLs
        {
            get { return _el_VthLs; }
            set { SetProperty(ref _el_VthLs, value); }
        }

        private double _el_VthLe;
        public double el_VthLe
        {
            get { return _el_VthLe; }
            set { SetProperty(ref _el_VthLe, value); }
        }

        private double _el_VthTs;
        public double el_VthTs
        {
            get { return _el_VthTs; }
            set { SetProperty(ref _el_VthTs, value); }
        }

        private double _el_VthTe;
        public double el_VthTe
        {
            get { return _el_VthTe; }
            set { SetProperty(ref _el_VthTe, value); }
        }

        private int? _IdCad;
        public int? IdCad
        {
            get { return _IdCad; }
            set { SetProperty(ref _IdCad, value); }
        }

        /// <summary>
        /// el_Z0s and el_Z0e are the start and end counterparts that the AssignVictim methods copy
        /// straight or swap when mirroring.
        /// </summary>
        private bool _el_Z0s;
        public bool el_Z0s
        {
            get { return _el_Z0s; }
            set { SetProperty(ref _el_Z0s, value); }
        }

        private bool _el_Z0e;
        public bool el_Z0e
        {
            get { return _el_Z0e; }
            set { SetProperty(ref _el_Z0e, value); }
        }

        /// <summary>
        /// Defines if it has to be treated as round the conductor
        /// </summary>
        private bool _Rod;
        public bool Rod
        {
            get { return _Rod; }
            set { SetProperty(ref _Rod, value); }
        }
        /// <summary>
        /// Reference impedance index (from catalogue)
        /// </summary>
        private int _dv_Nref;
        public int dv_Nref
        {
            get { return _dv_Nref; }
            set { SetProperty(ref _dv_Nref, value); }
        }

        private int _idLibray = 0;

        /// <summary>
        /// Unlike most properties here, the setter does its own change check: it assigns the value
        /// and calls OnPropertyChanged for IdLibrary only when the new value differs, so writing
        /// the same value raises nothing.
        /// </summary>
        public int IdLibrary
        {
            get
            {
                return _idLibray;
            }
            set
            {
                if (_idLibray != value)
                {
                    _idLibray = value;
                    OnPropertyChanged(nameof(IdLibrary));
                }
            }
        }

        /// <summary>
        /// Staging slot for dv_Nref: it stays 0 until a caller writes a catalogue index, and
        /// SetNref moves any positive value into dv_Nref and clears this slot back to 0.
        /// </summary>
        private int _dv_Ntemp = 0;
        /// <summary>
        /// Temporary reference impedance index (from catalogue)
        /// </summary>
        public int dv_Ntemp
        {
            get { return _dv_Ntemp; }
            set { SetProperty(ref _dv_Ntemp, value); }
        }

        private bool _vertical = false;
        /// <summary>
        /// The getter recomputes from the coordinates on every read and overwrites _vertical with
        /// the result, so a value assigned through the setter is not what later reads return.
        /// </summary>
        public bool Vertical
        {
            get
            {
                // A rise of 0.01 or less in either direction counts as not vertical; this also
                // keeps the division below away from zero.
                if (Math.Abs(ly_Ze - ly_Zs) <= 0.01)
                {
                    return _vertical = false;
                }
                // Otherwise the ratio of the horizontal offset (Distance3d with both Z arguments
                // set to 0) to the rise must be under 1e-3: an offset of 0.0005 over a rise of 1
                // gives 0.0005, so true, while an offset of 0.002 gives 0.002, so false. Math.Abs
                // makes a descending conductor give the same answer as a rising one.
                return _vertical = Math.Abs(GeoLinq.Geometry.Functions.Distance3d(ly_Xs, ly_Ys, 0, ly_Xe, ly_Ye, 0) / (ly_Ze - ly_Zs)) < 1e-3;
            }
            set { SetProperty(ref _vertical, value); }
        }

        /// <summary>
        /// Straight-line distance between the start and end points, e.g. (0,0,0) to (3,4,0) gives
        /// 5. It neither reads nor updates the stored ly_L, which is what Length and el_Length
        /// return.
        /// </summary>
        public double Lenght()
        {
            return (double)Math.Sqrt(Math.Pow((double)ly_Xe - (double)ly_Xs, 2) + Math.Pow((double)ly_Ye - (double)ly_Ys, 2) + Math.Pow((double)ly_Ze - (double)ly_Zs, 2));
        }

        /// <summary>
        /// Returns a MemberwiseClone typed as object, so callers cast it, as the copy constructor
        /// does with as Conductors.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Moves a staged index into dv_Nref and clears the stage: dv_Ntemp 7 with dv_Nref 3 leaves
        /// dv_Nref 7 and dv_Ntemp 0. A dv_Ntemp of 0 or below changes nothing.
        /// </summary>
        public void SetNref()
        {
            if (dv_Ntemp > 0)
            {
                dv_Nref = dv_Ntemp;
                dv_Ntemp = 0;
            }
        }

        /// <summary>
        /// Reports whether any start-side value (el_Jes, el_Ees, el_Zes or el_Zets, real or
        /// imaginary) is non-zero on a conductor that is not a source. End-side values, the flags
        /// and the Vth values are not consulted.
        /// </summary>
        public bool AnyVictimFieldAssigned()
        {
            // Source conductors (source_type true, Guide false) always report false, whatever
            // their values.
            if (source_type)
                return false;

            // float.Epsilon is the smallest positive float, so practically any non-zero double
            // passes: with every value at 0 except el_Zes_Im = -2, the result is true.
            bool result = Math.Abs(el_Jes_Re) > float.Epsilon;
            result |= Math.Abs(el_Jes_Im) > float.Epsilon;
            result |= Math.Abs(el_Ees_Re) > float.Epsilon;
            result |= Math.Abs(el_Ees_Im) > float.Epsilon;
            result |= Math.Abs(el_Ees_Im) > float.Epsilon;
            result |= Math.Abs(el_Ees_Im) > float.Epsilon;
            result |= Math.Abs(el_Zes_Re) > float.Epsilon;
            result |= Math.Abs(el_Zes_Im) > float.Epsilon;
            result |= Math.Abs(el_Zets_Re) > float.Epsilon;
            result |= Math.Abs(el_Zets_Im) > float.Epsilon;
            return result;
        }

        /// <summary>
        /// Copies the parent's start-side values: the eight Re/Im values, el_refStart, el_Z0s, the
        /// two Vth values and SiteS, thirteen in all. All other fields of this conductor are left
        /// as they were, and a null parent throws NullReferenceException on the first read.
        /// </summary>
        public void AssignVictimFromParentStart(Conductors parent, bool assignToStart = true)
        {
            if (assignToStart)
            {
                el_Jes_Re = parent.el_Jes_Re;
                el_Jes_Im = parent.el_Jes_Im;
                el_Ees_Re = parent.el_Ees_Re;
                el_Ees_Im = parent.el_Ees_Im;
                el_Zes_Re = parent.el_Zes_Re;
                el_Zes_Im = parent.el_Zes_Im;
                el_Zets_Re = parent.el_Zets_Re;
                el_Zets_Im = parent.el_Zets_Im;
                el_refStart = parent.el_refStart;
                el_Z0s = parent.el_Z0s;
                el_VthLs = parent.el_VthLs;
                el_VthTs = parent.el_VthTs;
                SiteS = parent.SiteS;
            }
            else
            {
                // Mirrored copy: the parent's start values land on this conductor's end side, e.g.
                // parent.el_Jes_Re goes into el_Jee_Re and parent.SiteS into SiteE.
                el_Jee_Re = parent.el_Jes_Re;
                el_Jee_Im = parent.el_Jes_Im;
                el_Eee_Re = parent.el_Ees_Re;
                el_Eee_Im = parent.el_Ees_Im;
                el_Zee_Re = parent.el_Zes_Re;
                el_Zee_Im = parent.el_Zes_Im;
                el_Zete_Re = parent.el_Zets_Re;
                el_Zete_Im = parent.el_Zets_Im;
                el_refEnd = parent.el_refStart;
                el_Z0e = parent.el_Z0s;
                el_VthTe = parent.el_VthTs;
                el_VthLe = parent.el_VthLs;
                SiteE = parent.SiteS;
            }
        }

        /// <summary>
        /// Counterpart of AssignVictimFromParentStart for the parent's end side. With assignToEnd
        /// true, the parent's end values go to this conductor's end; otherwise they go to its
        /// start. The same thirteen fields are written, and a null parent throws in the same way.
        /// </summary>
        public void AssignVictimFromParentEnd(Conductors parent, bool assignToEnd = true)
        {
            if (assignToEnd)
            {
                el_Jee_Re = parent.el_Jee_Re;
                el_Jee_Im = parent.el_Jee_Im;
                el_Eee_Re = parent.el_Eee_Re;
                el_Eee_Im = parent.el_Eee_Im;
                el_Zee_Re = parent.el_Zee_Re;
                el_Zee_Im = parent.el_Zee_Im;
                el_Zete_Re = parent.el_Zete_Re;
                el_Zete_Im = parent.el_Zete_Im;
                el_refEnd = parent.el_refEnd;
                el_Z0e = parent.el_Z0e;
                el_VthLe = parent.el_VthLe;
                el_VthTe = parent.el_VthTe;
                SiteE = parent.SiteE;
            }
            else
            {
                // Mirrored branch: parent.el_Jee_Re becomes el_Jes_Re, parent.SiteE becomes SiteS,
                // and likewise for each other end value.
                el_Jes_Re = parent.el_Jee_Re;
                el_Jes_Im = parent.el_Jee_Im;
                el_Ees_Re = parent.el_Eee_Re;
                el_Ees_Im = parent.el_Eee_Im;
                el_Zes_Re = parent.el_Zee_Re;
                el_Zes_Im = parent.el_Zee_Im;
                el_Zets_Re = parent.el_Zete_Re;
                el_Zets_Im = parent.el_Zete_Im;
                el_refStart = parent.el_refEnd;
                el_Z0s = parent.el_Z0e;
                el_VthLs = parent.el_VthLe;
                el_VthTs = parent.el_VthTe;
                SiteS = parent.SiteE;
            }
        }
        // Members the callers use that the table lacked
        /// <summary>Conductor number: the conductor ID that its elements and segments carry in C.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int Conductor_Number { get => ID; set => ID = value; }
        /// <summary>Conductor type (EleLinType), read under this name by the conductor range filters.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int TypeCnd { get => IdCondType; set => IdCondType = value; }
        /// <summary>Conductor length (ly_L), read under this name by the element division.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public double el_Length { get => ly_L; set => ly_L = value; }
        /// <summary>Cable core / overhead line flags (neither set: a control cable).</summary>
        private bool _Core; public bool Core { get => _Core; set => SetProperty(ref _Core, value); }
        /// <summary>
        /// Core and Line are independent flags; nothing here prevents both being true at once.
        /// </summary>
        private bool _Line; public bool Line { get => _Line; set => SetProperty(ref _Line, value); }
        /// <summary>Core, line and control-cable numbers the conductor belongs to.</summary>
        private int _Ccore; public int Ccore { get => _Ccore; set => SetProperty(ref _Ccore, value); }
        /// <summary>
        /// Cline and CControl, like Ccore, are plain numbers with no check against the Core and
        /// Line flags.
        /// </summary>
        private int _Cline; public int Cline { get => _Cline; set => SetProperty(ref _Cline, value); }
        private int _CControl; public int CControl { get => _CControl; set => SetProperty(ref _CControl, value); }
        /// <summary>CAD entity IDs of the conductor, pipe-delimited ("|12|").</summary>
        private string _IDs; public string IDs { get => _IDs; set => SetProperty(ref _IDs, value); }
        /// <summary>Neutral conductor (null: not set).</summary>
        private bool? _IsNeutral; public bool? IsNeutral { get => _IsNeutral; set => SetProperty(ref _IsNeutral, value); }
        /// <summary>CAD entity the conductor is linked to, and the parent CAD entity of its injection points.</summary>
        private int _LinkedIdCad; public int LinkedIdCad { get => _LinkedIdCad; set => SetProperty(ref _LinkedIdCad, value); }
        /// <summary>
        /// ParentIDCad starts at 0, like LinkedIdCad; neither is nullable, unlike IdCad above.
        /// </summary>
        private int _ParentIDCad; public int ParentIDCad { get => _ParentIDCad; set => SetProperty(ref _ParentIDCad, value); }
        /// <summary>Model the conductor belongs to (1: the main model).</summary>
        private int _ModelId; public int ModelId { get => _ModelId; set => SetProperty(ref _ModelId, value); }
        /// <summary>Merge group number (0: none).</summary>
        private int _ON; public int ON { get => _ON; set => SetProperty(ref _ON, value); }
        /// <summary>Shape the conductor is associated with (0: none).</summary>
        private int _ShapeAssociate; public int ShapeAssociate { get => _ShapeAssociate; set => SetProperty(ref _ShapeAssociate, value); }
        /// <summary>Custom drawing style (null: none).</summary>
        private string _StyleS; public string StyleS { get => _StyleS; set => SetProperty(ref _StyleS, value); }
        /// <summary>Cluster cable key joining conductors to a connection's ClusterCable.</summary>
        private string _ConductorKey; public string ConductorKey { get => _ConductorKey; set => SetProperty(ref _ConductorKey, value); }
        /// <summary>ID of the CAD layer the conductor is tied to.</summary>
        private int _CadLayerRef; public int CadLayerRef { get => _CadLayerRef; set => SetProperty(ref _CadLayerRef, value); }
        /// <summary>Conductor index in the result grids.</summary>
        private int _el_jc; public int el_jc { get => _el_jc; set => SetProperty(ref _el_jc, value); }
        /// <summary>Sampling (number of intervals) of the conductor and its element count.</summary>
        private int _fr_Nint; public int fr_Nint { get => _fr_Nint; set => SetProperty(ref _fr_Nint, value); }
        /// <summary>
        /// el_Nint is stored separately from fr_Nint, and nothing in this class derives one from
        /// the other.
        /// </summary>
        private int _el_Nint; public int el_Nint { get => _el_Nint; set => SetProperty(ref _el_Nint, value); }
        /// <summary>Child conductor (made by a split).</summary>
        private bool _lx_Chld; public bool lx_Chld { get => _lx_Chld; set => SetProperty(ref _lx_Chld, value); }
        /// <summary>Publishes the conductor to the project database (in memory, saved later).</summary>
        // The context a conductor is published to is in no file (the entity holds none, and no caller passes one).
        public void PoReg() => throw new NotSupportedException("Conductors.PoReg: the context it publishes to is in no file");

        /// <summary>Vertical under the name BVN.SoilEditorsGraphs's renumbering sorts by; not stored.</summary>
        public bool IsVertical => Vertical;

        /// <summary>The conductor's length (ly_L) under the name BVN.SoilEditorsGraphs's renumbering sorts by; not stored.</summary>
        public double Length => ly_L;

        // The guide project's conductor grid columns (A/VNN.GuideExport names them with nameof)
        /// <summary>Earth-return impedance (el_Ze), under the grid's names without the element prefix.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public double Ze_Re { get => el_Ze_Re; set => el_Ze_Re = value; }
        /// <summary>
        /// Ze_Im maps onto el_Ze_Im in the same way, so a grid edit writes straight into the stored
        /// field through its SetProperty setter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public double Ze_Im { get => el_Ze_Im; set => el_Ze_Im = value; }
        /// <summary>Guide conductor: the role that is not Source (source_type false), as the grid's edit rules read it.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public bool Guide { get => !source_type; set => source_type = !value; }
        /// <summary>Resistance, strand radius and thickness shown in the guide grid.</summary>
        public double R0 { get; set; }
        /// <summary>
        /// StrandR, Thickness and every member below are plain auto-properties: they do not call
        /// SetProperty, so changing them raises no change notification from this class.
        /// </summary>
        public double StrandR { get; set; }
        public double Thickness { get; set; }
        /// <summary>Reactance, resistance and impedance (d, s sets), the smoke excitation and the mutual/zero-sequence impedances.</summary>
        public double d_Xd { get; set; }
        public double d_Rd { get; set; }
        public double d_Zd { get; set; }
        public double Rex_Smk { get; set; }
        public double Xex_Smk { get; set; }
        /// <summary>
        /// The s set (d_Xs, d_Rs, d_Zs) is stored apart from the d set above, and d_Zd and d_Zs are
        /// not computed from their X and R values here.
        /// </summary>
        public double d_Xs { get; set; }
        public double d_Rs { get; set; }
        public double d_Zs { get; set; }
        public double Zm_Re0 { get; set; }
        public double Zm_Im0 { get; set; }
        /// <summary>
        /// None of the methods above read the Z0k, Z0j or Zm impedance pairs; they hold whatever
        /// the caller writes.
        /// </summary>
        public double Z0k_Re { get; set; }
        public double Z0k_Im { get; set; }
        public double Z0j_Re { get; set; }
        public double Z0j_Im { get; set; }
        /// <summary>Start/end series impedance and start/end shunt admittance.</summary>
        public double ks_ZsReal { get; set; }
        public double ks_ZsImag { get; set; }
        public double ke_ZsReal { get; set; }
        public double ke_ZsImag { get; set; }
        /// <summary>
        /// is_Ys and ie_Ys form a start/end admittance pair, but unlike the el_ start/end values,
        /// the AssignVictim methods do not copy them.
        /// </summary>
        public double is_Ys_Re { get; set; }
        public double is_Ys_Im { get; set; }
        public double ie_Ys_Re { get; set; }
        public double ie_Ys_Im { get; set; }
        /// <summary>Number of cuts and of groups.</summary>
        public int CutsCount { get; set; }
        /// <summary>
        /// n_groups and CutsCount start at 0 and take any int, and neither count is checked against
        /// other fields.
        /// </summary>
        public int n_groups { get; set; }
        /// <summary>Affection factors, load, external reactance/resistance/impedance and the expert spacing.</summary>
        public double Affection { get; set; }
        public double Affection2 { get; set; }
        public double load { get; set; }
        public double Xext { get; set; }
        public double Rext { get; set; }
        public double m_expertSpacing { get; set; }
        /// <summary>
        /// Zext_Re and Zext_Im are stored independently of Xext and Rext, and no member keeps them
        /// consistent.
        /// </summary>
        public double Zext_Re { get; set; }
        public double Zext_Im { get; set; }
    }
}
