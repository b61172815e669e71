using System;

namespace A
{
    /// <summary>
    /// Base of the soil fitter: the bounded trust-region least-squares solver (<see cref="XCSolver"/>)
    /// and whether the fitter reports its steps.
    /// </summary>
    public class XC : XCSolver
    {
        /// <summary>True when the fitter writes its steps to the console.</summary>
        public bool O { get; set; }

        public XC()
        {
        }

        public XC(bool verbose)
        {
            O = verbose;
        }
    }
}
