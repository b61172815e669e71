using System.Numerics;

namespace A
{
    /// <summary>
    /// A calculation line: its length (JN), its sampling step (EN) and whether the surface covering
    /// layer (SCL) applies (O); the start point's y and z (AN, NN), its heading (XN) and tilt (FN),
    /// as 005's line drawing (XEX.6, BEX) reads them. That code also reads the start x as O, which
    /// here is the SCL flag 003's callers (MVN) read; the start x, injection, name, reference value
    /// and the last two application values are taken by the constructor but kept by nothing.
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
        }
    }
}
