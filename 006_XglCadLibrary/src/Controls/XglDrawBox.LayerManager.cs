/*
 * Lets the user edit the drawing's layers in a modal dialog, then applies the dialog's result back
 * to the model. The button handler wraps the model's layers in LayerEx objects and fills in each
 * one's fragmentation level from options supplied by a subscriber. It then opens XglLayerPropForm,
 * which calls ApplyLayerChanges with the edited layers. That method raises OnChangeTableLayer,
 * then adds, renames or removes model layers, and refreshes the view and the layer grid. Two
 * overloads also rebuild status captions from the drawing parameters.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using devDept.Eyeshot;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Forms;
using XGSLabGlobals.Enums;

namespace XglCadLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        private void LayerManagerButton_ItemClick(object sender, 
                                ItemClickEventArgs e)
        {
            List<LayersOptions> layerOptions = new List<LayersOptions>();
            // If nothing subscribes, layerOptions stays the empty list created above, so every
            // layer falls back to Level.Maximum below.
            OnAskLayerOptions?.Invoke(sender, out layerOptions);

            var layers = new List<LayerEx>();

            CADFrame.Model.Layers.ForEach( layer =>
            {
                layers.Add(new LayerEx(layer));
            } );

            // The layer named A.LB.O(10241) is never shown in the dialog; ApplyLayerChanges
            // filters the same name out again.
            layers.Remove(layer => layer.Name == A.LB.O(10241));

            // Iterates over a copy because the loop removes items from layers; only layers with
            // IsFromDb set remain.
            foreach (var layer in layers.ToList())
            {
                if (layer != null && !layer.IsFromDb)
                {
                    layers.Remove(layer);
                }
            }

            foreach ( var layer in layers.ToList() )
            {
                var options = layerOptions.FirstOrDefault(option => option.Name == layer.Name);
                // Options are matched by layer name, and the first match wins.
                layer.FragmLevel = options == null ? Level.Maximum : options.FragmLevel;
            }

            var title = Language?.RetString(A.LB.O(10241));
            XglLayerPropForm layerForm = new XglLayerPropForm(this, layers)
            {
                StartPosition = FormStartPosition.CenterParent, Text = title
            };

            if (layerForm != null)
                layerForm.ShowDialog();
        }

        internal void ApplyLayerChanges(object sender, List<LayerEx> changedLayers, ObjectOperations operation)
        {
            // Only calls coming from the layer dialog are applied.
            if (!( sender is XglLayerPropForm ))
                return;

            // This edits the caller's list in place, so the sender also loses the filtered layer.
            changedLayers.RemoveAll(layer => layer.Name == A.LB.O(10241));

            if (!changedLayers.Any())
                return;

            // Subscribers are told about the change before the model is updated, and only when at
            // least one layer is left.
            OnChangeTableLayer?.Invoke(sender, changedLayers, operation);

            var existingLayers = CADFrame.Model.Layers.Where(layer => layer.Name != A.LB.O(10241)).ToList();
            var entities = CADFrame.Model.Entities;

            switch (operation)
            {
                case ObjectOperations.Added:
                    changedLayers.ForEach(layer =>
                    {
                        var newLayer = new Layer(layer.Name, layer.Color, layer.LineWeight, layer.LineTypeName);
                        // The Level enum value is stored as its integer value.
                        newLayer.FragmentationFactor = (int)layer.FragmLevel;
                        newLayer.CurrentLineWeightMethod = layer.CurrentLineWeightMethod;
                        newLayer.ID = layer.ID;
                        CADFrame.Model.Layers.Add( newLayer );
                    } );
                    break;

                case ObjectOperations.Modified:

                    // ToDictionary throws ArgumentException if two existing layers share an ID.
                    var existingById = existingLayers.ToDictionary(layer => layer.ID);

                    foreach ( var changedLayer in changedLayers )
                    {
                        if ( existingById.TryGetValue( changedLayer.ID, out var existing ) )
                        {
                            // Only renames are applied here, matched by ID; entities that
                            // referenced the old name are moved to the new one so they stay on the
                            // layer.
                            if ( existing.Name != changedLayer.Name )
                            {
                                var oldName = existing.Name;
                                existing.Name = changedLayer.Name;
                                foreach ( var entity in entities )
                                {
                                    if ( entity.LayerName == oldName )
                                    {
                                        entity.LayerName = changedLayer.Name;
                                    }
                                }
                            }
                        }
                    }
                    break;

                case ObjectOperations.Removed:
                    // Layers are removed by name, not by ID.
                    CADFrame.Model.Layers.Remove(layer => changedLayers.Select(changed => changed.Name).Contains(layer.Name));
                    break;
            }

            // Redraws the model and refreshes the grid after any of the three operations.
            CADFrame.Model.Invalidate();
            UpdateLayerGrid();
        }

        private void UpdateModeCaption(object sender, EventArgs e)
        {
            var caption = Parameters.AutoOrtho ? A.LB.O(10264) : A.LB.O(7193);
            caption += Parameters.SnapToGrid ? A.LB.O(10277) : A.LB.O(7193);

            // Removes leading and trailing whitespace left by whichever pieces were chosen for the
            // two flags.
            caption = caption.TrimStart();
            caption = caption.TrimEnd();

            ox.Caption = caption;
        }

        private void UpdateModeCaption()
        {
            // The snap value is formatted with the A.LB.O(7559) format string, and the suffix
            // depends on whether Units is Meters.
            ur.Caption = A.LB.O( 10288 ) + Parameters.Snap.ToString( A.LB.O( 7559 ) ) + ( Units == linearUnitsType.Meters ? A.LB.O( 10312 ) : A.LB.O( 10301 ) );
        }
    }
}
