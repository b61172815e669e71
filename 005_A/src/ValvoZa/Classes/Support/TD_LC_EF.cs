/*
 * Wraps one double array, e2d, with one slot per element. The parameterless constructor leaves it
 * null.
 */
using System;

namespace ValvoZa.Classes.Support
{
    [Serializable]
    public class TD_LC_EF
    {
        public double[] e2d;

        public TD_LC_EF()
        {

        }

        public TD_LC_EF(int nElem)
        {
            e2d = new double[nElem];
        }
    }
}
