/*
 * Holds one resistivity measurement record: an identifier, two values named A and C, the measured
 * specific resistance, a count NumAC and an enabled flag, all set once by the constructor.
 */
namespace A
{
    public class ResistivityMeasurement
    {
        #region Properties

        private int miID;
        public int ID
        {
            get
            {
                return miID;
            }
            set
            {
                miID = value;
            }
        }

        private double mdA;
        public double A
        {
            get
            {
                return mdA;
            }
            set
            {
                mdA = value;
            }
        }

        private double mdC;
        public double C
        {
            get
            {
                return mdC;
            }
            set
            {
                mdC = value;
            }
        }

        private double mdRhoM; // Specific resistance [Ohm x m]
        public double RhoM
        {
            get
            {
                return mdRhoM;
            }
            set
            {
                mdRhoM = value;
            }
        }

        private int miNumAC;
        public int NumAC
        {
            get
            {
                return miNumAC;
            }
            set
            {
                miNumAC = value;
            }
        }

        /// <summary>
        /// The initial false only matters if the field is read before the constructor runs, because
        /// the one constructor here always overwrites it with lEnabled.
        /// </summary>
        private bool miEnabled = false;
        public bool Enabled
        {
            get
            {
                return miEnabled;
            }
            set
            {
                miEnabled = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// nNumAC defaults to 1 when omitted, so new ResistivityMeasurement(1, 2.0, 6.0, 100.0,
        /// true) stores NumAC = 1. No argument is range-checked.
        /// </summary>
        public ResistivityMeasurement(int id, double dA, double dC, double dRho_m, bool lEnabled, int nNumAC = 1)
        {
            ID = id;
            A = dA;
            C = dC;
            RhoM = dRho_m;
            Enabled = lEnabled;
            NumAC = nNumAC;
        }

        #endregion
    }
}
