using System.Numerics;

namespace A
{
    /// <summary>
    /// The constants the calculations read from the application object (IG.nk).
    /// </summary>
    public class PrjConstants
    {
        /// <summary>
        /// The imaginary unit j: PIN's 1/(1/R + jωCε0), HG's and BVN.2's √(jωμ0·jωε0), BVN.8's
        /// "imaginaryUnit", BVN.9's "_j".
        /// </summary>
        public Complex O => Complex.ImaginaryOne;
    }
}
