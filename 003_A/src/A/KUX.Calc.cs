using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The values of a distribution chart along the conductors: module, real and imaginary value
    /// of each element (or the force components), the extreme values (me largest, mg smallest),
    /// the chart range (XN lower, mi upper) and the lines where the extremes lie (mf at me, mh at
    /// mg). Built by the distribution views (XW.4, XW.5) and drawn by CEX and XEX.
    /// </summary>
    public class KUX
    {
        public List<double> PhasorModList;
        public List<double> PhasorReList;
        public List<double> PhasorImList;
        public ERX<float> EMagnForceOfLinPar;
        public double me;
        public double mg;
        public double mi;
        public double XN;
        public JLX mf;
        public JLX mh;

        public KUX(List<double> values, List<double> realValues, List<double> imaginaryValues, double max, double min, double maxRange, double minRange, JLX lineMax, JLX lineMin)
        {
            PhasorModList = values;
            PhasorReList = realValues;
            PhasorImList = imaginaryValues;
            Set(max, min, maxRange, minRange, lineMax, lineMin);
        }

        public KUX(ERX<float> forces, double max, double min, double maxRange, double minRange, JLX lineMax, JLX lineMin)
        {
            EMagnForceOfLinPar = forces;
            Set(max, min, maxRange, minRange, lineMax, lineMin);
        }

        private void Set(double max, double min, double maxRange, double minRange, JLX lineMax, JLX lineMin)
        {
            me = max;
            mg = min;
            mi = maxRange;
            XN = minRange;
            mf = lineMax;
            mh = lineMin;
        }
    }
}
