using System;
using System.Collections.Generic;
using System.Numerics;
using A;
using Xunit;

namespace Tests.Part005
{
    public class FieldKernelTests
    {
        const double Mu0 = 4e-7 * Math.PI;

        // A 1 km straight wire 10 m above a nearly insulating soil, cut into 1 m segments
        // (z grows downwards, so air is z < 0). Beside its middle the flux density is the
        // infinite-wire value mu0 I / (2 pi r), along z only (within the kernel's point-source
        // approximation beyond HFXCalc.XN segment lengths, about 0.2 %).
        [Theory]
        [InlineData(2.0)]
        [InlineData(0.3)]
        public void LongWireInAirGivesInfiniteWireField(double r)
        {
            var segments = new List<JLX>();
            for (int i = -500; i < 500; i++)
                segments.Add(new JLX(i, 0, -10, i + 1, 0, -10));
            var currents = new Complex[segments.Count + 1, 2];
            for (int i = 1; i <= segments.Count; i++)
                currents[i, 1] = 200.0;
            double omega = 2 * Math.PI * 50;
            Complex soil = Complex.Sqrt(new Complex(0, omega * Mu0 * 1e-12));
            Complex air = new Complex(0, omega / 299792458.0);

            Complex[] b = JUX.O(Mu0, 50, 0.5, r, -10, 0, Complex.Zero, soil, air, currents, segments);

            double expected = Mu0 * 200 / (2 * Math.PI * r);
            Assert.Equal(expected, b[2].Magnitude, expected * 0.005);
            Assert.True(b[0].Magnitude + b[1].Magnitude < 1e-9);
        }
        // Same wire, electric field: no leakage, so only the induced part -j omega mu I/(4 pi)
        // times the filament potentials of the wire minus its complex image (Carson's ground
        // return at complex depth 2/sqrt(gs^2 - ga^2)) is left, along the wire.
        [Fact]
        public void LongWireInAirGivesInducedFieldOfWireAndComplexImage()
        {
            var segments = new List<JLX>();
            for (int i = -500; i < 500; i++)
                segments.Add(new JLX(i, 0, -10, i + 1, 0, -10));
            int n = segments.Count + 1;
            var currents = new Complex[n, 2];
            var leakage = new Complex[n, 2];
            var denominators = new Complex[n, 2];
            for (int i = 1; i < n; i++)
            {
                currents[i, 1] = 200.0;
                denominators[i, 1] = double.PositiveInfinity;
            }
            double omega = 2 * Math.PI * 50, r = 2.0;
            Complex soil = Complex.Sqrt(new Complex(0, omega * Mu0 * 1.0));
            Complex air = new Complex(0, omega / 299792458.0);

            Complex[] e = JUX.O(Mu0, 50, 0.5, r, -10, 0, 100.0, new int[n, 2], new Complex[] { 0.0 }, soil, air, currents, leakage, denominators, new Complex[n, 2], segments);

            Complex depth = 2.0 / Complex.Sqrt(soil * soil - air * air);
            Complex imageSquared = r * r + Complex.Pow(-20.0 - depth, 2);
            Func<Complex, Complex> line = rho2 => Complex.Log((499.5 + Complex.Sqrt(499.5 * 499.5 + rho2)) / (-500.5 + Complex.Sqrt(500.5 * 500.5 + rho2)));
            Complex expected = new Complex(0, -omega * Mu0 * 200 / (4 * Math.PI)) * (line(r * r) - line(imageSquared));
            Assert.Equal(0, (e[0] - expected).Magnitude, expected.Magnitude * 0.005);
            Assert.True(e[1].Magnitude + e[2].Magnitude < expected.Magnitude * 1e-6);
        }
    }
}
