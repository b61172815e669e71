/*
 * Holds one LibMechanicalData record as change-notifying properties over private fields, on
 * NotifyPropertyChangedBase. Each setter does nothing but pass its field by reference and its name
 * to SetProperty. Unlike LibLines and LibMaterials, its parameterless constructor sets nothing, so
 * every number starts at 0, Favorite false and every string null. Clone gives a shallow member
 * copy, and the copy constructor clones the source and passes the clone with this instance to
 * EntityHelper.CopyPropertiesTo. IDProject sits beside ID, and three separate IdCondType fields
 * take the place of the single one in LibLines.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class LibMechanicalData : NotifyPropertyChangedBase
    {
        private int    _ID;
        /// <summary>
        /// Among the library record types in these files, only this one carries a project key. It
        /// is 0 until set.
        /// </summary>
        private int    _IDProject;
        /// <summary>
        /// Three independent int keys, each starting at 0. Nothing here ties them together or
        /// requires them to differ.
        /// </summary>
        private int    _IdCondType1;
        private int    _IdCondType2;
        private int    _IdCondType3;
        private string _Description;
        private string _Manufacturer;
        private double _mchn_d = 0;
        private double _mchn_b = 0;
        private double _mchn_c = 0;
        private double _mchn_s = 0;
        private double _mchn_w = 0;
        private double _mchn_fy = 0;
        private double _mchn_E = 0;
        /// <summary>
        /// An int here, while LibLines declares a double of the same name. Moving a value from
        /// there to here needs an explicit cast, and that cast truncates any fraction, for example
        /// 2.7 becomes 2.
        /// </summary>
        private int    _bndl_n = 0;
        private double _bndl_cs = 0;
        /// <summary>
        /// An int code that nothing in this class checks. Any int, 0 and negatives included, is
        /// passed to SetProperty as given.
        /// </summary>
        private int	   _bndl_arrng = 0;
        private string _Notes;
        private string _Reference;
        private bool _Favorite;
        private decimal _Price;
        private string _CrcCode;


        /// <summary>
        /// Left empty, so bndl_n starts at 0 here, not 1 as in a new LibLines.
        /// </summary>
        public LibMechanicalData()
        {
        }

        /// <summary>
        /// A null another throws NullReferenceException at Clone before anything is copied.
        /// </summary>
        public LibMechanicalData(LibMechanicalData another)
        { 
            // MemberwiseClone keeps the runtime type, so this cast is never null for a non-null
            // another.
            LibMechanicalData another2 = another.Clone() as LibMechanicalData;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// Every field declared here is a value type or an immutable string, so the shallow copy
        /// shares nothing that changes with the original.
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
                bool changed = SetProperty(ref _ID, value, "ID");
            }
        }

        public int IDProject
        {
            get { return _IDProject; }
            set
            {
                bool changed = SetProperty(ref _IDProject, value, "IDProject");
            }
        }

        public int IdCondType1
        {
            get { return _IdCondType1; } 
            set
            {
                bool changed = SetProperty(ref _IdCondType1, value, "IdCondType1"); 
            }
        }

        public int IdCondType2
        {
            get { return _IdCondType2; } 
            set
            {
                bool changed = SetProperty(ref _IdCondType2, value, "IdCondType2"); 
            }
        }

        public int IdCondType3
        {
            get { return _IdCondType3; } 
            set
            {
                bool changed = SetProperty(ref _IdCondType3, value, "IdCondType3"); 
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

        /// <summary>
        /// The mchn_ values are plain doubles with no unit conversion or range check in this class.
        /// Because 0 is both the start value and a storable value, a stored 0 cannot be told apart
        /// from one never set.
        /// </summary>
        public double mchn_d
        {
            get { return _mchn_d; }
            set { 
                SetProperty(ref _mchn_d, value, "mchn_d"); 
            }
        }

        public double mchn_b
        {
            get { return _mchn_b; }
            set 
            { 
                bool changed = SetProperty(ref _mchn_b, value, "mchn_b");
            }
        }

        public double mchn_c
        {
            get { return _mchn_c; }
            set { 
                SetProperty(ref _mchn_c, value, "mchn_c"); 
            }
        }

        public double mchn_s
        {
            get { return _mchn_s; }
            set
            {
                bool changed = SetProperty(ref _mchn_s, value, "mchn_s");
            }
        }

        public double mchn_w
        {
            get { return _mchn_w; }
            set
            {
                bool changed = SetProperty(ref _mchn_w, value, "mchn_w");
            }
        }

        public double mchn_fy
        {
            get { return _mchn_fy; }
            set { 
                SetProperty(ref _mchn_fy, value, "mchn_fy"); 
            }
        }

        public double mchn_E
        {
            get { return _mchn_E; }
            set 
            { 
                SetProperty(ref _mchn_E, value, "mchn_E"); 
            }
        }

        /// <summary>
        /// Its setter is the only route to _bndl_n, and the literal "bndl_n" must follow any rename
        /// of the property.
        /// </summary>
        public int bndl_n
        {
            get { return _bndl_n; }
            set 
            { 
                bool changed = SetProperty(ref _bndl_n, value, "bndl_n");
            }
        }

        public double bndl_cs
        {
            get { return _bndl_cs; }
            set { 
                SetProperty(ref _bndl_cs, value, "bndl_cs"); 
            }
        }

        public int bndl_arrng
        {
            get { return _bndl_arrng; }
            set
            {
                bool changed = SetProperty(ref _bndl_arrng, value, "bndl_arrng");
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
        /// A decimal, unlike the double mchn_ values, so combining it with them needs an explicit
        /// conversion.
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
        /// Starts null. This class neither computes nor checks it.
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
    }
}
