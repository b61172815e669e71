/*
 * Holds one LibTransformers2W library record as change-notifying properties on
 * NotifyPropertyChangedBase. Each setter does nothing but pass its field by reference and its name
 * to SetProperty. No field has an initializer and the parameterless constructor is empty. A new
 * record therefore has 0 in every number, including Phases and ConnGroup, false in Favorite and
 * null in every string. Clone makes a shallow member copy, and the copy constructor hands such a
 * clone with this instance to EntityHelper.CopyPropertiesTo.
 */
using PRIROBEXLibrary.Classes;
using System.ComponentModel;
using System.Xml.Serialization;

namespace XGSLabData.db
{
    public class LibTransformers2W : NotifyPropertyChangedBase
    {
        private int _ID;
        private string _Manufacturer;
        /// <summary>
        /// Phases and ConnGroup are ints with no range check in this class. Their start value of 0
        /// is stored like any other.
        /// </summary>
        private int _Phases;
        private double _RatedPower;
        private double _RatedFrequency;
        /// <summary>
        /// Vin and Vout are independent doubles. Nothing here derives a ratio or checks that either
        /// is non-zero, so a caller dividing by them must allow for the 0 a new record holds.
        /// </summary>
        private double _Vin;
        private double _Vout;
        private double _vsc;
        /// <summary>
        /// _vsc through _p0 are plain doubles stored as given. This class neither scales nor
        /// validates them.
        /// </summary>
        private double _psc;
        private double _i0;
        private double _p0;
        private int _ConnGroup;
        private string _Notes;
        private string _Reference;
        private string _Description;
        private bool _Favorite;
        private decimal _Price;
        private string _CrcCode;
        public LibTransformers2W()
        {
        }
        /// <summary>
        /// Does not chain to the parameterless constructor, which is empty anyway. A null another
        /// throws NullReferenceException at Clone.
        /// </summary>
        public LibTransformers2W(LibTransformers2W another)
        {
            LibTransformers2W another2 = another.Clone() as LibTransformers2W;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// Every field declared here is a value type or a string, so the shallow copy shares
        /// nothing mutable with the source.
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

        public string Manufacturer
        {
            get { return _Manufacturer; }
            set
            {
                bool changed = SetProperty(ref _Manufacturer, value, "Manufacturer");
            }
        }

        public int Phases
        {
            get { return _Phases; }
            set
            {
                bool changed = SetProperty(ref _Phases, value, "Phases");
            }
        }

        public double RatedPower
        {
            get { return _RatedPower; }
            set
            {
                bool changed = SetProperty(ref _RatedPower, value, "RatedPower");
            }
        }

        public double RatedFrequency
        {
            get { return _RatedFrequency; }
            set
            {
                bool changed = SetProperty(ref _RatedFrequency, value, "RatedFrequency");
            }
        }

        public double Vin
        {
            get { return _Vin; }
            set
            {
                bool changed = SetProperty(ref _Vin, value, "Vin");
            }
        }

        public double Vout
        {
            get { return _Vout; }
            set
            {
                bool changed = SetProperty(ref _Vout, value, "Vout");
            }
        }

        public double vsc
        {
            get { return _vsc; }
            set
            {
                bool changed = SetProperty(ref _vsc, value, "vsc");
            }
        }

        public double psc
        {
            get { return _psc; }
            set
            {
                bool changed = SetProperty(ref _psc, value, "psc");
            }
        }
        public double i0
        {
            get { return _i0; }
            set
            {
                bool changed = SetProperty(ref _i0, value, "i0");
            }
        }

        public double p0
        {
            get { return _p0; }
            set
            {
                bool changed = SetProperty(ref _p0, value, "p0");
            }
        }
        public int ConnGroup
        {
            get { return _ConnGroup; }
            set
            {
                bool changed = SetProperty(ref _ConnGroup, value, "ConnGroup");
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
        public string Description
        {
            get { return _Description; }
            set
            {
                bool changed = SetProperty(ref _Description, value, "Description");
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
        /// A decimal, while the power and voltage values are doubles, so mixing them needs an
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
        /// Starts null. Nothing in this class derives or checks it.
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
