/*
 * Holds one record of four ints, eight doubles, a string Tag and a bool Enabled, plus a Positive
 * value added below the others. Every property follows one pattern: the setter passes its value
 * and a ref to the backing field to SetProperty from NotifyPropertyChangedBase, and the getter
 * reads the field directly. No value is computed from another here; Rho, roM, R and percErr are
 * stored as given.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class SoilResistivity : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _idx;
        int _IDZone;
        double _a;
        double _bA;
        double _bV;
        double _c;
        double _R;
        double _Rho;
        double _roM;
        double _percErr;
        string _Tag;
        bool _Enabled;
        /// <summary>
        /// With the empty constructor Enabled starts false, Tag starts null and every number starts
        /// at 0, so a new record reads as disabled until Enabled is set.
        /// </summary>
        public SoilResistivity()
        {
        }

        public int ID
        {
            get => _ID;
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        public int IDProject
        {
            get => _IDProject;
            set
            {
                SetProperty(ref _IDProject, value);
            }
        }

        /// <summary>
        /// The member is idx in lower case here, while the layer classes spell it Idx; code that
        /// looks members up by name must use the exact case of each.
        /// </summary>
        public int idx
        {
            get => _idx;
            set
            {
                SetProperty(ref _idx, value);
            }
        }

        /// <summary>
        /// IDZone is a plain int; the class holds no reference to a ZoneItem, which has an IDZone
        /// of the same type.
        /// </summary>
        public int IDZone
        {
            get => _IDZone;
            set
            {
                SetProperty(ref _IDZone, value);
            }
        }

        public double a
        {
            get => _a;
            set
            {
                SetProperty(ref _a, value);
            }
        }

        public double bA
        {
            get => _bA;
            set
            {
                SetProperty(ref _bA, value);
            }
        }

        public double bV
        {
            get => _bV;
            set
            {
                SetProperty(ref _bV, value);
            }
        }

        public double c
        {
            get => _c;
            set
            {
                SetProperty(ref _c, value);
            }
        }

        public double R
        {
            get => _R;
            set
            {
                SetProperty(ref _R, value);
            }
        }

        public double Rho
        {
            get => _Rho;
            set
            {
                SetProperty(ref _Rho, value);
            }
        }

        public double roM
        {
            get => _roM;
            set
            {
                SetProperty(ref _roM, value);
            }
        }

        public double percErr
        {
            get => _percErr;
            set
            {
                SetProperty(ref _percErr, value);
            }
        }

        public string Tag
        {
            get => _Tag;
            set
            {
                SetProperty(ref _Tag, value);
            }
        }

        public bool Enabled
        {
            get => _Enabled;
            set
            {
                SetProperty(ref _Enabled, value);
            }
        }
        // Members the callers use that the table lacked
        /// <summary>Largest positive reading of the measurement.</summary>
        private double _Positive; public double Positive { get => _Positive; set => SetProperty(ref _Positive, value); }
    }
}
