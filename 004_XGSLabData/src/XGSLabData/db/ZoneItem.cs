/*
 * Holds one record of two ints, a string name, eight doubles and two bools, with IDZone first and
 * no ID member, unlike most records here. Each setter passes its value and a ref to its backing
 * field to SetProperty from NotifyPropertyChangedBase and each getter reads the field directly, so
 * no value is checked or derived in this class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class ZoneItem : NotifyPropertyChangedBase
    {
        int _IDZone;
        int _IDProject;
        string _name;
        double _Rhoe_lf;
        double _Epsre_hf;
        double _Rhoe_eff;
        double _Epsre_eff;
        bool _SelectedSC;
        double _Rhos;
        double _hs;
        double _X;
        double _Y;
        bool _Enabled;
        /// <summary>
        /// The empty constructor leaves name null, every double 0 and both SelectedSC and Enabled
        /// false, so a new record reads as unselected and disabled.
        /// </summary>
        public ZoneItem()
        {
        }

        public int IDZone
        {
            get => _IDZone;
            set
            {
                SetProperty(ref _IDZone, value);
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

        public string name
        {
            get => _name;
            set
            {
                SetProperty(ref _name, value);
            }
        }

        public double Rhoe_lf
        {
            get => _Rhoe_lf;
            set
            {
                SetProperty(ref _Rhoe_lf, value);
            }
        }

        public double Epsre_hf
        {
            get => _Epsre_hf;
            set
            {
                SetProperty(ref _Epsre_hf, value);
            }
        }

        /// <summary>
        /// Rhoe_eff and Epsre_eff are stored values; nothing here computes them from Rhoe_lf or
        /// Epsre_hf.
        /// </summary>
        public double Rhoe_eff
        {
            get => _Rhoe_eff;
            set
            {
                SetProperty(ref _Rhoe_eff, value);
            }
        }

        public double Epsre_eff
        {
            get => _Epsre_eff;
            set
            {
                SetProperty(ref _Epsre_eff, value);
            }
        }

        public bool SelectedSC
        {
            get => _SelectedSC;
            set
            {
                SetProperty(ref _SelectedSC, value);
            }
        }

        public double Rhos
        {
            get => _Rhos;
            set
            {
                SetProperty(ref _Rhos, value);
            }
        }

        public double hs
        {
            get => _hs;
            set
            {
                SetProperty(ref _hs, value);
            }
        }

        /// <summary>
        /// X and Y are set separately, so changing both takes two calls and a reader between them
        /// sees one new and one old value.
        /// </summary>
        public double X
        {
            get => _X;
            set
            {
                SetProperty(ref _X, value);
            }
        }

        public double Y
        {
            get => _Y;
            set
            {
                SetProperty(ref _Y, value);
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
    }
}
