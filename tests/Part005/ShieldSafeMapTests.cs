using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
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

        // Shield points saved under a culture with a decimal comma keep decimal points, so the
        // commas still split the six values of each line.
        [Fact]
        public void SavedShieldPointsKeepDecimalPointsUnderACommaCulture()
        {
            var shield = new AC_SHIELD_ADV { points = new float[,] { { 1.5f, 2.5f, 3.5f } }, point_normals = new float[,] { { 0f, 0.5f, 1f } } };
            string file = Path.GetTempFileName();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                shield.SavePointsAsOBJ(file);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new[] { "1.5,2.5,3.5,0,0.5,1" }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
