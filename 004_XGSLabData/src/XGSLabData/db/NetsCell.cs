namespace XGSLabData.db
{
    using System.Collections.Generic;

    /// <summary>
    /// A cell placed on the drawing; each child collection holds the component rows that belong to
    /// this cell, linked back through their IDCell and NetsCell members.
    /// </summary>
    public class NetsCell : NotifyPropertyChangedBase
    {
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
        /// Every collection starts empty rather than null, so callers can add or enumerate children
        /// on a new cell before it is loaded or saved.
        /// </summary>
        public NetsCell()
        {
            // HashSet uses reference equality here, since the child classes do not override
            // Equals, so adding the same instance twice keeps one entry while two distinct objects
            // with equal values both stay.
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

        public int ID
        {
            get => this._ID;
            // Setting a value equal to the current one raises no PropertyChanged, so listeners
            // only see real changes.
            set => this.SetProperty(ref this._ID, value);
        }

        public int IDProject
        {
            get => this._IDProject;
            set => this.SetProperty(ref this._IDProject, value);
        }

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

        public double Rotation
        {
            get => this._Rotation;
            set => this.SetProperty(ref this._Rotation, value);
        }

        public string Tag
        {
            get => this._Tag;
            // String comparison is by value, so assigning an equal but distinct string raises no
            // notification; assigning null over a non-null value does raise one.
            set => this.SetProperty(ref this._Tag, value);
        }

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

        public int IDBusOut2
        {
            get => this._IDBusOut2;
            set => this.SetProperty(ref this._IDBusOut2, value);
        }

        public bool Enabled
        {
            get => this._Enabled;
            set => this.SetProperty(ref this._Enabled, value);
        }

        /// <summary>
        /// The collection properties are plain auto-properties, so replacing a whole collection
        /// raises no PropertyChanged; only scalar members notify.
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
    }
}
