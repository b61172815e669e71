using System.Numerics;

namespace A
{
    /// <summary>
    /// A calculation line: its length (JN), its sampling step (EN) and whether the surface covering
    /// layer (SCL) applies (O); the start point (X, AN, NN), its heading (XN) and tilt (FN), as 005's
    /// line drawing (XEX.SoilChart, BEX) reads them; the name, reference value and the last two application
    /// values (ly, lz, mb, mc), which CEX's legend hands BEX's reference block. The injection is
    /// taken by the constructor but kept by nothing.
    /// </summary>
    public class WUX
    {
        public double JN;
        public double EN;
        public bool O;
        public double AN;
        public double NN;
        public double XN;
        public double FN;
        /// <summary>The start x (constructor parameter x), read by 005's line drawing (XEX.SoilChart, BEX).</summary>
        public double X;
        /// <summary>
        /// The name, reference value and the two application flags (constructor parameters name,
        /// reference, kn, wn): CEX passes them in this order to BEX.O(Graphics, module, string,
        /// Complex, bool, bool, ref row), the reference block of the legend.
        /// </summary>
        public string ly;
        public Complex lz;
        public bool mb;
        public bool mc;

        public WUX(double x, double y, double z, double alfa, double beta, double length, double step,
            int numInj, string name, Complex reference, bool scl, bool kn, bool wn)
        {
            JN = length;
            EN = step;
            O = scl;
            AN = y;
            NN = z;
            XN = alfa;
            FN = beta;
            X = x;
            ly = name;
            lz = reference;
            mb = kn;
            mc = wn;
        }
    }
}
