/*
 * Entity classes for log entries, net components and their ports, per-project settings and buses,
 * all built the same way. Each class derives from NotifyPropertyChangedBase, keeps one private
 * backing field per stored value, and sends every stored write through the base class's
 * SetProperty, passing the field by reference. The parent components NetsSource, NetsTransImp and
 * NetsCable each create an empty HashSet of their port records when constructed. Each port record
 * points back to its parent with a nullable parent ID and a virtual navigation property. Several
 * constructors seed values with positive infinity or other non-zero defaults, and a few members
 * re-expose a stored value under a second name, so writing a settable alias writes the stored
 * value.
 */
using System;

namespace XGSLabData.db
{
    /// <summary>
    /// A log entry with no constructor defaults: Id and Type start at 0, CreatedAt at
    /// default(DateTime), which is DateTime.MinValue, and Message at null until a caller sets them.
    /// </summary>
    public class Log : NotifyPropertyChangedBase
    {
        int _Id;
        int _Type;
        DateTime _CreatedAt;
        string _Message;

        public Log()
        {

        }

        public int Id
        {
            get { return _Id; }
            set { SetProperty(ref _Id, value); }
        }

        public int Type
        {
            get { return _Type; }
            set { SetProperty(ref _Type, value); }
        }

        public DateTime CreatedAt
        {
            get { return _CreatedAt; }
            set { SetProperty(ref _CreatedAt, value); }
        }

        public string Message
        {
            get { return _Message; }
            set { SetProperty(ref _Message, value); }
        }

    }

    /// <summary>
    /// Port record of a hybrid element. IDHybrid is nullable, so a port may carry no parent ID,
    /// while IDItem is a plain int that reads 0 when never set. The NetsHybrid navigation is held
    /// apart from IDHybrid, and nothing in this class keeps the two in step.
    /// </summary>
    public class NetsHybridPorts : NotifyPropertyChangedBase
    {
        int _ID;
        int? _IDHybrid;
        int _Link;
        int _Type;
        int _Port;
        string _Part;
        string _Code;
        string _PhaseIn;
        string _PhaseOut;
        double _z;
        double _x;
        double _Zt_Re;
        double _Lt;
        double _Ct;
        string _Tag;
        int _IDItem;

        /// <summary>
        /// Zt_Re and Lt start at positive infinity and Ct at 0. They are assigned through the
        /// properties, so SetProperty already runs during construction, and any creator that never
        /// sets these three keeps the infinite defaults.
        /// </summary>
        public NetsHybridPorts()
        {
            Zt_Re = double.PositiveInfinity;
            Lt = double.PositiveInfinity;
            Ct = 0.0;
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int? IDHybrid
        {
            get { return _IDHybrid; }
            set { SetProperty(ref _IDHybrid, value); }
        }

        public int Link
        {
            get { return _Link; }
            set { SetProperty(ref _Link, value); }
        }

        public int Type
        {
            get { return _Type; }
            set { SetProperty(ref _Type, value); }
        }

        public int Port
        {
            get { return _Port; }
            set { SetProperty(ref _Port, value); }
        }

        public string Part
        {
            get { return _Part; }
            set { SetProperty(ref _Part, value); }
        }

        public string Code
        {
            get { return _Code; }
            set { SetProperty(ref _Code, value); }
        }

        public string PhaseIn
        {
            get { return _PhaseIn; }
            set { SetProperty(ref _PhaseIn, value); }
        }

        public string PhaseOut
        {
            get { return _PhaseOut; }
            set { SetProperty(ref _PhaseOut, value); }
        }

        public double z
        {
            get { return _z; }
            set { SetProperty(ref _z, value); }
        }

        public double x
        {
            get { return _x; }
            set { SetProperty(ref _x, value); }
        }

        public double Zt_Re
        {
            get { return _Zt_Re; }
            set { SetProperty(ref _Zt_Re, value); }
        }

        public double Lt
        {
            get { return _Lt; }
            set { SetProperty(ref _Lt, value); }
        }

        public double Ct
        {
            get { return _Ct; }
            set { SetProperty(ref _Ct, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        public int IDItem
        {
            get { return _IDItem; }
            set { SetProperty(ref _IDItem, value); }
        }

        // navigation
        public virtual NetsHybrid NetsHybrid { get; set; }
    }

    /// <summary>
    /// Port record of a line, with the same phase, position and Zt_Re/Lt/Ct values and defaults as
    /// the hybrid port, but without Part, Link or Type. IDItem is nullable here, so reading it may
    /// give null where the hybrid port's IDItem gives 0.
    /// </summary>
    public class NetsLinePorts : NotifyPropertyChangedBase
    {
        int _ID;
        int? _IDLine;
        int _Port;
        string _PhaseIn;
        string _PhaseOut;
        string _Code;
        double _x;
        double _z;
        double _Zt_Re;
        double _Lt;
        double _Ct;
        string _Tag;
        int? _IDItem;

        /// <summary>
        /// As in the hybrid port, infinite Zt_Re and Lt and a zero Ct are written through the
        /// setters. A caller combining them gets infinity, or NaN where an infinity meets a zero
        /// (infinity times 0 is NaN in IEEE arithmetic).
        /// </summary>
        public NetsLinePorts()
        {
            Zt_Re = double.PositiveInfinity;
            Lt = double.PositiveInfinity;
            Ct = 0.0;
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int? IDLine
        {
            get { return _IDLine; }
            set { SetProperty(ref _IDLine, value); }
        }

        public int Port
        {
            get { return _Port; }
            set { SetProperty(ref _Port, value); }
        }

        public string PhaseIn
        {
            get { return _PhaseIn; }
            set { SetProperty(ref _PhaseIn, value); }
        }

        public string PhaseOut
        {
            get { return _PhaseOut; }
            set { SetProperty(ref _PhaseOut, value); }
        }

        public string Code
        {
            get { return _Code; }
            set { SetProperty(ref _Code, value); }
        }

        public double x
        {
            get { return _x; }
            set { SetProperty(ref _x, value); }
        }

        public double z
        {
            get { return _z; }
            set { SetProperty(ref _z, value); }
        }

        public double Zt_Re
        {
            get { return _Zt_Re; }
            set { SetProperty(ref _Zt_Re, value); }
        }

        public double Lt
        {
            get { return _Lt; }
            set { SetProperty(ref _Lt, value); }
        }

        public double Ct
        {
            get { return _Ct; }
            set { SetProperty(ref _Ct, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        public int? IDItem
        {
            get { return _IDItem; }
            set { SetProperty(ref _IDItem, value); }
        }

        // navigation
        public virtual NetsLine NetsLine { get; set; }
    }

    /// <summary>
    /// Source component of a cell that owns its NetsSourcePorts. The two constructors differ only
    /// in Ce, which is 0 from the parameterless one and positive infinity from the bool one.
    /// </summary>
    public class NetsSource : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDCell;
        double _Ze_Re;
        double _Le;
        double _Ce;
        string _RLC;

        /// <summary>
        /// Chains to the parameterless constructor first, so the port set already exists when Ce is
        /// then raised to positive infinity.
        /// </summary>
        public NetsSource(bool bInit)
            : this()
        {
            Ce = double.PositiveInfinity;
        }

        public NetsSource()
        {
            // Created here so a new source can take ports at once without the caller building a
            // collection; assigning the property later can still replace the set.
            this.NetsSourcePorts = new System.Collections.Generic.HashSet<NetsSourcePorts>();
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int IDCell
        {
            get { return _IDCell; }
            set { SetProperty(ref _IDCell, value); }
        }

        public double Ze_Re
        {
            get { return _Ze_Re; }
            set { SetProperty(ref _Ze_Re, value); }
        }

        public double Le
        {
            get { return _Le; }
            set { SetProperty(ref _Le, value); }
        }

        public double Ce
        {
            get { return _Ce; }
            set { SetProperty(ref _Ce, value); }
        }

        public string RLC
        {
            get { return _RLC; }
            set { SetProperty(ref _RLC, value); }
        }

        // navigation
        public virtual NetsCell NetsCell { get; set; }
        /// <summary>
        /// Declared as ICollection but filled with a HashSet, so adding the same port twice keeps
        /// one entry under the element type's equality, and iteration order is not guaranteed to
        /// follow insertion.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<NetsSourcePorts> NetsSourcePorts { get; set; }
    }

    /// <summary>
    /// Port of a source, holding one Phase and the E_Re/E_Im pair instead of separate in and out
    /// phases. IDSource is nullable, so a port may carry no parent ID.
    /// </summary>
    public class NetsSourcePorts : NotifyPropertyChangedBase
    {
        int _ID;
        int? _IDSource;
        int _Port;
        string _Phase;
        double _E_Re;
        double _E_Im;
        double _Z_Re;
        double _L;
        double _C;
        string _Tag;

        /// <summary>
        /// Only C starts at positive infinity; E_Re, E_Im, Z_Re and L stay at 0. This is so even
        /// when the parent source came from the parameterless constructor, whose Ce stays 0.
        /// </summary>
        public NetsSourcePorts()
        {
            C = double.PositiveInfinity;
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int? IDSource
        {
            get { return _IDSource; }
            set { SetProperty(ref _IDSource, value); }
        }

        public int Port
        {
            get { return _Port; }
            set { SetProperty(ref _Port, value); }
        }

        public string Phase
        {
            get { return _Phase; }
            set { SetProperty(ref _Phase, value); }
        }

        public double E_Re
        {
            get { return _E_Re; }
            set { SetProperty(ref _E_Re, value); }
        }

        public double E_Im
        {
            get { return _E_Im; }
            set { SetProperty(ref _E_Im, value); }
        }

        public double Z_Re
        {
            get { return _Z_Re; }
            set { SetProperty(ref _Z_Re, value); }
        }

        public double L
        {
            get { return _L; }
            set { SetProperty(ref _L, value); }
        }

        public double C
        {
            get { return _C; }
            set { SetProperty(ref _C, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        // navigation
        public virtual NetsSource NetsSource { get; set; }
    }

    /// <summary>
    /// Port of a NetsLongImp with separate PhaseIn and PhaseOut strings and an extra Vth value that
    /// starts at 0.
    /// </summary>
    public class NetsLongImpPorts : NotifyPropertyChangedBase
    {
        int _ID;
        int? _IDLongImp;
        int _Port;
        string _PhaseIn;
        string _PhaseOut;
        double _Z_Re;
        double _L;
        double _C;
        string _Tag;
        double _Vth;

        /// <summary>
        /// C alone gets positive infinity here; Z_Re, L and Vth start at 0 and both phase strings
        /// at null.
        /// </summary>
        public NetsLongImpPorts()
        {
            C = double.PositiveInfinity;
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int? IDLongImp
        {
            get { return _IDLongImp; }
            set { SetProperty(ref _IDLongImp, value); }
        }

        public int Port
        {
            get { return _Port; }
            set { SetProperty(ref _Port, value); }
        }

        public string PhaseIn
        {
            get { return _PhaseIn; }
            set { SetProperty(ref _PhaseIn, value); }
        }

        public string PhaseOut
        {
            get { return _PhaseOut; }
            set { SetProperty(ref _PhaseOut, value); }
        }

        public double Z_Re
        {
            get { return _Z_Re; }
            set { SetProperty(ref _Z_Re, value); }
        }

        public double L
        {
            get { return _L; }
            set { SetProperty(ref _L, value); }
        }

        public double C
        {
            get { return _C; }
            set { SetProperty(ref _C, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        public double Vth
        {
            get { return _Vth; }
            set { SetProperty(ref _Vth, value); }
        }

        // navigation
        public virtual NetsLongImp NetsLongImp { get; set; }
    }

    /// <summary>
    /// Cell component shaped like NetsSource plus an integer Symbol, owning a set of
    /// NetsTransImpPorts. Ce is 0 or positive infinity depending on which constructor ran.
    /// </summary>
    public class NetsTransImp : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDCell;
        int _Symbol;
        double _Ze_Re;
        double _Le;
        double _Ce;
        string _RLC;

        /// <summary>
        /// this() runs first and creates the empty port set; only then is Ce raised to positive
        /// infinity. The bool form therefore yields both the collection and the infinite default.
        /// </summary>
        public NetsTransImp(bool bInit)
            : this()
        {
            Ce = double.PositiveInfinity;
        }

        public NetsTransImp()
        {
            this.NetsTransImpPorts = new System.Collections.Generic.HashSet<NetsTransImpPorts>();
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int IDCell
        {
            get { return _IDCell; }
            set { SetProperty(ref _IDCell, value); }
        }

        public int Symbol
        {
            get { return _Symbol; }
            set { SetProperty(ref _Symbol, value); }
        }

        public double Ze_Re
        {
            get { return _Ze_Re; }
            set { SetProperty(ref _Ze_Re, value); }
        }

        public double Le
        {
            get { return _Le; }
            set { SetProperty(ref _Le, value); }
        }

        public double Ce
        {
            get { return _Ce; }
            set { SetProperty(ref _Ce, value); }
        }

        public string RLC
        {
            get { return _RLC; }
            set { SetProperty(ref _RLC, value); }
        }

        // navigation
        public virtual NetsCell NetsCell { get; set; }
        /// <summary>
        /// HashSet-backed like the source's ports. The parameterless constructor fills it, so it is
        /// non-null on any new instance until a caller assigns the property.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<NetsTransImpPorts> NetsTransImpPorts { get; set; }
    }

    /// <summary>
    /// Port of a NetsTransImp: it has a single Phase like a source port, and a Vth value like
    /// NetsLongImpPorts.
    /// </summary>
    public class NetsTransImpPorts : NotifyPropertyChangedBase
    {
        int _ID;
        int? _IDTransImp;
        int _Port;
        string _Phase;
        double _Z_Re;
        double _L;
        double _C;
        string _Tag;
        double _Vth;

        /// <summary>
        /// Only C defaults to positive infinity; Z_Re, L and Vth start at 0.
        /// </summary>
        public NetsTransImpPorts()
        {
            C = double.PositiveInfinity;
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int? IDTransImp
        {
            get { return _IDTransImp; }
            set { SetProperty(ref _IDTransImp, value); }
        }

        public int Port
        {
            get { return _Port; }
            set { SetProperty(ref _Port, value); }
        }

        public string Phase
        {
            get { return _Phase; }
            set { SetProperty(ref _Phase, value); }
        }

        public double Z_Re
        {
            get { return _Z_Re; }
            set { SetProperty(ref _Z_Re, value); }
        }

        public double L
        {
            get { return _L; }
            set { SetProperty(ref _L, value); }
        }

        public double C
        {
            get { return _C; }
            set { SetProperty(ref _C, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        public double Vth
        {
            get { return _Vth; }
            set { SetProperty(ref _Vth, value); }
        }

        // navigation
        public virtual NetsTransImp NetsTransImp { get; set; }
    }

    /// <summary>
    /// Settings record per project, keyed by IDProject. Apart from the two values seeded in the
    /// constructor, every number starts at 0, including tc and therefore Time_s.
    /// </summary>
    public class TDParameter : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        double _fd_resize;
        double _td_resize;
        double _Filter;
        double _n;
        double _k;
        double _t1;
        double _t2;
        double _tc;
        int _Model;
        double _fmax;

        /// <summary>
        /// fmax and n both start at 10.0, written through their setters. Model, k, t1, t2, tc,
        /// Filter, fd_resize and td_resize start at 0.
        /// </summary>
        public TDParameter()
        {
            this.fmax = 10.0;
            this.n = 10.0;
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int IDProject
        {
            get { return _IDProject; }
            set { SetProperty(ref _IDProject, value); }
        }

        public double fd_resize
        {
            get { return _fd_resize; }
            set { SetProperty(ref _fd_resize, value); }
        }

        public double td_resize
        {
            get { return _td_resize; }
            set { SetProperty(ref _td_resize, value); }
        }

        public double Filter
        {
            get { return _Filter; }
            set { SetProperty(ref _Filter, value); }
        }

        public double n
        {
            get { return _n; }
            set { SetProperty(ref _n, value); }
        }

        public double k
        {
            get { return _k; }
            set { SetProperty(ref _k, value); }
        }

        public double t1
        {
            get { return _t1; }
            set { SetProperty(ref _t1, value); }
        }

        public double t2
        {
            get { return _t2; }
            set { SetProperty(ref _t2, value); }
        }

        public double tc
        {
            get { return _tc; }
            set { SetProperty(ref _tc, value); }
        }

        public int Model
        {
            get { return _Model; }
            set { SetProperty(ref _Model, value); }
        }

        public double fmax
        {
            get { return _fmax; }
            set { SetProperty(ref _fmax, value); }
        }
        /// <summary>The calculation time tc under the name the project panel reads it by (the solution's span, as BVN.ColourRange reads tc for the same range).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public double Time_s { get => tc; set => tc = value; }
    }

    /// <summary>
    /// Per-project settings covering the od_ and ly_ values, four display scales with Snap, and a
    /// box given by two corners (ly_vv_x1, y1, z1 and ly_vv_x2, y2, z2). The Delta properties and
    /// IsVolVizSet are computed from those corners and have no storage of their own.
    /// </summary>
    public class ProjectVariable : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _IdCondType;
        int _IdCond;
        double _od_Gap;
        double _od_Scale;
        bool _od_GapFlag;
        double _od_Fq;
        int _od_Zone;
        bool _od_InsulatedConnection;
        double _ly_rho_lf_ref;
        double _ly_epsr_hf_ref;
        bool _ly_vv_BackGround;
        double _ly_vv_x1;
        double _ly_vv_y1;
        double _ly_vv_z1;
        double _ly_vv_x2;
        double _ly_vv_y2;
        double _ly_vv_z2;
        float _SymbolScale;
        float _ArrowScale;
        float _SphereScale;
        float _TextScale;
        float _Snap;

        /// <summary>
        /// Not backed by SetProperty, unlike the scalar values, and starts as null. It stays null
        /// until a caller stores a matrix and returns to null after ResetCondsDiag.
        /// </summary>
        public double[,] CondsDiag { get; set; } = null;

        public ProjectVariable()
        {
        }

        /// <summary>
        /// The span along X between the two corners, rounded to two decimals on read only. With x1
        /// = 1.0 and x2 = 3.456 the getter returns Math.Round(2.456, 2) = 2.46, while x2 still
        /// holds 3.456; Math.Round's default midpoint rule rounds to even.
        /// </summary>
        public double DeltaX
        {
            get { return Math.Round((ly_vv_x2 - ly_vv_x1), 2); }
            // Moves x2 only and keeps x1 as the anchor: with x1 = 1.0, setting 2.5 writes x2 = 3.5
            // through its setter. Set x1 first, because a later change to x1 does not drag x2
            // along, so the span changes.
            set { ly_vv_x2 = ly_vv_x1 + value; }
        }

        /// <summary>
        /// Same as DeltaX on the Y corners: rounded y2 minus y1 on read, and a write moves y2 away
        /// from y1.
        /// </summary>
        public double DeltaY
        {
            get { return Math.Round((ly_vv_y2 - ly_vv_y1), 2); }
            set { ly_vv_y2 = ly_vv_y1 + value; }
        }

        /// <summary>
        /// Reversed against X and Y: the span is z1 minus z2, and a write moves z1 with z2 as the
        /// anchor. With z2 = 1.0 and z1 = 4.0 it reads 3; setting 2 makes z1 = 3.0.
        /// </summary>
        public double DeltaZ
        {
            get { return Math.Round((ly_vv_z1 - ly_vv_z2), 2); }
            set { ly_vv_z1 = ly_vv_z2 + value; }
        }

        public bool IsVolVizSet
        {
            get
            {
                // True when any of the six corner values differs from 0, so a box with every
                // corner at 0 counts as not set. The test is exact: -0.0 equals 0 and reads as
                // unset, while NaN is unequal to 0 and reads as set. With all corners 0 except x2
                // = 5 the result is true.
                return ly_vv_x1 != 0 || ly_vv_y1 != 0 || ly_vv_z2 != 0 || ly_vv_x2 != 0 || ly_vv_y2 != 0 || ly_vv_z1 != 0;
            }
        }

        /// <summary>
        /// Drops the stored matrix so CondsDiag reads null; no other value on the object changes.
        /// </summary>
        public void ResetCondsDiag()
        {
            CondsDiag = null;
        }

        // scalar props

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int IDProject
        {
            get { return _IDProject; }
            set { SetProperty(ref _IDProject, value); }
        }

        public int IdCondType
        {
            get { return _IdCondType; }
            set { SetProperty(ref _IdCondType, value); }
        }

        public int IdCond
        {
            get { return _IdCond; }
            set { SetProperty(ref _IdCond, value); }
        }

        public double od_Gap
        {
            get { return _od_Gap; }
            set { SetProperty(ref _od_Gap, value); }
        }

        public double od_Scale
        {
            get { return _od_Scale; }
            set { SetProperty(ref _od_Scale, value); }
        }

        public bool od_GapFlag
        {
            get { return _od_GapFlag; }
            set { SetProperty(ref _od_GapFlag, value); }
        }

        public double od_Fq
        {
            get { return _od_Fq; }
            set { SetProperty(ref _od_Fq, value); }
        }

        public int od_Zone
        {
            get { return _od_Zone; }
            set { SetProperty(ref _od_Zone, value); }
        }

        public bool od_InsulatedConnection
        {
            get { return _od_InsulatedConnection; }
            set { SetProperty(ref _od_InsulatedConnection, value); }
        }

        public double ly_rho_lf_ref
        {
            get { return _ly_rho_lf_ref; }
            set { SetProperty(ref _ly_rho_lf_ref, value); }
        }

        public double ly_epsr_hf_ref
        {
            get { return _ly_epsr_hf_ref; }
            set { SetProperty(ref _ly_epsr_hf_ref, value); }
        }

        public bool ly_vv_BackGround
        {
            get { return _ly_vv_BackGround; }
            set { SetProperty(ref _ly_vv_BackGround, value); }
        }

        public double ly_vv_x1
        {
            get { return _ly_vv_x1; }
            set { SetProperty(ref _ly_vv_x1, value); }
        }

        public double ly_vv_y1
        {
            get { return _ly_vv_y1; }
            set { SetProperty(ref _ly_vv_y1, value); }
        }

        public double ly_vv_z1
        {
            get { return _ly_vv_z1; }
            set { SetProperty(ref _ly_vv_z1, value); }
        }

        public double ly_vv_x2
        {
            get { return _ly_vv_x2; }
            set { SetProperty(ref _ly_vv_x2, value); }
        }

        public double ly_vv_y2
        {
            get { return _ly_vv_y2; }
            set { SetProperty(ref _ly_vv_y2, value); }
        }

        public double ly_vv_z2
        {
            get { return _ly_vv_z2; }
            set { SetProperty(ref _ly_vv_z2, value); }
        }

        public float SymbolScale
        {
            get { return _SymbolScale; }
            set { SetProperty(ref _SymbolScale, value); }
        }

        public float ArrowScale
        {
            get { return _ArrowScale; }
            set { SetProperty(ref _ArrowScale, value); }
        }

        public float SphereScale
        {
            get { return _SphereScale; }
            set { SetProperty(ref _SphereScale, value); }
        }

        public float TextScale
        {
            get { return _TextScale; }
            set { SetProperty(ref _TextScale, value); }
        }

        public float Snap
        {
            get { return _Snap; }
            set { SetProperty(ref _Snap, value); }
        }

        /// <summary>The support library entry chosen (IdCond, for condition types 5 and 6 a LibSC ID), under the name BVN.ViewLimits reads.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int IdPILibType { get => IdCond; set => IdCond = value; }
    }

    /// <summary>
    /// Bus of a project with start (Xs, Ys), end (Xe, Ye) and further Xt, Yt values. Enabled and
    /// NetsFind start false, and Description is stored as an int rather than text.
    /// </summary>
    public class NetsBus : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _Description;
        double _Xs;
        double _Ys;
        double _Xe;
        double _Ye;
        double _L;
        string _Tag;
        int _Idx;
        string _Name;
        double _Xt;
        double _Yt;
        bool _Enabled;

        public NetsBus()
        {
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int IDProject
        {
            get { return _IDProject; }
            set { SetProperty(ref _IDProject, value); }
        }

        public int Description
        {
            get { return _Description; }
            set { SetProperty(ref _Description, value); }
        }

        public double Xs
        {
            get { return _Xs; }
            set { SetProperty(ref _Xs, value); }
        }

        public double Ys
        {
            get { return _Ys; }
            set { SetProperty(ref _Ys, value); }
        }

        public double Xe
        {
            get { return _Xe; }
            set { SetProperty(ref _Xe, value); }
        }

        public double Ye
        {
            get { return _Ye; }
            set { SetProperty(ref _Ye, value); }
        }

        public double L
        {
            get { return _L; }
            set { SetProperty(ref _L, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        public int Idx
        {
            get { return _Idx; }
            set { SetProperty(ref _Idx, value); }
        }

        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref _Name, value); }
        }

        public double Xt
        {
            get { return _Xt; }
            set { SetProperty(ref _Xt, value); }
        }

        public double Yt
        {
            get { return _Yt; }
            set { SetProperty(ref _Yt, value); }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { SetProperty(ref _Enabled, value); }
        }

        /// <summary>
        /// The bus ends under the names BVN.ViewLimits's view limits read them (X1/Y1 the start, X2/Y2 the
        /// end); not stored.
        /// </summary>
        public double X1 => Xs;
        public double Y1 => Ys;
        public double X2 => Xe;
        public double Y2 => Ye;
        // Members the callers use that the table lacked
        /// <summary>Drawing extents of the bus (x: Dn, Yn; y: Vn, Fn).</summary>
        private double _Dn; public double Dn { get => _Dn; set => SetProperty(ref _Dn, value); }
        private double _Yn; public double Yn { get => _Yn; set => SetProperty(ref _Yn, value); }
        private double _Vn; public double Vn { get => _Vn; set => SetProperty(ref _Vn, value); }
        private double _Fn; public double Fn { get => _Fn; set => SetProperty(ref _Fn, value); }
        /// <summary>Bus checked (found) in the nets model.</summary>
        private bool _NetsFind; public bool NetsFind { get => _NetsFind; set => SetProperty(ref _NetsFind, value); }
        /// <summary>Bus order (Idx).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int index { get => Idx; set => Idx = value; }
    }


    /// <summary>
    /// Cable component of a cell owning its NetsCablePorts. No value gets a constructor default, so
    /// L, Rho, Eps, Temp, Span and the Pipe_ values all start at 0.
    /// </summary>
    public class NetsCable : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDCell;
        double _L;
        double _Rho;
        double _Eps;
        double _Temp;
        int _Span;
        double _Pipe_d;
        double _Pipe_x;
        double _Pipe_z;

        public NetsCable()
        {
            // Filled here so a new cable can take ports at once, as NetsSource and NetsTransImp do
            // for theirs.
            this.NetsCablePorts = new System.Collections.Generic.HashSet<NetsCablePorts>();
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        public int IDCell
        {
            get { return _IDCell; }
            set { SetProperty(ref _IDCell, value); }
        }

        public double L
        {
            get { return _L; }
            set { SetProperty(ref _L, value); }
        }

        public double Rho
        {
            get { return _Rho; }
            set { SetProperty(ref _Rho, value); }
        }

        public double Eps
        {
            get { return _Eps; }
            set { SetProperty(ref _Eps, value); }
        }

        public double Temp
        {
            get { return _Temp; }
            set { SetProperty(ref _Temp, value); }
        }

        public int Span
        {
            get { return _Span; }
            set { SetProperty(ref _Span, value); }
        }

        public double Pipe_d
        {
            get { return _Pipe_d; }
            set { SetProperty(ref _Pipe_d, value); }
        }

        public double Pipe_x
        {
            get { return _Pipe_x; }
            set { SetProperty(ref _Pipe_x, value); }
        }

        public double Pipe_z
        {
            get { return _Pipe_z; }
            set { SetProperty(ref _Pipe_z, value); }
        }

        // navigation
        public virtual NetsCell NetsCell { get; set; }
        /// <summary>
        /// HashSet-backed like the other port collections, so a repeated port is held once under
        /// the element type's equality.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<NetsCablePorts> NetsCablePorts { get; set; }
    }

    /// <summary>
    /// Port of a cable with Part, Code, phases and x, z like a hybrid port, but without Zt_Re, Lt
    /// or Ct, and with an int Cable value beside the nullable IDCable.
    /// </summary>
    public class NetsCablePorts : NotifyPropertyChangedBase
    {
        int _ID;
        int? _IDCable;
        int _Cable;
        int _Port;
        string _Part;
        string _Code;
        string _PhaseIn;
        string _PhaseOut;
        double _z;
        double _x;
        string _Tag;
        int _IDItem;

        /// <summary>
        /// No defaults: every number reads 0 and every string null after construction.
        /// </summary>
        public NetsCablePorts()
        {
        }

        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        /// <summary>
        /// Nullable and held apart from both Cable and the NetsCable navigation; nothing in this
        /// class keeps these three in step.
        /// </summary>
        public int? IDCable
        {
            get { return _IDCable; }
            set { SetProperty(ref _IDCable, value); }
        }

        public int Cable
        {
            get { return _Cable; }
            set { SetProperty(ref _Cable, value); }
        }

        public int Port
        {
            get { return _Port; }
            set { SetProperty(ref _Port, value); }
        }

        public string Part
        {
            get { return _Part; }
            set { SetProperty(ref _Part, value); }
        }

        public string Code
        {
            get { return _Code; }
            set { SetProperty(ref _Code, value); }
        }

        public string PhaseIn
        {
            get { return _PhaseIn; }
            set { SetProperty(ref _PhaseIn, value); }
        }

        public string PhaseOut
        {
            get { return _PhaseOut; }
            set { SetProperty(ref _PhaseOut, value); }
        }

        public double z
        {
            get { return _z; }
            set { SetProperty(ref _z, value); }
        }

        public double x
        {
            get { return _x; }
            set { SetProperty(ref _x, value); }
        }

        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref _Tag, value); }
        }

        public int IDItem
        {
            get { return _IDItem; }
            set { SetProperty(ref _IDItem, value); }
        }

        // navigation
        public virtual NetsCable NetsCable { get; set; }
    }
}
