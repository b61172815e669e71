using System;
using System.Numerics;

namespace A
{
    public static partial class UG
    {
        /// <summary>
        /// Mutual earth-return impedance per unit length of two buried conductors at a distance,
        /// at depths z1 and z2 (BVN.CableMatrix's cable cell matrix).
        /// </summary>
        public static Complex AN(IApplication project, double omega, double mu0, double rho, double distance, double z1, double z2, Complex propagation)
        {
            // The mutual earth-return impedance is in no file.
            throw new NotSupportedException("UG.AN(project, omega, mu0, rho, d, z1, z2, gamma): the mutual earth-return impedance is in no file");
        }

        /// <summary>
        /// A line conductor's impedance per unit length from its link properties at the line's
        /// temperature, used when the library gives no r and l (BVN.NetsChains).
        /// </summary>
        public static Complex NN(IApplication project, XGSLabData.Classes.Support.LinkProperties link, double temperature)
        {
            // The conductor impedance from its materials and geometry is in no file.
            throw new NotSupportedException("UG.NN(project, link, temperature): the conductor impedance is in no file");
        }

        /// <summary>
        /// The value PIN keeps on the application object (IApplication.rl) for a soil that is neither four-layer nor
        /// multi-zone, from the calculation's layers and its gim data, before the workers run.
        /// </summary>
        public static object O(System.Collections.Generic.List<XGSLabData.db.SoilLayerItems> layers, object data, IApplication app)
        {
            // What is worked out from the layers for the other soil models is in no file.
            throw new NotSupportedException("UG.O(layers, data, app): the soil value of the other soil models is in no file.");
        }
    }
}
