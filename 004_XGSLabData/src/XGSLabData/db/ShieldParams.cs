/*
 * Stores one project's settings as an int CalcMethod, three doubles StrokeCurrent, StrikeDist and
 * SafetyToll, and three int codes; each setter calls SetProperty and checks no value.
 */
namespace XGSLabData.db
{
    public class ShieldParams : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _CalcMethod;
        /// <summary>
        /// The three doubles are independent, and none is computed from another here, so changing
        /// one leaves the others unchanged.
        /// </summary>
        double _StrokeCurrent;
        double _StrikeDist;
        double _SafetyToll;
        /// <summary>
        /// ShieldingPart, FragmShieldA and SoilTypeShieldA are plain ints with no range or enum
        /// check, and each defaults to 0.
        /// </summary>
        int _ShieldingPart;
        int _FragmShieldA;
        int _SoilTypeShieldA;

        public ShieldParams()
        {
        }

        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public int CalcMethod { get => _CalcMethod; set { SetProperty(ref _CalcMethod, value); } }

        public double StrokeCurrent { get => _StrokeCurrent; set { SetProperty(ref _StrokeCurrent, value); } }

        public double StrikeDist { get => _StrikeDist; set { SetProperty(ref _StrikeDist, value); } }

        public double SafetyToll { get => _SafetyToll; set { SetProperty(ref _SafetyToll, value); } }

        public int ShieldingPart { get => _ShieldingPart; set => SetProperty(ref _ShieldingPart, value); }

        public int FragmShieldA { get => _FragmShieldA; set { SetProperty(ref _FragmShieldA, value); } }

        public int SoilTypeShieldA { get => _SoilTypeShieldA; set { SetProperty(ref _SoilTypeShieldA, value); } }
    }
}
