using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The values of a distribution chart along the conductors: module, real and imaginary value
    /// of each element (or the force components), the extreme values (me largest, mg smallest),
    /// the chart range (XN lower, mi upper) and the lines where the extremes lie (mf at me, mh at
    /// mg). Built by the distribution views (MainWindow.Results, MainWindow.Distribution) and drawn by CEX and XEX.
    /// </summary>
    public class DistributionChartValues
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

        public DistributionChartValues(List<double> values, List<double> realValues, List<double> imaginaryValues, double max, double min, double maxRange, double minRange, JLX lineMax, JLX lineMin)
        {
            PhasorModList = values;
            PhasorReList = realValues;
            PhasorImList = imaginaryValues;
            Set(max, min, maxRange, minRange, lineMax, lineMin);
        }

        public DistributionChartValues(ERX<float> forces, double max, double min, double maxRange, double minRange, JLX lineMax, JLX lineMin)
        {
            EMagnForceOfLinPar = forces;
            Set(max, min, maxRange, minRange, lineMax, lineMin);
        }

        // One element's row, as BVN.ColourRange's result-graph range builds them (UG.O folds the rows).
        /// <summary>The element's value: module, real and imaginary part.</summary>
        public double Value;
        public double Real;
        public double Imaginary;
        /// <summary>The element's diameter (cs_d_m) and the soil value at the element (BVN.O(ig, soil, element, layers, zones)).</summary>
        public double Diameter;
        public System.Numerics.Complex Soil;
        /// <summary>The element's force components per unit length: module, x, y, z.</summary>
        public float[] Forces;

        /// <summary>One element's row (BVN.ColourRange): module, real and imaginary value, diameter and soil value.</summary>
        public DistributionChartValues(double value, double real, double imaginary, double diameter, System.Numerics.Complex soil)
        {
            Value = value;
            Real = real;
            Imaginary = imaginary;
            Diameter = diameter;
            Soil = soil;
        }

        /// <summary>One element's force row (BVN.ColourRange); the caller reuses its buffer, so it is copied.</summary>
        public DistributionChartValues(float[] forces)
        {
            Forces = (float[])forces.Clone();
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
