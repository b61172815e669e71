/*
 * Holds one row of numbers for a project and zone: an integer idx, doubles h and z, and four
 * doubles Rho_lf, Epsr_hf, Rho_eff and Epsr_eff. Each setter forwards to SetProperty and stores
 * values unchecked. Enabled, declared last, is a plain bool, so a new row starts with Enabled
 * false, unlike the nullable Enabled on Shape3D.
 */
namespace XGSLabData.db
{
    public class SoilLayerItemInit : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _IDZone;
        /// <summary>
        /// idx is not checked for uniqueness within an IDZone, so two rows may share the same
        /// value.
        /// </summary>
        int _idx;
        double _h;
        double _z;
        double _Rho_lf;
        double _Epsr_hf;
        double _Rho_eff;
        double _Epsr_eff;

        public SoilLayerItemInit()
        {
        }

        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public int IDZone { get => _IDZone; set { SetProperty(ref _IDZone, value); } }

        public int idx { get => _idx; set { SetProperty(ref _idx, value); } }

        /// <summary>
        /// h and z are stored independently, and neither is derived from the other here, so the
        /// caller must keep them consistent.
        /// </summary>
        public double h { get => _h; set => SetProperty(ref _h, value); }

        public double z { get => _z; set => SetProperty(ref _z, value); }

        public double Rho_lf { get => _Rho_lf; set { SetProperty(ref _Rho_lf, value); } }

        public double Epsr_hf { get => _Epsr_hf; set { SetProperty(ref _Epsr_hf, value); } }

        public double Rho_eff { get => _Rho_eff; set => SetProperty(ref _Rho_eff, value); }

        public double Epsr_eff { get => _Epsr_eff; set { SetProperty(ref _Epsr_eff, value); } }
        // Members the callers use that the table lacked
        /// <summary>Layer row in use.</summary>
        private bool _Enabled; public bool Enabled { get => _Enabled; set => SetProperty(ref _Enabled, value); }
    }
}
