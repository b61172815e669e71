/*
 * Holds two ints, ID and IDProject, and three doubles, F, pu_Re and pu_Im, each stored through
 * SetProperty from NotifyPropertyChangedBase with a ref to its backing field.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class TDTable : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        double _F;
        double _pu_Re;
        double _pu_Im;
        public TDTable()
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

        public double F
        {
            get => _F;
            set
            {
                SetProperty(ref _F, value);
            }
        }

        /// <summary>
        /// pu_Re and pu_Im are set one at a time, so the pair is only consistent once both setters
        /// have run; all values start at 0.
        /// </summary>
        public double pu_Re
        {
            get => _pu_Re;
            set
            {
                SetProperty(ref _pu_Re, value);
            }
        }

        public double pu_Im
        {
            get => _pu_Im;
            set
            {
                SetProperty(ref _pu_Im, value);
            }
        }
    }
}
