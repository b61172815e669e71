/*
 * Holds one cell's record: integer keys, coordinate pairs, bus numbers, rotation, text fields, a
 * port-or-cable count and an enabled flag. Every scalar setter calls SetProperty, so
 * PropertyChanged fires only when the stored value actually changes. The constructor gives each of
 * the ten child collections an empty HashSet, so cable, line, source, transformer and other child
 * records can be added to a fresh cell straight away. After the collections come further drawing
 * coordinates and the NetsFind flag, both stored with the same setter pattern, and an index alias
 * that reads and writes Idx and keeps no value of its own.
 */
namespace XGSLabData.db
{
    using System.Collections.Generic;

    /// <summary>
    /// Every setter below relies on the base class: SetProperty compares the old and new values
    /// with EqualityComparer&lt;T&gt;.Default, and only on a difference stores the value and raises
    /// PropertyChanged under the property's own name.
    /// </summary>
    public class NetsCell : NotifyPropertyChangedBase
    {
        /// <summary>
        /// These backing fields must be changed only through their properties. Writing a field
        /// directly would change the value with no PropertyChanged event, and bound views or
        /// listeners would keep showing the old value.
        /// </summary>
        private int _ID;
        private int _IDProject;
        private double _Xc;
        private double _Yc;
        private int _IDClass;
        private int _IDType;
        private int _IDBusIn;
        private double _Xs;
        private double _Ys;
        private int _IDBusOut;
        private double _Xe;
        private double _Ye;
        private double _Rotation;
        private string _Tag;
        private int _Idx;
        private string _Name;
        private int _PortsOrCables;
        private double _Xt;
        private double _Yt;
        private double _Xe2;
        private double _Ye2;
        private int _IDBusOut2;
        private bool _Enabled;

        /// <summary>
        /// Each child collection starts as an empty HashSet rather than null. A HashSet decides
        /// membership by the items' Equals, and the element classes shown here do not override it,
        /// so two distinct objects with the same ID can both be added.
        /// </summary>
        public NetsCell()
        {
            this.NetsCable = new HashSet<NetsCable>();
            this.NetsHybrid = new HashSet<NetsHybrid>();
            this.NetsICS = new HashSet<NetsICS>();
            this.NetsIVS = new HashSet<NetsIVS>();
            this.NetsLine = new HashSet<NetsLine>();
            this.NetsLongImp = new HashSet<NetsLongImp>();
            this.NetsSource = new HashSet<NetsSource>();
            this.NetsTransformer = new HashSet<NetsTransformer>();
            this.NetsTransformer3W = new HashSet<NetsTransformer3W>();
            this.NetsTransImp = new HashSet<NetsTransImp>();
        }

        /// <summary>
        /// Assigning the value already held makes SetProperty return early. Setting ID to 5 and
        /// then to 5 again raises one PropertyChanged event, not two.
        /// </summary>
        public int ID
        {
            get => this._ID;
            set => this.SetProperty(ref this._ID, value);
        }

        /// <summary>
        /// A non-nullable int, so a cell that was never given a project number reads as 0, not
        /// null.
        /// </summary>
        public int IDProject
        {
            get => this._IDProject;
            set => this.SetProperty(ref this._IDProject, value);
        }

        /// <summary>
        /// Doubles compare through double.Equals. Setting NaN over NaN counts as no change and
        /// raises nothing, and so does setting -0.0 over 0.0.
        /// </summary>
        public double Xc
        {
            get => this._Xc;
            set => this.SetProperty(ref this._Xc, value);
        }

        public double Yc
        {
            get => this._Yc;
            set => this.SetProperty(ref this._Yc, value);
        }

        /// <summary>
        /// IDClass and IDType are independent ints with no check between them. Nothing here keeps
        /// the type consistent with the class.
        /// </summary>
        public int IDClass
        {
            get => this._IDClass;
            set => this.SetProperty(ref this._IDClass, value);
        }

        public int IDType
        {
            get => this._IDType;
            set => this.SetProperty(ref this._IDType, value);
        }

        /// <summary>
        /// Like IDBusOut and IDBusOut2, this is a plain int, so an unconnected side reads as 0
        /// unless a caller sets it.
        /// </summary>
        public int IDBusIn
        {
            get => this._IDBusIn;
            set => this.SetProperty(ref this._IDBusIn, value);
        }

        public double Xs
        {
            get => this._Xs;
            set => this.SetProperty(ref this._Xs, value);
        }

        public double Ys
        {
            get => this._Ys;
            set => this.SetProperty(ref this._Ys, value);
        }

        public int IDBusOut
        {
            get => this._IDBusOut;
            set => this.SetProperty(ref this._IDBusOut, value);
        }

        public double Xe
        {
            get => this._Xe;
            set => this.SetProperty(ref this._Xe, value);
        }

        public double Ye
        {
            get => this._Ye;
            set => this.SetProperty(ref this._Ye, value);
        }

        /// <summary>
        /// The rotation is stored exactly as given. There is no wrapping or range check, so 450
        /// stays 450 rather than becoming 90.
        /// </summary>
        public double Rotation
        {
            get => this._Rotation;
            set => this.SetProperty(ref this._Rotation, value);
        }

        /// <summary>
        /// Strings compare by value in SetProperty. An equal string raises nothing, null over null
        /// raises nothing, and null to an empty string does raise an event.
        /// </summary>
        public string Tag
        {
            get => this._Tag;
            set => this.SetProperty(ref this._Tag, value);
        }

        /// <summary>
        /// The index property also reads and writes this value. Because the alias forwards to this
        /// setter, a change made through index raises PropertyChanged named "Idx", not "index".
        /// </summary>
        public int Idx
        {
            get => this._Idx;
            set => this.SetProperty(ref this._Idx, value);
        }

        public string Name
        {
            get => this._Name;
            set => this.SetProperty(ref this._Name, value);
        }

        /// <summary>
        /// An int with no range check, so zero or negative counts are stored as given.
        /// </summary>
        public int PortsOrCables
        {
            get => this._PortsOrCables;
            set => this.SetProperty(ref this._PortsOrCables, value);
        }

        public double Xt
        {
            get => this._Xt;
            set => this.SetProperty(ref this._Xt, value);
        }

        public double Yt
        {
            get => this._Yt;
            set => this.SetProperty(ref this._Yt, value);
        }

        public double Xe2
        {
            get => this._Xe2;
            set => this.SetProperty(ref this._Xe2, value);
        }

        public double Ye2
        {
            get => this._Ye2;
            set => this.SetProperty(ref this._Ye2, value);
        }

        /// <summary>
        /// This is a third bus number alongside IDBusIn and IDBusOut. It pairs by name with Xe2 and
        /// Ye2, but nothing in the class ties them together.
        /// </summary>
        public int IDBusOut2
        {
            get => this._IDBusOut2;
            set => this.SetProperty(ref this._IDBusOut2, value);
        }

        /// <summary>
        /// A new cell starts with Enabled false, because the constructor does not set it.
        /// </summary>
        public bool Enabled
        {
            get => this._Enabled;
            set => this.SetProperty(ref this._Enabled, value);
        }

        /// <summary>
        /// The child collections are auto-properties, not SetProperty-backed. Replacing a whole
        /// collection raises no PropertyChanged, and a caller may assign null and undo the
        /// constructor's empty default.
        /// </summary>
        public virtual ICollection<NetsCable> NetsCable { get; set; }

        public virtual ICollection<NetsHybrid> NetsHybrid { get; set; }

        public virtual ICollection<NetsICS> NetsICS { get; set; }

        public virtual ICollection<NetsIVS> NetsIVS { get; set; }

        public virtual ICollection<NetsLine> NetsLine { get; set; }

        public virtual ICollection<NetsLongImp> NetsLongImp { get; set; }

        public virtual ICollection<NetsSource> NetsSource { get; set; }

        public virtual ICollection<NetsTransformer> NetsTransformer { get; set; }

        public virtual ICollection<NetsTransformer3W> NetsTransformer3W { get; set; }

        public virtual ICollection<NetsTransImp> NetsTransImp { get; set; }
        // Members the callers use that the table lacked
        /// <summary>Drawing points of the cell (extent of the drawing).</summary>
        private double _P1x; public double P1x { get => _P1x; set => SetProperty(ref _P1x, value); }
        /// <summary>
        /// Each of these declares its field and property on one line, but the setter still goes
        /// through SetProperty, so the same equality rule applies.
        /// </summary>
        private double _P1y; public double P1y { get => _P1y; set => SetProperty(ref _P1y, value); }
        private double _P2x; public double P2x { get => _P2x; set => SetProperty(ref _P2x, value); }
        private double _P2y; public double P2y { get => _P2y; set => SetProperty(ref _P2y, value); }
        private double _P3x; public double P3x { get => _P3x; set => SetProperty(ref _P3x, value); }
        private double _P3y; public double P3y { get => _P3y; set => SetProperty(ref _P3y, value); }
        /// <summary>
        /// From P4 onward only an x value is stored; no y property exists for P4 through P9.
        /// </summary>
        private double _P4x; public double P4x { get => _P4x; set => SetProperty(ref _P4x, value); }
        private double _P5x; public double P5x { get => _P5x; set => SetProperty(ref _P5x, value); }
        private double _P6x; public double P6x { get => _P6x; set => SetProperty(ref _P6x, value); }
        private double _P7x; public double P7x { get => _P7x; set => SetProperty(ref _P7x, value); }
        private double _P8x; public double P8x { get => _P8x; set => SetProperty(ref _P8x, value); }
        private double _P9x; public double P9x { get => _P9x; set => SetProperty(ref _P9x, value); }
        /// <summary>Text box corners of the cell.</summary>
        private double _TxPx; public double TxPx { get => _TxPx; set => SetProperty(ref _TxPx, value); }
        private double _TxPy; public double TxPy { get => _TxPy; set => SetProperty(ref _TxPy, value); }
        /// <summary>
        /// TxPzx and TxPzy are stored separately from TxPx and TxPy. No ordering or size relation
        /// between the two corners is enforced.
        /// </summary>
        private double _TxPzx; public double TxPzx { get => _TxPzx; set => SetProperty(ref _TxPzx, value); }
        private double _TxPzy; public double TxPzy { get => _TxPzy; set => SetProperty(ref _TxPzy, value); }
        /// <summary>Further drawing extents of the cell (air cells and port drawings).</summary>
        private double _zn; public double zn { get => _zn; set => SetProperty(ref _zn, value); }
        /// <summary>
        /// Each of these is an independent double that defaults to 0 and has no range check.
        /// SetProperty is the only logic behind them.
        /// </summary>
        private double _vn; public double vn { get => _vn; set => SetProperty(ref _vn, value); }
        private double _in_SN; public double in_SN { get => _in_SN; set => SetProperty(ref _in_SN, value); }
        private double _dq; public double dq { get => _dq; set => SetProperty(ref _dq, value); }
        private double _kq; public double kq { get => _kq; set => SetProperty(ref _kq, value); }
        private double _mn; public double mn { get => _mn; set => SetProperty(ref _mn, value); }
        private double _ln; public double ln { get => _ln; set => SetProperty(ref _ln, value); }
        private double _cn; public double cn { get => _cn; set => SetProperty(ref _cn, value); }
        private double _dn; public double dn { get => _dn; set => SetProperty(ref _dn, value); }
        private double _an; public double an { get => _an; set => SetProperty(ref _an, value); }
        private double _nx; public double nx { get => _nx; set => SetProperty(ref _nx, value); }
        private double _xx; public double xx { get => _xx; set => SetProperty(ref _xx, value); }
        private double _fx; public double fx { get => _fx; set => SetProperty(ref _fx, value); }
        private double _jx; public double jx { get => _jx; set => SetProperty(ref _jx, value); }
        private double _lx; public double lx { get => _lx; set => SetProperty(ref _lx, value); }
        private double _ex; public double ex { get => _ex; set => SetProperty(ref _ex, value); }
        /// <summary>Cell checked (found) in the nets model.</summary>
        private bool _NetsFind; public bool NetsFind { get => _NetsFind; set => SetProperty(ref _NetsFind, value); }
        /// <summary>Cell order (Idx).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int index { get => Idx; set => Idx = value; }
    }
}
