/*
 * Checks that layer edit snapshots can be cancelled and that a layer added through the property
 * form's binding source is added to the caller's list exactly once.
 */
using System.Collections.Generic;
using System.Drawing;
using XglCadLibrary.Forms;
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
            // A second BeginEdit during an open edit does not take a new snapshot. CancelEdit
            // therefore undoes the changes made before it as well as Special.
            layer.BeginEdit();
            layer.Special = false;
            layer.CancelEdit();

            Assert.Equal("Soil", layer.Name);
            Assert.Equal(Color.Red, layer.Color);
            Assert.False(layer.Locked);
            Assert.True(layer.Special);
            Assert.True(layer.IsFromDb);
        }

        [Fact]
        public void LayerAddedThroughTheGridIsListedOnce()
        {
            var layers = new List<LayerEx> { new LayerEx("Soil", true, Color.Red) { ID = 4 } };
            // The form is built with null as its first argument, and the list it gets is the same
            // one the test checks later.
            var form = new XglLayerPropForm(null, layers);
            form.bsData.DataSource = layers;

            // AddNew goes through the binding source. The count of 2, not 3, shows that the new
            // layer is not added to the list a second time.
            var added = form.bsData.AddNew();

            Assert.Equal(2, layers.Count);
            Assert.Same(added, layers[1]);
        }
    }
}
