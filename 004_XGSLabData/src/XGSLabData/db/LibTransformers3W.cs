/*
 * Holds one LibTransformers3W library record as change-notifying properties on
 * NotifyPropertyChangedBase. It mirrors LibTransformers2W but has an in side and two out sides, so
 * powers, voltages and the vsc and psc values come in sets of three. Each setter only passes its
 * field by reference and its name to SetProperty. Nothing is initialized, so a new record has
 * every number 0, Favorite false and every string null. Clone makes a shallow copy, and the copy
 * constructor passes such a clone with this instance to EntityHelper.CopyPropertiesTo.
 */
using PRIROBEXLibrary.Classes;
using System.ComponentModel;
using System.Xml.Serialization;

namespace XGSLabData.db
{
    public class LibTransformers3W : NotifyPropertyChangedBase
    {
        private int _ID;
        private string _Description;
        private string _Manufacturer;
        private int _Phases;
        /// <summary>
        /// Three separate rated powers. Nothing here checks that the two out values relate in any
        /// way to RatedPowerIn.
        /// </summary>
        private double _RatedPowerIn;
        private double _RatedPowerOut1;
        private double _RatedPowerOut2;
        private double _RatedFrequency;
        /// <summary>
        /// Vin, Vout1 and Vout2 are independent doubles, all 0 on a new record, so a ratio taken
        /// from them must allow for division by zero.
        /// </summary>
        private double _Vin;
        private double _Vout1;
        private double _Vout2;
        /// <summary>
        /// One vsc value per pair of sides: in–out1, in–out2 and out1–out2, so three sides give
        /// three pairs.
        /// </summary>
        private double _vsc_in_out1;
        private double _vsc_in_out2;
        private double _vsc_out1_out2;
        /// <summary>
        /// Same three pairs as the vsc fields, in the same order.
        /// </summary>
        private double _psc_in_out1;
        private double _psc_in_out2;
        private double _psc_out1_out2;
        /// <summary>
        /// _i0 and _p0 are single values for the whole record, not one per pair.
        /// </summary>
        private double _i0;
        private double _p0;
        /// <summary>
        /// An int code that starts at 0 and that this class never checks against allowed values.
        /// </summary>
        private int _ConnGroup;
        private string _Notes;
        private string _Reference;
        private bool _Favorite;
        private decimal _Price;
        private string _CrcCode;

        /// <summary>
        /// Empty, so every field keeps its type default.
        /// </summary>
        public LibTransformers3W()
        {
        }

        /// <summary>
        /// Does not run the parameterless constructor. A null another throws NullReferenceException
        /// at Clone before anything is copied.
        /// </summary>
        public LibTransformers3W(LibTransformers3W another)
        {
            // MemberwiseClone keeps the runtime type, so this cast is never null for a non-null
            // another.
            LibTransformers3W another2 = another.Clone() as LibTransformers3W;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// All fields declared here are value types or strings, so the shallow copy shares no
        /// mutable state with the source.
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

        public int Phases
        {
            get { return _Phases; }
            set
            {
                bool changed = SetProperty(ref _Phases, value, "Phases");
            }
        }

        public double RatedPowerIn
        {
            get { return _RatedPowerIn; }
            set
            {
                bool changed = SetProperty(ref _RatedPowerIn, value, "RatedPowerIn");
            }
        }

        public double RatedPowerOut1
        {
            get { return _RatedPowerOut1; }
            set
            {
                bool changed = SetProperty(ref _RatedPowerOut1, value, "RatedPowerOut1");
            }
        }

        public double RatedPowerOut2
        {
            get { return _RatedPowerOut2; }
            set
            {
                bool changed = SetProperty(ref _RatedPowerOut2, value, "RatedPowerOut2");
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

        public double Vout1
        {
            get { return _Vout1; }
            set
            {
                bool changed = SetProperty(ref _Vout1, value, "Vout1");
            }
        }

        public double Vout2
        {
            get { return _Vout2; }
            set
            {
                bool changed = SetProperty(ref _Vout2, value, "Vout2");
            }
        }

        /// <summary>
        /// Name literals carry the underscores of the property names, here "vsc_in_out1", and a
        /// rename must update the literal too.
        /// </summary>
        public double vsc_in_out1
        {
            get { return _vsc_in_out1; }
            set
            {
                bool changed = SetProperty(ref _vsc_in_out1, value, "vsc_in_out1");
            }
        }
        public double vsc_in_out2
        {
            get { return _vsc_in_out2; }
            set
            {
                bool changed = SetProperty(ref _vsc_in_out2, value, "vsc_in_out2");
            }
        }

        public double vsc_out1_out2
        {
            get { return _vsc_out1_out2; }
            set
            {
                bool changed = SetProperty(ref _vsc_out1_out2, value, "vsc_out1_out2");
            }
        }

        /// <summary>
        /// Set independently of vsc_in_out1. Nothing here keeps a pair's vsc and psc consistent.
        /// </summary>
        public double psc_in_out1
        {
            get { return _psc_in_out1; }
            set
            {
                bool changed = SetProperty(ref _psc_in_out1, value, "psc_in_out1");
            }
        }
        public double psc_in_out2
        {
            get { return _psc_in_out2; }
            set
            {
                bool changed = SetProperty(ref _psc_in_out2, value, "psc_in_out2");
            }
        }

        public double psc_out1_out2
        {
            get { return _psc_out1_out2; }
            set
            {
                bool changed = SetProperty(ref _psc_out1_out2, value, "psc_out1_out2");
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

        public bool Favorite
        {
            get { return _Favorite; }
            set
            {
                bool changed = SetProperty(ref _Favorite, value, "Favorite");
            }
        }

        /// <summary>
        /// A decimal, unlike the double ratings, so combining them needs an explicit conversion.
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
        /// Starts null. This class only stores it.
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
