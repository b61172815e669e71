/*
 * Starts two nested edits on a LayerEx and changes the name, colour, lock and Special. It then
 * cancels once and expects every value from before the first BeginEdit.
 */
using System.Drawing;
using XglCadLibrary.Classes.Layers;
using Xunit;

namespace Tests.Part006
{
    public class LayerExTests
    {
        [Fact]
        public void CancelledLayerEditGoesBackToTheFirstSnapshot()
        {
            var layer = new LayerEx("Soil", true, Color.Red) { ID = 4, Special = true };

            layer.BeginEdit();
            layer.Name = "Renamed";
            layer.Color = Color.Blue;
            layer.Locked = true;
            layer.BeginEdit();
            // Special changes only after the second BeginEdit, yet the single cancel still
            // restores it to true.
            layer.Special = false;
            layer.CancelEdit();

            Assert.Equal("Soil", layer.Name);
            Assert.Equal(Color.Red, layer.Color);
            Assert.False(layer.Locked);
            Assert.True(layer.Special);
            Assert.True(layer.IsFromDb);
        }
    }
}
