using System;
using System.Numerics;

namespace XGSLab.Classes
{
    /// <summary>
    /// Result of one element for one transient step: leakage current J, potential V, current I,
    /// field E, and the element's impedance at that step.
    /// </summary>
    [Serializable]
    public class TDResItem
    {
        public TDResItem(int idElement, int idFreq, Complex j, Complex v, Complex i, Complex e, Complex z)
        {
            IDElement = idElement;
            IDFreq = idFreq;
            J = j;
            V = v;
            I = i;
            E = e;
            Z = z;
        }

        public int IDElement { get; set; }
        public int IDFreq { get; set; }
        public Complex J { get; set; }
        public Complex V { get; set; }
        public Complex I { get; set; }
        public Complex E { get; set; }
        public Complex Z { get; set; }
    }
}
