using System.Numerics;

namespace A
{
    /// <summary>
    /// A calculation line: its length (JN), its sampling step (EN) and whether the surface covering
    /// layer (SCL) applies (O). The start point, angles, injection, name, reference value and the
    /// last two application values are taken by the constructor but read by no caller.
    /// </summary>
    public class WUX
    {
        public double JN;
        public double EN;
        public bool O;

        public WUX(double x, double y, double z, double alfa, double beta, double length, double step,
            int numInj, string name, Complex reference, bool scl, bool kn, bool wn)
        {
            JN = length;
            EN = step;
            O = scl;
        }
    }
}
