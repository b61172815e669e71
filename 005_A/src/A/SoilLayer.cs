/*
 * Describes one soil layer of a zone: its resistivity and relative permittivity, its thickness and
 * depth, and the resistivity and thickness of a superficial layer. The full constructor stores
 * each value as given except the superficial thickness, which it converts from millimetres to
 * metres. The parameterless constructor leaves idlayer and idzone at 1 and every double at 0.
 */
namespace A
{
    public class SoilLayer
    {
        #region Properties

        /// <summary>
        /// The start value is 1 rather than 0, so a layer made with the parameterless constructor
        /// still carries layer and zone number 1.
        /// </summary>
        private int miIDLayer = 1;
        public int idlayer
        {
            get
            {
                return miIDLayer;
            }
            set
            {
                miIDLayer = value;
            }
        }

        private int miidzone = 1;
        public int idzone
        {
            get
            {
                return miidzone;
            }
            set
            {
                miidzone = value;
            }
        }

        private double mdRho; // Soil Specific Resistance [Ohm.m]
        public double rho
        {
            get
            {
                return mdRho;
            }
            set
            {
                mdRho = value;
            }
        }

        private double mdEpsr; // Soil Relative Dielectric Constant [1]
        public double eps
        {
            get
            {
                return mdEpsr;
            }
            set
            {
                mdEpsr = value;
            }
        }

        private double mdh; // Layer Thickness [m]
        public double h
        {
            get
            {
                return mdh;
            }
            set
            {
                mdh = value;
            }
        }

        private double mdz; // Layer Depth [m]
        public double z
        {
            get
            {
                return mdz;
            }
            set
            {
                mdz = value;
            }
        }

        private double mdrhos; // Superficial Layer Specific Resistance [Ohm.m]
        public double rhos
        {
            get
            {
                return mdrhos;
            }
            set
            {
                mdrhos = value;
            }
        }

        private double mdhs_m; // Superficial Layer Thickness [m]
        public double hs_m
        {
            get
            {
                return mdhs_m;
            }
            set
            {
                mdhs_m = value;
            }
        }

        #endregion

        #region Constructors

        public SoilLayer()
        {

        }

        public SoilLayer(int idlayer, int idzone, double dRho_Ohm_x_m, double
          depsr, double dh, double dz, double dRhos_Ohm_x_m, double dhs_mm)
        {
            this.idlayer = idlayer;
            this.idzone = idzone;
            rho = dRho_Ohm_x_m;
            eps = depsr;
            h = dh;
            z = dz;
            rhos = dRhos_Ohm_x_m;
            // This is the only argument that gets converted: dhs_mm = 150 gives hs_m = 0.15.
            // Setting hs_m directly skips the conversion, so a value written to the property must
            // already be in metres.
            hs_m = dhs_mm / 1000.0; // mm --> m
        }

        #endregion
    }
}
