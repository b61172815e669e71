/*
 * Holds one LibSC library record as change-notifying properties on NotifyPropertyChangedBase, with
 * two parallel field groups, cndr_ and scrn_. Each group has a nullable material key, an int
 * insulation code and several doubles. Every setter only passes its field by reference and its
 * name to SetProperty. The parameterless constructor is empty, so numbers start at 0 and material
 * keys and strings start null. Clone makes a shallow copy, which the copy constructor passes with
 * this instance to EntityHelper.CopyPropertiesTo. Id and grd_idtype are marked NotMapped and
 * forward to ID and IdCondType.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class LibSC : NotifyPropertyChangedBase
    {
        private int    _ID;
        private int    _IdCondType;
        private string _Description;
        private string _Manufacturer;
        private double _RatedCurrent = 0;
        /// <summary>
        /// A string while _RatedCurrent is a double, so arithmetic on it needs parsing first. Any
        /// text, empty or null included, is stored as given.
        /// </summary>
        private string _RatedVoltage;
        /// <summary>
        /// Nullable, so it starts null and stays null until set, and readers have to check
        /// HasValue. _scrn_material below works the same way.
        /// </summary>
        private int?   _cndr_material;
        private double _cndr_d = 0;
        private double _cndr_s = 0;
        /// <summary>
        /// An int code, 0 at start. Nothing in this class checks it against a set of allowed
        /// values.
        /// </summary>
        private int    _cndr_insulation = 0;
        private double _cndr_ir = 0;
        private double _cndr_r = 0;
        private double _cndr_l = 0;
        private double _cndr_c = 0;
        /// <summary>
        /// _cndr_r1 through _cndr_a3 form three r/a pairs of doubles, each 0 until set and each
        /// independent of the others.
        /// </summary>
        private double _cndr_r1 = 0;
        private double _cndr_a1 = 0;
        private double _cndr_r2 = 0;
        private double _cndr_a2 = 0;
        private double _cndr_r3 = 0;
        private double _cndr_a3 = 0;
        private int?   _scrn_material;
        private double _scrn_d = 0;
        private double _scrn_s = 0;
        /// <summary>
        /// Mirrors _cndr_insulation as an unchecked int code starting at 0.
        /// </summary>
        private int    _scrn_insulation = 0;
        private double _scrn_t = 0;
        private double _scrn_r = 0;
        private double _scrn_l = 0;
        private double _scrn_c = 0;
        private string _Notes;
        private string _Reference;
        private bool _Favorite;
        private decimal _Price;
        private string _CrcCode;
        /// <summary>
        /// Declared after the others and without an explicit initializer; as an int it still starts
        /// at 0.
        /// </summary>
        private int _cndr_n;


        /// <summary>
        /// Empty, so unlike LibLines no value is moved off its default. A new record has every
        /// number at 0.
        /// </summary>
        public LibSC()
        {
        }

        /// <summary>
        /// Does not run the parameterless constructor. A null another throws NullReferenceException
        /// at the Clone call.
        /// </summary>
        public LibSC(LibSC another)
        { 
            // MemberwiseClone keeps the runtime type, so this cast is never null for a non-null
            // another.
            LibSC another2 = another.Clone() as LibSC;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// All fields declared here are value types, nullable ints or strings, so the shallow copy
        /// shares no mutable state with the source.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #region Properties
        /// <summary>
        /// Also reachable as Id through the NotMapped alias. Both names write this field, and
        /// SetProperty receives "ID" in either case.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set
            {
                bool changed = SetProperty(ref _ID, value, "ID");
            }
        }

        /// <summary>
        /// Also reachable as grd_idtype. SetProperty gets "IdCondType" as the name whichever member
        /// is assigned.
        /// </summary>
        public int IdCondType
        {
            get { return _IdCondType; } 
            set
            {
                bool changed = SetProperty(ref _IdCondType, value, "IdCondType"); 
            }
        }

        public string Description
        {
            get { return _Description; }
            set
            {
                bool changed = SetProperty(ref _Description, value, "Description");
            }
        }

        public string Manufacturer
        {
            get { return _Manufacturer; }
            set 
            { 
                bool changed = SetProperty(ref _Manufacturer, value, "Manufacturer"); 
            }
        }

        public double RatedCurrent
        {
            get { return _RatedCurrent; }
            set 
            { 
                SetProperty(ref _RatedCurrent, value, "RatedCurrent");
            }
        }

        public string RatedVoltage
        {
            get { return _RatedVoltage; }
            set { 
                bool changed = SetProperty(ref _RatedVoltage, value, "RatedVoltage"); 
            }
        }

        public int? cndr_material
        {
            get { return _cndr_material; }
            set
            {
                bool changed = SetProperty(ref _cndr_material, value, "cndr_material");
            }
        }

        public double cndr_d
        {
            get { return _cndr_d; }
            set 
            { 
                SetProperty(ref _cndr_d, value, "cndr_d");
            }
        }

        public double cndr_s
        {
            get { return _cndr_s; }
            set 
            { 
                bool changed = SetProperty(ref _cndr_s, value, "cndr_s"); 
            }
        }

        public int cndr_insulation
        {
            get { return _cndr_insulation; }
            set 
            { 
                bool changed = SetProperty(ref _cndr_insulation, value, "cndr_insulation"); 
            }
        }

        public double cndr_ir
        {
            get { return _cndr_ir; }
            set
            {
                bool changed = SetProperty(ref _cndr_ir, value, "cndr_ir");
            }
        }

        public double cndr_r
        {
            get { return _cndr_r; }
            set
            {
                bool changed = SetProperty(ref _cndr_r, value,"cndr_r"); 
            }
        }

        public double cndr_l
        {
            get { return _cndr_l; }
            set
            {
                bool changed = SetProperty(ref _cndr_l, value, "cndr_l"); 
            }
        }

        public double cndr_c
        {
            get { return _cndr_c; }
            set
            {
                bool changed = SetProperty(ref _cndr_c, value,"cndr_c");
            }
        }

        /// <summary>
        /// A double here, whereas in LibLines a member named cndr_r1 is an int? forwarding to a
        /// material key. Code handling both types cannot treat the two alike; cndr_r2 differs the
        /// same way.
        /// </summary>
        public double cndr_r1
        {
            get { return _cndr_r1; }
            set { 
                SetProperty(ref _cndr_r1, value, "cndr_r1");
            }
        }

        public double cndr_a1
        {
            get { return _cndr_a1; }
            set
            {
                bool changed = SetProperty(ref _cndr_a1, value,"cndr_a1");
            }
        }

        public double cndr_r2
        {
            get { return _cndr_r2; }
            set
            {
                bool changed = SetProperty(ref _cndr_r2, value, "cndr_r2"); 
            }
        }

        public double cndr_a2
        {
            get { return _cndr_a2; }
            set
            {
                bool changed = SetProperty(ref _cndr_a2, value, "cndr_a2"); 
            }
        }

        public double cndr_r3
        {
            get { return _cndr_r3; }
            set
            {
                bool changed = SetProperty(ref _cndr_r3, value, "cndr_r3"); 
            }
        }

        public double cndr_a3
        {
            get { return _cndr_a3; }
            set
            {
                bool changed = SetProperty(ref _cndr_a3, value,"cndr_a3");
            }
        }

        /// <summary>
        /// Nullable like cndr_material, so a new record has no scrn_ material key until one is set.
        /// </summary>
        public int? scrn_material
        {
            get { return _scrn_material; }
            set
            {
                bool changed = SetProperty(ref _scrn_material, value, "scrn_material"); 
            }
        }

        public double scrn_d
        {
            get { return _scrn_d; }
            set 
            { 
                SetProperty(ref _scrn_d, value, "scrn_d");
            }
        }

        public double scrn_s
        {
            get { return _scrn_s; }
            set
            {
                SetProperty(ref _scrn_s, value, "scrn_s"); 
            }
        }

        /// <summary>
        /// Its setter ignores SetProperty's result, as several others here do, so nothing in this
        /// class reacts to whether the value changed.
        /// </summary>
        public int scrn_insulation
        {
            get { return _scrn_insulation; }
            set 
            { 
                SetProperty(ref _scrn_insulation, value, "scrn_insulation"); 
            }
        }

        public double scrn_t
        {
            get { return _scrn_t; } 
            set 
            { 
                SetProperty(ref _scrn_t, value, "scrn_t"); 
            }
        }

        public double scrn_r
        {
            get { return _scrn_r; }
            set
            {
                bool changed = SetProperty(ref _scrn_r, value, "scrn_r");
            }
        }

        public double scrn_l
        {
            get { return _scrn_l; }
            set
            {
                bool changed = SetProperty(ref _scrn_l, value, "scrn_l"); 
            }
        }

        public double scrn_c
        {
            get { return _scrn_c; }
            set
            {
                bool changed = SetProperty(ref _scrn_c, value, "scrn_c");  
            }
        }

        public string Notes
        {
            get { return _Notes; }
            set
            {
                bool changed = SetProperty(ref _Notes, value, "Notes");
            }
        }

        public string Reference
        {
            get { return _Reference; }
            set
            {
                bool changed = SetProperty(ref _Reference, value, "Reference");
            }
        }

        public bool Favorite
        {
            get { return _Favorite; }
            set
            {
                bool changed = SetProperty(ref _Favorite, value, "Favorite");
            }
        }

        /// <summary>
        /// A decimal, unlike the double cndr_ and scrn_ values, so arithmetic mixing them needs an
        /// explicit conversion.
        /// </summary>
        public decimal Price
        {
            get { return _Price; }
            set
            {
                bool changed = SetProperty(ref _Price, value, "Price");
            }
        }

        /// <summary>
        /// Starts null. This class only stores it and never derives it.
        /// </summary>
        public string CrcCode
        {
            get { return _CrcCode; }
            set
            {
                bool changed = SetProperty(ref _CrcCode, value, "CrcCode");
            }
        }

        /// <summary>
        /// An int, unlike the double cndr_ values beside it, so a double must be cast before
        /// assignment, which truncates it; 3.9 becomes 3.
        /// </summary>
        public int cndr_n
        {
            get { return this._cndr_n; }
            set { 
                bool changed = SetProperty(ref this._cndr_n, value, "cndr_n"); 
            }
        }
        #endregion
        // Members the callers use that the table lacked
        /// <summary>Library item ID.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int Id { get => ID; set => ID = value; }
        /// <summary>Conductor type.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int grd_idtype { get => IdCondType; set => IdCondType = value; }
    }
}
