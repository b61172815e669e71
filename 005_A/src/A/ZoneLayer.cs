/*
 * Describes one layer of a zone: its thickness, a low-frequency resistivity, a high-frequency
 * relative permittivity, and an effective resistivity and permittivity. The full constructor
 * copies each argument into its property unchanged, with no unit conversion or range check. The
 * parameterless constructor leaves the ids and all doubles at 0.
 */
namespace A
{
    public class ZoneLayer
    {
        #region Properties

        private int miIDX;
        public int idx
        {
            get
            {
                return miIDX;
            }
            set
            {
                miIDX = value;
            }
        }

        private int miIDZone;
        public int IDZone
        {
            get
            {
                return miIDZone;
            }
            set
            {
                miIDZone = value;
            }
        }

        /// <summary>
        /// This field backs H, the layer thickness in metres, and no other property reads or writes
        /// it.
        /// </summary>
        private double mdA; // Thickness [m]
        public double H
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

        private double mdrhoLF; // low_frequency specific resistance [Ohm x m]
        public double Rho_lf
        {
            get
            {
                return mdrhoLF;
            }
            set
            {
                mdrhoLF = value;
            }
        }

        private double medrHF; // high frequency relative permittivity
        public double Epsr_hf
        {
            get
            {
                return medrHF;
            }
            set
            {
                medrHF = value;
            }
        }

        /// <summary>
        /// Rho_eff and Epsr_eff are stored apart from Rho_lf and Epsr_hf, and nothing here derives
        /// one pair from the other. A caller that changes one value must update the others itself
        /// if they are meant to agree.
        /// </summary>
        private double mdrho_eff;
        public double Rho_eff
        {
            get
            {
                return mdrho_eff;
            }
            set
            {
                mdrho_eff = value;
            }
        }

        private double medr_eff;
        public double Epsr_eff
        {
            get
            {
                return medr_eff;
            }
            set
            {
                medr_eff = value;
            }
        }
        #endregion

        #region Constructors

        public ZoneLayer()
        {

        }

        public ZoneLayer(int id, int IDZone, double dh, double dRho_lf_Ohm_x_m, double depsrHF, double dRho_eff_Ohm_x_m, double depsr_eff)
        {
            idx = id;
            this.IDZone = IDZone;
            H = dh;
            Rho_lf = dRho_lf_Ohm_x_m;
            Epsr_hf = depsrHF;
            Rho_eff = dRho_eff_Ohm_x_m;
            Epsr_eff = depsr_eff;
        }

        #endregion
    }
}
