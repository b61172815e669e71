using System.Collections.Generic;
using A;
using ValvoZa.Classes.Support;
using Xunit;

namespace Tests.Part005
{
    public class ShieldSafeMapTests
    {
        // A 3 x 3 shield grid of 1 m cells at ground level with a conductor along x = 1: the cells
        // on it lie within 0.5 m (in the structure's reach), the rest are in the protected slope
        // zone, and a cell whose height difference is positive is not protected.
        [Fact]
        public void CellsAreClassedByHeightAndConductorDistance()
        {
            var shield = new AC_SHIELD(3, 3);
            shield.SetGrid(1f, new float[] { 0, 0, 2, 2, 0, 0, 0 });
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                    shield.H1[r, c] = 0;
            shield.DiffH[0, 0] = 1;

            shield.O(0.5, new List<JLX> { new JLX(1, 0, 0, 1, 2, 0) });

            Assert.Equal((int)ENM.Safe_Zone.Not_saved, shield.SafeMap[0, 0]);
            Assert.Equal((int)ENM.Safe_Zone.in_Wss, shield.SafeMap[1, 0]);
            Assert.Equal((int)ENM.Safe_Zone.in_Wss, shield.SafeMap[1, 2]);
            Assert.Equal((int)ENM.Safe_Zone.in_Protected_slope_Zone, shield.SafeMap[0, 1]);
            Assert.Equal((int)ENM.Safe_Zone.in_Protected_slope_Zone, shield.SafeMap[2, 2]);
        }
    }
}
