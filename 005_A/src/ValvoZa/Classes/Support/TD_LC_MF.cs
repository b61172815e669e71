/*
 * Wraps one double array, b2d, with one slot per element. The parameterless constructor leaves it
 * null.
 */
using System;

namespace ValvoZa.Classes.Support
{
    [Serializable]
    public class TD_LC_MF
    {
        public double[] b2d;

        public TD_LC_MF()
        {

        }

        public TD_LC_MF(int nElem)
        {
            b2d = new double[nElem];
        }
    }
}
