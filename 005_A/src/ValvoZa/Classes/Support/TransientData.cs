/*
 * Holds three doubles, F, Pu_Re and Pu_Im, and raises INotifyPropertyChanged.PropertyChanged from
 * each setter with a name taken from A.SIX.O. Values given to the full constructor do not trigger
 * the event.
 */
using System.ComponentModel;

namespace ValvoZa.Classes.Support
{
    public class TransientData : INotifyPropertyChanged
    {
        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised. Every setter calls
            // this, even when the new value equals the old one.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private double mdF;
        public double F
        {
            get
            {
                return mdF;
            }
            set
            {
                mdF = value;
                OnPropertyChanged(A.SIX.O(17265));
            }
        }

        private double mdPu_Re;
        public double Pu_Re
        {
            get
            {
                return mdPu_Re;
            }
            set
            {
                mdPu_Re = value;
                OnPropertyChanged(A.SIX.O(17268));
            }
        }

        private double mdPu_Im;
        public double Pu_Im
        {
            get
            {
                return mdPu_Im;
            }
            set
            {
                mdPu_Im = value;
                OnPropertyChanged(A.SIX.O(17279));
            }
        }

        #endregion

        #region Constructors

        public TransientData()
        {
        }

        public TransientData(double dF, double dRe_pu, double dIm_pu)
        {
            // This writes the backing fields directly, so construction raises no PropertyChanged
            // events.
            mdF = dF;
            mdPu_Re = dRe_pu;
            mdPu_Im = dIm_pu;
        }
        #endregion
    }
}
