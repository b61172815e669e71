using System;
using System.Collections.Generic;

namespace A
{
    public static partial class UG
    {
        // The range folds of BVN.ColourRange's result graphs (rows DistributionChartValues, lines JLX at the same index).
        /// <summary>
        /// Folds the element rows into the range: for each row, each part asked for (module, real,
        /// imaginary) that is above max or below min replaces it, and the row's line becomes the line
        /// of that extreme. Max and min come in as sentinels, so the first value replaces both.
        /// </summary>
        public static void O(List<JLX> lines, List<DistributionChartValues> values, ref double max, ref double min, bool modulus, bool real, bool imaginary, ref JLX lineMax, ref JLX lineMin)
        {
            for (int i = 0; i < values.Count; i++)
            {
                if (modulus)
                    Fold(values[i].Value, lines[i], ref max, ref min, ref lineMax, ref lineMin);
                if (real)
                    Fold(values[i].Real, lines[i], ref max, ref min, ref lineMax, ref lineMin);
                if (imaginary)
                    Fold(values[i].Imaginary, lines[i], ref max, ref min, ref lineMax, ref lineMin);
            }
        }

        /// <summary>
        /// The force rows' fold: each component whose plot switch is on (module, x, y, z) counts.
        /// </summary>
        public static void O(List<JLX> lines, List<DistributionChartValues> values, ref double max, ref double min, List<bool> plot, ref JLX lineMax, ref JLX lineMin, bool checkComplex)
        {
            // Every caller passes false; what the complex check does is in no file.
            if (checkComplex)
                throw new NotSupportedException("UG.O(lines, forces, ..., checkComplex): the complex check of the force range is in no file");
            for (int i = 0; i < values.Count; i++)
                for (int k = 0; k < values[i].Forces.Length && k < plot.Count; k++)
                    if (plot[k])
                        Fold(values[i].Forces[k], lines[i], ref max, ref min, ref lineMax, ref lineMin);
        }

        /// <summary>
        /// The leakage current range (BVN.ColourRange): besides the range it gives the estimated maximum
        /// (GResults.EstMax) from the rows' diameters and soil values.
        /// </summary>
        public static void O(List<JLX> lines, List<DistributionChartValues> values, ref double max, ref double min, ref double estimatedMax, bool modulus, bool real, bool imaginary, ref JLX lineMax, ref JLX lineMin, PRIROBEXLibrary.Enums.ProjectUnits units)
        {
            // The estimated maximum's rule is in no file.
            throw new NotSupportedException("UG.O(lines, leakage, ..., estimatedMax, ...): the estimated maximum of the leakage current is in no file");
        }

        /// <summary>
        /// The leakage current density range (BVN.ColourRange): as the leakage current range, with its
        /// estimated maximum.
        /// </summary>
        public static void AN(List<JLX> lines, List<DistributionChartValues> values, ref double max, ref double min, ref double estimatedMax, bool modulus, bool real, bool imaginary, ref JLX lineMax, ref JLX lineMin, PRIROBEXLibrary.Enums.ProjectUnits units)
        {
            // The estimated maximum's rule is in no file.
            throw new NotSupportedException("UG.AN(lines, leakage density, ..., estimatedMax, ...): the estimated maximum of the leakage current density is in no file");
        }

        private static void Fold(double value, JLX line, ref double max, ref double min, ref JLX lineMax, ref JLX lineMin)
        {
            if (value > max)
            {
                max = value;
                lineMax = line;
            }
            if (value < min)
            {
                min = value;
                lineMin = line;
            }
        }
    }
}
