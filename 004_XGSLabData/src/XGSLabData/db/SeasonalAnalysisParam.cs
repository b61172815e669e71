/*
 * Groups ten doubles with short names for one project, together with an integer IDSoilMat key.
 * Each setter forwards to SetProperty, and no value is checked or derived from another, so the
 * fields can be set in any order. All start at 0 after the empty constructor.
 */
namespace XGSLabData.db
{
    public class SeasonalAnalysisParam : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        /// <summary>
        /// IDSoilMat is a non-nullable int, so 0 is its value when no key has been set.
        /// </summary>
        int _IDSoilMat;
        double _tmaa;
        double _tadd;
        double _tmag;
        /// <summary>
        /// None of these doubles is computed from the others, and zero or negative values are
        /// stored as given.
        /// </summary>
        double _A;
        double _ts;
        double _tm;
        double _tc;
        double _dff;
        double _hfr;

        public SeasonalAnalysisParam()
        {
        }

        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public int IDSoilMat { get => _IDSoilMat; set { SetProperty(ref _IDSoilMat, value); } }

        public double tmaa { get => _tmaa; set { SetProperty(ref _tmaa, value); } }

        public double tadd { get => _tadd; set { SetProperty(ref _tadd, value); } }

        public double tmag { get => _tmag; set { SetProperty(ref _tmag, value); } }

        public double A { get => _A; set { SetProperty(ref _A, value); } }

        public double ts { get => _ts; set { SetProperty(ref _ts, value); } }

        public double tm { get => _tm; set { SetProperty(ref _tm, value); } }

        public double tc { get => _tc; set { SetProperty(ref _tc, value); } }

        public double dff { get => _dff; set { SetProperty(ref _dff, value); } }

        public double hfr { get => _hfr; set { SetProperty(ref _hfr, value); } }
    }
}
