/*
 * Holds five parallel double arrays, each with one slot per element. Init allocates all five,
 * zero-filled, at the given size; the parameterless constructor leaves them null.
 */
using System;

namespace ValvoZa.Classes.Support
{
    [Serializable]
    public class TD_LC_TSV
    {
        public double[] v2d;
        public double[] ust;
        public double[] ut;
        public double[] uss;
        public double[] us;

        public TD_LC_TSV() {}

        public TD_LC_TSV(int nElem)
        {
            Init(nElem);
        }

        public void Init(int nElem)
        {
            v2d = new double[nElem];
            ust = new double[nElem];
            ut = new double[nElem];
            uss = new double[nElem];
            us = new double[nElem];
        }
    }
}
