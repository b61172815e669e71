/*
 * Holds one record of four ints and eight doubles, the doubles in four pairs named with _Re and
 * _Im suffixes. Each property stores through SetProperty from NotifyPropertyChangedBase with a ref
 * to its backing field and reads the field back directly; the class computes nothing.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class TDResults : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        /// <summary>
        /// IDElement and IDTransient are plain ints with no object behind them, so no value here is
        /// checked against another record.
        /// </summary>
        int _IDElement;
        int _IDTransient;
        double _V_Re;
        double _V_Im;
        double _J_Re;
        double _J_Im;
        double _I_Re;
        double _I_Im;
        double _E_Re;
        double _E_Im;
        /// <summary>
        /// The empty constructor leaves every value at 0.
        /// </summary>
        public TDResults()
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

        public int IDElement
        {
            get => _IDElement;
            set
            {
                SetProperty(ref _IDElement, value);
            }
        }

        public int IDTransient
        {
            get => _IDTransient;
            set
            {
                SetProperty(ref _IDTransient, value);
            }
        }

        /// <summary>
        /// Each half of a pair has its own setter, so setting V_Re then V_Im leaves a moment where
        /// one half is new and the other old; a reader between the two sets sees a mixed pair.
        /// </summary>
        public double V_Re
        {
            get => _V_Re;
            set
            {
                SetProperty(ref _V_Re, value);
            }
        }

        public double V_Im
        {
            get => _V_Im;
            set
            {
                SetProperty(ref _V_Im, value);
            }
        }

        public double J_Re
        {
            get => _J_Re;
            set
            {
                SetProperty(ref _J_Re, value);
            }
        }

        public double J_Im
        {
            get => _J_Im;
            set
            {
                SetProperty(ref _J_Im, value);
            }
        }

        public double I_Re
        {
            get => _I_Re;
            set
            {
                SetProperty(ref _I_Re, value);
            }
        }

        public double I_Im
        {
            get => _I_Im;
            set
            {
                SetProperty(ref _I_Im, value);
            }
        }

        public double E_Re
        {
            get => _E_Re;
            set
            {
                SetProperty(ref _E_Re, value);
            }
        }

        public double E_Im
        {
            get => _E_Im;
            set
            {
                SetProperty(ref _E_Im, value);
            }
        }
    }
}
