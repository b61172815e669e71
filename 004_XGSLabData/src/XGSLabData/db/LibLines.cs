/*
 * Holds one LibLines library record as change-notifying properties over private fields, on top of
 * NotifyPropertyChangedBase. Every setter does nothing but pass its field by reference and the
 * property's name to the base class's SetProperty. Copies come from Clone, a shallow member copy,
 * and from the copy constructor, which clones the source and hands the clone with this instance to
 * EntityHelper.CopyPropertiesTo. Four properties after the region are marked NotMapped, so Entity
 * Framework's mapping skips them. They forward to IdCondType, Description, cndr_material1 and
 * cndr_material2 under other names.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class LibLines : NotifyPropertyChangedBase
    {
        /// <summary>
        /// _ID and _IdCondType start at 0, and the string fields start null, since nothing in this
        /// class gives them another value.
        /// </summary>
        private int    _ID;
        private int    _IdCondType;
        private string _Description;
        private string _Manufacturer;
        /// <summary>
        /// Nullable, so it starts null and stays null until set. Readers must handle HasValue being
        /// false, and the cndr_r1 alias returns the same null.
        /// </summary>
        private int?   _cndr_material1;
        /// <summary>
        /// These explicit zeros equal the default a double gets anyway. The only numeric field
        /// given another start value is _bndl_n, set to 1 by the parameterless constructor.
        /// </summary>
        private double _cndr_d1 = 0;
        private double _cndr_s1 = 0;
        private int?   _cndr_material2;
        private double _cndr_d2 = 0;
        private double _cndr_s2 = 0;
        private double _bndl_n = 0;
        private double _bndl_D = 0;
        private double _cndr_r = 0;
        private double _cndr_l = 0;
        private double _cndr_c = 0;
        private double _cndr_g = 0;
        private string _Notes;
        private string _Reference;
        private double _RatedCurrent = 0;
        private bool _Favorite;
        private decimal _Price;
        private string _CrcCode;


        /// <summary>
        /// Assigns through the property rather than the field, so the value goes through
        /// SetProperty like any later edit. A new record thus has bndl_n = 1 while every other
        /// number is 0.
        /// </summary>
        public LibLines()
        {
            bndl_n = 1;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so bndl_n holds 0 from its field
        /// initializer until the copy runs. A null another throws NullReferenceException at the
        /// Clone call before anything is copied.
        /// </summary>
        public LibLines(LibLines another)
        { 
            // MemberwiseClone keeps the runtime type, so this as-cast yields a non-null LibLines
            // whenever another is non-null.
            LibLines another2 = another.Clone() as LibLines;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// Shallow copy. Every field declared here is a value type, a nullable int or an immutable
        /// string, so the copy shares nothing that can change under the original. It returns
        /// object, so callers cast, as the copy constructor does.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #region Properties
        public int ID
        {
            get { return _ID; }
            set
            {
                // Property names reach SetProperty as string literals, not nameof, so renaming any
                // property here means updating its literal by hand.
                bool changed = SetProperty(ref _ID, value, "ID");
            }
        }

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
                SetProperty(ref _Manufacturer, value, "Manufacturer"); 
            }
        }

        /// <summary>
        /// Also read and written through the cndr_r1 alias. Either name reaches this one field, and
        /// SetProperty always receives the name cndr_material1.
        /// </summary>
        public int? cndr_material1
        {
            get { return _cndr_material1; }
            set
            {
                bool changed = SetProperty(ref _cndr_material1, value, "cndr_material1");
            }
        }

        public double cndr_d1
        {
            get { return _cndr_d1; }
            set 
            { 
                bool changed = SetProperty(ref _cndr_d1, value,"cndr_d1");
            }
        }

        public double cndr_s1
        {
            get { return _cndr_s1; }
            set {
                SetProperty(ref _cndr_s1, value, "cndr_s1");
            }
        }

        public int? cndr_material2
        {
            get { return _cndr_material2; }
            set 
            { 
                bool changed = SetProperty(ref _cndr_material2, value, "cndr_material2");
            }
        }

        public double cndr_d2
        {
            get { return _cndr_d2; }
            set 
            { 
                bool changed = SetProperty(ref _cndr_d2, value, "cndr_d2"); 
            }
        }

        public double cndr_s2
        {
            get { return _cndr_s2; }
            set { 
                SetProperty(ref _cndr_s2, value, "cndr_s2"); 
            }
        }

        /// <summary>
        /// A double rather than an int, so it can store a fraction. The parameterless constructor
        /// gives it 1 instead of 0.
        /// </summary>
        public double bndl_n
        {
            get { return _bndl_n; }
            set { 
                SetProperty(ref _bndl_n, value, "bndl_n"); 
            }
        }

        public double bndl_D
        {
            get { return _bndl_D; }
            set
            {
                bool changed = SetProperty(ref _bndl_D, value, "bndl_D");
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

        public double cndr_g
        {
            get { return _cndr_g; }
            set { 
                SetProperty(ref _cndr_g, value, "cndr_g"); 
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

        /// <summary>
        /// A double, while Price below is a decimal. The two cannot be mixed in arithmetic without
        /// an explicit conversion.
        /// </summary>
        public double RatedCurrent
        {
            get { return _RatedCurrent; }
            set 
            { 
                SetProperty(ref _RatedCurrent, value, "RatedCurrent"); 
            }
        }

        /// <summary>
        /// Starts false on a new record.
        /// </summary>
        public bool Favorite
        {
            get { return _Favorite; }
            set
            {
                bool changed = SetProperty(ref _Favorite, value, "Favorite");
            }
        }

        public decimal Price
        {
            get { return _Price; }
            set
            {
                bool changed = SetProperty(ref _Price, value, "Price");
            }
        }

        /// <summary>
        /// Starts null. Nothing in this class computes or checks it; the value is only stored and
        /// returned.
        /// </summary>
        public string CrcCode
        {
            get { return _CrcCode; }
            set
            {
                bool changed = SetProperty(ref _CrcCode, value, "CrcCode");
            }
        }
        #endregion
        // Members the callers use that the table lacked
        /// <summary>Conductor type.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int cond_idtype { get => IdCondType; set => IdCondType = value; }
        /// <summary>Code (the description).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public string COD { get => Description; set => Description = value; }
        /// <summary>Material of the first conductor, as the library checksum (UFX.CrcCodes) reads it.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int? cndr_r1 { get => cndr_material1; set => cndr_material1 = value; }
        /// <summary>Material of the second conductor, as the library checksum (UFX.CrcCodes) reads it.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int? cndr_r2 { get => cndr_material2; set => cndr_material2 = value; }
    }
}
