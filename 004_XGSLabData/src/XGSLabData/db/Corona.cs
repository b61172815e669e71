/*
 * Holds one project-scoped input record (IDProject) of named values: frequencies, rated voltage,
 * Rho, altitude and air values, rain intensity, conductor and bundle sizes, three x/h coordinate
 * pairs and integer model selectors. Every property setter routes through the base SetProperty.
 * The class has no calculations or checks, so ranges and units are whatever the reading code
 * expects.
 */
using PRIROBEXLibrary.Classes;
using XGSLabGlobals.Enums;

namespace XGSLabData.db
{
    public class Corona : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Explicit parameterless constructor that does nothing further: numbers start at 0, and
        /// Code and Configuration start at null.
        /// </summary>
        public Corona()
        {
        }

        private int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        private int _IDProject;
        public int IDProject
        {
            get { return _IDProject; }
            set
            {
                SetProperty(ref _IDProject, value);
            }
        }

        private string _Code;
        public string Code
        {
            get { return _Code; }
            set
            {
                SetProperty(ref _Code, value);
            }
        }

        /// <summary>
        /// Fq and Fq_RI are independent values; neither is derived from the other here.
        /// </summary>
        private double _Fq;
        public double Fq
        {
            get { return _Fq; }
            set { SetProperty(ref _Fq, value); }
        }

        private double _Fq_RI;
        public double Fq_RI
        {
            get { return _Fq_RI; }
            set { SetProperty(ref _Fq_RI, value); }
        }

        private double _Rated_Voltage;
        public double Rated_Voltage
        {
            get { return _Rated_Voltage; }
            set { SetProperty(ref _Rated_Voltage, value); }
        }

        private double _Rho;
        public double Rho
        {
            get { return _Rho; }
            set { SetProperty(ref _Rho, value); }
        }

        private double _Altitude;
        public double Altitude
        {
            get { return _Altitude; }
            set { SetProperty(ref _Altitude, value); }
        }

        private double _AirP;
        public double AirP
        {
            get { return _AirP; }
            set { SetProperty(ref _AirP, value); }
        }

        private double _AirT;
        public double AirT
        {
            get { return _AirT; }
            set { SetProperty(ref _AirT, value); }
        }

        private double _Rain_Intensity;
        public double Rain_Intensity
        {
            get { return _Rain_Intensity; }
            set { SetProperty(ref _Rain_Intensity, value); }
        }

        private double _d;
        public double d
        {
            get { return _d; }
            set { SetProperty(ref _d, value); }
        }

        /// <summary>
        /// n is the only integer among the geometry values, while d and d_bundle are doubles;
        /// nothing checks that n is positive.
        /// </summary>
        private int _n;
        public int n
        {
            get { return _n; }
            set { SetProperty(ref _n, value); }
        }

        private double _d_bundle;
        public double d_bundle
        {
            get { return _d_bundle; }
            set { SetProperty(ref _d_bundle, value); }
        }

        private double _Irregular_Factor;
        public double Irregular_Factor
        {
            get { return _Irregular_Factor; }
            set { SetProperty(ref _Irregular_Factor, value); }
        }

        /// <summary>
        /// The three x/h pairs are separate properties rather than a collection, so a fourth
        /// position would need new fields and properties.
        /// </summary>
        private double _x1;
        public double x1
        {
            get { return _x1; }
            set { SetProperty(ref _x1, value); }
        }

        private double _h1;
        public double h1
        {
            get { return _h1; }
            set { SetProperty(ref _h1, value); }
        }

        private double _x2;
        public double x2
        {
            get { return _x2; }
            set { SetProperty(ref _x2, value); }
        }

        private double _h2;
        public double h2
        {
            get { return _h2; }
            set { SetProperty(ref _h2, value); }
        }

        private double _x3;
        public double x3
        {
            get { return _x3; }
            set { SetProperty(ref _x3, value); }
        }

        private double _h3;
        public double h3
        {
            get { return _h3; }
            set { SetProperty(ref _h3, value); }
        }
        /// <summary>
        /// Configuration_Id and the Configuration string at the end are stored independently, so
        /// setting one does not update the other.
        /// </summary>
        private int _Configuration_Id;
        public int Configuration_Id
        {
            get { return _Configuration_Id; }
            set { SetProperty(ref _Configuration_Id, value); }
        }
        /// <summary>
        /// Loss_Model and RI_Model accept any int, since no enum conversion or range check is
        /// applied in this class.
        /// </summary>
        private int _Loss_Model;
        public int Loss_Model
        {
            get { return _Loss_Model; }
            set { SetProperty(ref _Loss_Model, value); }
        }
        private int _RI_Model;
        public int RI_Model
        {
            get { return _RI_Model; }
            set { SetProperty(ref _RI_Model, value); }
        }
        // Members the callers use that the table lacked
        /// <summary>Configuration name.</summary>
        private string _Configuration; public string Configuration { get => _Configuration; set => SetProperty(ref _Configuration, value); }
    }
}
