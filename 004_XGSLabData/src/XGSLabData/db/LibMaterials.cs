/*
 * Holds one LibMaterials library record as change-notifying properties on
 * NotifyPropertyChangedBase, with each setter passing its field by reference and its name to
 * SetProperty. A new record starts with Epsr and Mur at 1 and Color "Black"; every other number is
 * 0 and the other strings are null. Clone makes a shallow member copy, and the copy constructor
 * feeds such a clone with this instance to EntityHelper.CopyPropertiesTo. IdMaterial is marked
 * NotMapped so Entity Framework leaves it out, and it forwards to ID, so both names share one
 * field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class LibMaterials : NotifyPropertyChangedBase
    {
        private int    _ID;
        private string _Type;
        private string _Description;
        private string _Notes;
        private string _Reference;
        private decimal _Price;
        private double _Density;
        private double _AlphaRho;
        /// <summary>
        /// Rho, Epsr and Mur are float while Density and AlphaRho are double. Assigning a double to
        /// these three needs an explicit cast and keeps only about seven significant digits.
        /// </summary>
        private float  _Rho;
        private float  _Epsr;
        private float  _Mur;
        private string _CrcCode;
        private string _Color;

        /// <summary>
        /// Skips the parameterless constructor, so Epsr, Mur and Color hold 0, 0 and null until the
        /// copy runs. A null another throws NullReferenceException at Clone.
        /// </summary>
        public LibMaterials(LibMaterials another)
        {
            LibMaterials another2 = another.Clone() as LibMaterials;
            EntityHelper.CopyPropertiesTo(another2, this);
        }

        /// <summary>
        /// Assigns through the properties, so these defaults pass through SetProperty like any
        /// later edit.
        /// </summary>
        public LibMaterials()
        {
            Epsr = 1;
            Mur = 1;
            Color = "Black";
        }

        /// <summary>
        /// Every field here is a value type or a string, so the shallow copy shares no mutable
        /// state with the source.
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

        public string Type
        {
            get { return _Type; }
            set 
            { 
                bool changed = SetProperty(ref _Type, value, "Type"); 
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

        public decimal Price
        {
            get { return _Price; }
            set
            {
                bool changed = SetProperty(ref _Price, value, "Price");
            }
        }
        public double Density
        {
            get { return _Density; }
            set 
            { 
                SetProperty(ref _Density, value, "Density"); 
            }
        }

        public double AlphaRho
        {
            get { return _AlphaRho; }
            set 
            { 
                SetProperty(ref _AlphaRho, value, "AlphaRho"); 
            }
        }

        public float Rho
        {
            get { return _Rho; }
            set
            {
                bool changed = SetProperty(ref _Rho, value, "Rho");
            }
        }

        public float Epsr
        {
            get { return _Epsr; }
            set
            {
                bool changed = SetProperty(ref _Epsr, value, "Epsr");
            }
        }

        public float Mur
        {
            get { return _Mur; }
            set
            {
                bool changed = SetProperty(ref _Mur, value, "Mur");
            }
        }

        public string CrcCode
        {
            get { return _CrcCode; }
            set
            {
                bool changed = SetProperty(ref _CrcCode, value, "CrcCode");
            }
        }

        public string Color
        {
            get { return _Color; }
            set
            {
                bool changed = SetProperty(ref _Color, value, "Color");
            }
        }
        #endregion
        /// <summary>The material's id, as the library checksums (UFX.CrcCodes) look materials up.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int IdMaterial { get => ID; set => ID = value; }
    }
}
