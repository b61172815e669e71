using System.Numerics;
using PRIROBEXLibrary.Classes.Matrix;
using ValvoZa.Classes.Support;
using Xunit;

namespace Tests.Part005
{
    public class ElectricFieldMapTests
    {
        // A stored 1 x 2 electric-field area result loaded the way EFAreaCalcInfos restores it:
        // AN sizes it, NN() turns the air-interface list into its array, FN() puts each compact
        // entry at its row and column.
        [Fact]
        public void StoredResultIsLaidOutOnItsGrid()
        {
            var ef = new FD_AC_EF();
            ef.AN(1, 2);
            ef.lE3d_zInterfaceAir.Add(new Complex(1, 1));
            ef.lE3d_zInterfaceAirMod.Add(new Complex(2, 0));
            ef.NN();
            for (int j = 0; j < 2; j++)
            {
                ef.Field.Add(new CompactMatrix(0, j, 10 + j));
                ef.FieldX.Add(new CompactMatrix(0, j, 20 + j));
                ef.FieldY.Add(new CompactMatrix(0, j, 30 + j));
                ef.FieldZ.Add(new CompactMatrix(0, j, 40 + j));
                ef.Xcompact.Add(new CompactMatrixD(0, j, 5 * j));
                ef.Ycompact.Add(new CompactMatrixD(0, j, 7));
                ef.Zcompact.Add(new CompactMatrixD(0, j, 0));
            }

            ef.FN();

            Assert.Equal(new Complex(2, 0), ef.e3d_zInterfaceAirMod[0]);
            Assert.Equal(new Complex(11, 0), ef.FieldArray[0, 1]);
            Assert.Equal(new Complex(41, 0), ef.FieldZArray[0, 1]);
            Assert.Equal(5.0, ef.Xarray[0, 1]);
            Assert.Equal(7.0, ef.Yarray[0, 0]);
        }
    }
}
