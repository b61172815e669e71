using System.Numerics;
using A;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The transformer of the network calculation (PTN): its vector-group code and its winding matrix.</summary>
    public class PtnTests
    {
        // index 3 gives the 4 terminals per winding (3 phases and the neutral) that the matrices use.
        private static DWN Parse(string code)
        {
            var transformer = new DWN();
            new PTN(new MainApplication()).XN(code, 3, transformer);
            return transformer;
        }

        [Fact]
        public void ZigzagThirdWindingTakesItsOwnClockNumber()
        {
            Assert.Equal(new[] { 0, 1, 11 }, Parse("Yd1z11").Groups);
        }

        // Clock 10 is clock 4 with the polarity reversed, which a unit winding admittance does not see.
        [Fact]
        public void StarAtClockTenGivesTheAdmittanceOfClockFour()
        {
            Complex[,] connection = null, stabilization = null;
            Complex[,] four = new PTN(new MainApplication()).XN(Parse("Yy4"), null, ZC.NN<Complex>(8, 8, 1), ref connection, ref stabilization);
            Complex[,] ten = new PTN(new MainApplication()).XN(Parse("Yy10"), null, ZC.NN<Complex>(8, 8, 1), ref connection, ref stabilization);
            Assert.Equal(four, ten);
        }
    }
}
