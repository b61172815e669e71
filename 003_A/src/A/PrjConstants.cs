using System.Numerics;

namespace A
{
    /// <summary>
    /// The constants the calculations read from the application object (IApplication.nk).
    /// </summary>
    public class PrjConstants
    {
        /// <summary>
        /// The imaginary unit j: PIN's 1/(1/R + jωCε0), HG's and BVN.SoilEditorsGraphs's √(jωμ0·jωε0), BVN.CableMatrix's
        /// "imaginaryUnit", BVN.NetsChains's "_j".
        /// </summary>
        public Complex O => Complex.ImaginaryOne;

        /// <summary>
        /// The program's designation, which the charts print in their header (ChartSettings's Desig, drawn by XEX_B);
        /// the product name, as the program's message captions (VL) show it.
        /// </summary>
        public string AN => System.Windows.Forms.Application.ProductName;
    }
}
