/*
 * Computes the apparent resistivity that a layered soil model predicts for one measurement by
 * numerical integration. ApparentResistivity integrates the difference of two Kernel terms over
 * successive intervals of the given limits, extrapolates the tail of the running sum, and scales
 * the result by the top-layer resistivity. Kernel folds all layer contrasts into one value by a
 * recursion from the bottom layer upward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace A
{
    public static class LayeredSoilModel
    {
        public static double Tolerance = 1E-09;

        /// <summary>
        /// Each interval is mapped onto the nodes as x = half-width * node + midpoint and summed
        /// with the weights. The first interval uses nodes 0 to L-2 and later intervals use nodes 1
        /// to L-2. From the third interval on, the remaining tail is estimated as a geometric
        /// series: partials 4, 2, 1 give cumulative 7 plus 1 / (2 - 1), or 8. The loop stops once
        /// this estimate changes by less than Tolerance relatively.
        /// </summary>
        public static double ApparentResistivity(double spacingA, double spacingC, List<double> resistivities, List<double> thicknesses, double[] limits, double[] nodes, double[] weights)
        {
            double sum = 0.0;
            double result = 0.0;
            double[] partial = new double[limits.GetLength(0) - 1];
            double[] cumulative = new double[limits.GetLength(0) - 1];
            double extrapolated = 0.0;
            double previous = 0.0;
            try
            {
                for (int i = 0; i < limits.GetLength(0) - 1; i++)
                {
                    double start = limits[i];
                    double end = limits[i + 1];
                    sum = 0.0;
                    for (int j = Math.Min(i + 1, 2); j <= nodes.GetLength(0) - 1; j++)
                    {
                        double x = 0.5 * (end - start) * nodes[j - 1] + 0.5 * (end + start);
                        double near = LayeredSoilModel.Kernel(x / spacingC, resistivities, thicknesses);
                        double far = LayeredSoilModel.Kernel(x / (spacingA + spacingC), resistivities, thicknesses);
                        sum += weights[j - 1] * (near / spacingC - far / (spacingA + spacingC)) * TE.FN(x);
                    }

                    partial[i] = sum * (end - start) / 2.0;
                    if (i > 0)
                    {
                        cumulative[i] = cumulative[i - 1] + partial[i];
                    }
                    else
                    {
                        cumulative[i] = partial[i];
                    }

                    if (i >= 1 && Complex.Abs(cumulative[i] - cumulative[i - 1]) / Complex.Abs(cumulative[i]) < 1E-100)
                    {
                        extrapolated = cumulative[i];
                        break;
                    }

                    if (i >= 2)
                    {
                        extrapolated = cumulative[i] - Math.Pow(partial[i], 2.0) / (partial[i] - partial[i - 1]);
                        if (Complex.Abs(extrapolated - previous) / Complex.Abs(extrapolated) < LayeredSoilModel.Tolerance)
                        {
                            break;
                        }

                        previous = extrapolated;
                    }
                }
            }
            catch (Exception innerException)
            {
                throw new Exception(SIX.O(1308), innerException);
            }

            // With a = spacingA and c = spacingC, the result is ρ1 + 2ρ1 c(a + c) / a times the
            // integral; if no estimate was made, it is just ρ1.
            result = resistivities[0] + 2.0 * resistivities[0] * spacingC * (spacingA + spacingC) / spacingA * extrapolated;
            return result;
        }

        /// <summary>
        /// Needs at least two layers. It starts from the deepest contrast (ρk - ρk-1) / (ρk + ρk-1)
        /// and combines it upward with each middle layer's contrast and exp(-2λh). It returns R e /
        /// (1 - R e) with e = exp(-2λh0). Example: two layers of 100 and 300 give R = 0.5.
        /// </summary>
        public static double Kernel(double lambda, List<double> resistivities, List<double> thicknesses)
        {
            int count = resistivities.Count();
            double reflection = 0.0;
            double result = 0.0;
            for (int k = count - 1; k >= 0; k--)
            {
                if (k == count - 1)
                {
                    reflection = (resistivities[k] - resistivities[k - 1]) / (resistivities[k] + resistivities[k - 1]);
                }

                if (k >= 1 && k <= count - 2)
                {
                    double coefficient = (resistivities[k] - resistivities[k - 1]) / (resistivities[k] + resistivities[k - 1]);
                    double attenuation = Math.Exp(-2.0 * lambda * thicknesses[k]);
                    reflection = (coefficient + reflection * attenuation) / (1.0 + coefficient * reflection * attenuation);
                }

                if (k == 0)
                {
                    double attenuation = Math.Exp(-2.0 * lambda * thicknesses[k]);
                    result = reflection * attenuation / (1.0 - reflection * attenuation);
                }
            }

            return result;
        }
    }
}
