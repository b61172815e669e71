/*
 * Holds one LibSoils library record as change-notifying properties on NotifyPropertyChangedBase,
 * each setter passing its field by reference and its name to SetProperty. A new record starts with
 * Epsr and Mur at 1, every other number 0, the strings null and Favorite false. Clone makes a
 * shallow copy, and the copy constructor passes such a clone with this instance to
 * EntityHelper.CopyPropertiesTo. Name is marked NotMapped, sits inside the properties region and
 * forwards to Description, so both names read and write one field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class LibSoils : NotifyPropertyChangedBase
    {
        private int    _ID;
        private string _Description;
        private double _Tcut = 0;
        private string _Type;
        private string _Notes;
        private string _Reference;
        /// <summary>
        /// Rho, Epsr and Mur are double here, while LibMaterials holds members of the same names as
        /// float. Copying from this type to that one needs an explicit cast.
        /// </summary>
        private double _Rho;
        private double _Epsr;
        private double _Mur;
        private bool _Favorite;
        /// <summary>
        /// _T0 through _F start at 0.0. Nothing in this class relates them to each other or to Rho.
        /// </summary>
        private double _T0 = 0.0;
        private double _Rho0 = 0.0;
        private double _Alpha = 0.0;
        private double _Beta = 0.0;
        private double _F = 0.0;
        private string _CrcCode;

        /// <summary>
        /// Skips the parameterless constructor, so Epsr and Mur are 0 until the copy runs. A null
        /// another throws NullReferenceException at Clone.
        /// </summary>
        public LibSoils(LibSoils another)
        {
            LibSoils another2 = another.Clone() as LibSoils;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// Sets through the properties, so both defaults pass through SetProperty.
        /// </summary>
        public LibSoils()
        {
            Epsr = 1;
            Mur = 1;
        }

        /// <summary>
        /// Every field here is a value type or a string, so the shallow copy shares no mutable
        /// state with the original.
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

        /// <summary>
        /// Also written through the Name alias, which calls this setter, so SetProperty always gets
        /// "Description" as the name.
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set
            {
                bool changed = SetProperty(ref _Description, value, "Description");
            }
        }

        public double Tcut
        {
            get { return _Tcut; }
            set {
                SetProperty(ref _Tcut, value, "Tcut");
            }
        }

        public string Type
        {
            get { return _Type; }
            set {  
                bool changed = SetProperty(ref _Type, value, "Type"); 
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

        public double Rho
        {
            get { return _Rho; }
            set
            {
                bool changed = SetProperty(ref _Rho, value, "Rho");
            }
        }

        public double Epsr
        {
            get { return _Epsr; }
            set
            {
                bool changed = SetProperty(ref _Epsr, value, "Epsr");
            }
        }

        public double Mur
        {
            get { return _Mur; }
            set
            {
                bool changed = SetProperty(ref _Mur, value, "Mur");
            }
        }

        public bool Favorite
        {
            get { return _Favorite; }
            set {
                bool changed = SetProperty(ref _Favorite, value, "Favorite");
            }
        }

        public double T0
        {
            get { return _T0; }
            set {
                SetProperty(ref _T0, value, "T0");
            }
        }

        public double Rho0
        {
            get { return _Rho0; }
            set { 
                SetProperty(ref _Rho0, value, "Rho0"); 
            }
        }

        public double Alpha
        {
            get { return _Alpha; }
            set { 
                SetProperty(ref _Alpha, value, "Alpha"); 
            }
        }

        public double Beta
        {
            get { return _Beta; }
            set { 
                SetProperty(ref _Beta, value, "Beta"); 
            }
        }

        public double F
        {
            get { return _F; }
            set { 
                SetProperty(ref _F, value, "F"); 
            }
        }

        /// <summary>
        /// Starts null. This class stores it without computing or checking it.
        /// </summary>
        public string CrcCode
        {
            get { return _CrcCode; }
            set
            {
                bool changed = SetProperty(ref _CrcCode, value, "CrcCode");
            }
        }
        /// <summary>The soil's name (Description), bound under this name by the soil library window's (SoilsLibraryForm) description column.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public string Name { get => Description; set => Description = value; }
        #endregion
    }
}
