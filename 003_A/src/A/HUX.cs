using System.Numerics;
using ValvoZa.Classes.Support;

namespace A
{
    /// <summary>
    /// The soil medium BVN's image formulas take: 005's WrapperPPData under the name its callers use
    /// (MainWindow builds it with the same thirteen arguments); O and AN are its two complex values.
    /// </summary>
    public class HUX : WrapperPPData
    {
        public HUX(int iIndexA, int iIndexB, Complex[] iPhasorsA, double[] iValues, double ipdValueA, double ipdValueB, double ipdValueC, double ipdValueD, double ipdValueE, Complex[] iPhasorsB, Complex iComplexA, Complex iComplexB, bool ibFlag)
            : base(iIndexA, iIndexB, iPhasorsA, iValues, ipdValueA, ipdValueB, ipdValueC, ipdValueD, ipdValueE, iPhasorsB, iComplexA, iComplexB, ibFlag)
        {
        }

        public Complex O => ComplexA;

        public Complex AN => ComplexB;
    }
}
