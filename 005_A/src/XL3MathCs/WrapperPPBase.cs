using System.Numerics;

namespace XL3MathCs
{
    /// <summary>Base of the post-processing wrappers: four coordinates and a value, or a row of values.</summary>
    public class WrapperPPBase
    {
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; }
        public Complex? Val { get; set; }
        public float[] Values { get; set; }

        public WrapperPPBase(double a, double b, double c, double d, Complex? val)
        {
            A = a;
            B = b;
            C = c;
            D = d;
            Val = val;
        }

        public WrapperPPBase(float[] values)
        {
            Values = values;
        }
    }
}
