using System.Collections.Generic;
using A;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    public class FragmentationLevelTests
    {
        // A layer's own level sets its element lengths (each level halves them); a layer without
        // one falls back to the global level, which a reset puts at Level3.
        [Fact]
        public void LayerLevelOrGlobalFallbackSetsElementLengths()
        {
            var levels = new Dictionary<int, VRX>();
            levels.ResetLevels();
            levels.SetLevel(4, Level.Level5);

            Assert.Equal(HFXCalc.QX / 4, levels.GetLevel(4).Horiz_L);
            Assert.Equal(HFXCalc.BX / 4, levels.GetLevel(4).Vert_L);
            Assert.Equal(HFXCalc.QX, levels.GetLevel(9).Horiz_L);

            levels.SetLevel(-1, Level.Level1);
            Assert.Equal(HFXCalc.QX * 4, levels.GetLevel(9).Horiz_L);
        }

        // The map filter counts as the whole field only while its limits match the field's.
        [Fact]
        public void FilterCoversFieldOnlyAtFieldLimits()
        {
            var map = new QRX { FieldMin = 2, FieldMax = 10, FilterMin = 2, FilterMax = 10 };
            Assert.True(map.IsFieldWithinFilter());

            map.FilterMax = 8;
            Assert.False(map.IsFieldWithinFilter());

            map.RestoreFilterLimits();
            Assert.True(map.IsFieldWithinFilter());
        }
    }
}
