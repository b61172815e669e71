/*
 * Compares LayeredSoilModel's apparent resistivity for two layers with a direct sum of the Wenner
 * series, for both upward and downward resistivity steps.
 */
using System;
using System.Collections.Generic;
using A;
using Xunit;

namespace Tests.Part005
{
    public class LayeredSoilTests
    {
        // Two-layer Wenner sounding, spacing a: rho1 [1 + 4 sum k^n (1/sqrt(1+(2nh/a)^2) - 1/sqrt(4+(2nh/a)^2))].
        static double Wenner(double rho1, double rho2, double h, double a)
        {
            // k = (300 − 100)/(300 + 100) = 0.5 for the first two cases and (50 − 500)/550 ≈ −0.82
            // for the last. |k| < 1 makes the series converge, and the sum is cut off after 1999
            // terms.
            double k = (rho2 - rho1) / (rho2 + rho1), sum = 0;
            for (int n = 1; n < 2000; n++)
            {
                double q = 2 * n * h / a;
                sum += Math.Pow(k, n) * (1 / Math.Sqrt(1 + q * q) - 1 / Math.Sqrt(4 + q * q));
            }
            return rho1 * (1 + 4 * sum);
        }

        [Theory]
        [InlineData(100.0, 300.0, 2.0, 1.0)]
        [InlineData(100.0, 300.0, 2.0, 10.0)]
        [InlineData(500.0, 50.0, 1.5, 6.0)]
        public void ApparentResistivityMatchesTwoLayerWenner(double rho1, double rho2, double h, double a)
        {
            double rho = LayeredSoilModel.ApparentResistivity(a, a, new List<double> { rho1, rho2 }, new List<double> { h }, ApparentResistivityQuadrature.NN, ApparentResistivityQuadrature.O, ApparentResistivityQuadrature.AN);
            // Agreement is required to four decimal places.
            Assert.Equal(Wenner(rho1, rho2, h, a), rho, 4);
        }
    }
}
