using A;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The transformer of the network calculation (PTN): its vector-group code.</summary>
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
    }
}
