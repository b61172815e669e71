/*
 * Manages the cable edit form's layer controls. PN registers diameter, area and thickness entries
 * for the conductor, screen and armor groups in Layers and lcgLayers. GN later hands those lists,
 * together with units, to BVN.O once a project context exists. HN toggles the resistance field
 * based on the conductor count.
 */
namespace A {
    using System;
    
    public partial class CableEditForm : CD {
        
        private void HN(object O, EventArgs AN) {
            // When the conductor text matches the GDN.O(5929) string, the resistance field is
            // hidden, set to the GDN.O(458) text and disabled, so no value can be entered.
            if ((spnConductors.Text == GDN.O(5929))) {
                BVN.O(spnConductorResistance, emptySpaceItem22, false);
                spnConductorResistance.Text = GDN.O(458);
                spnConductorResistance.Enabled = false;
                return;
            }
            // Any other text restores visibility and editing but keeps whatever resistance text is
            // current.
            BVN.O(spnConductorResistance, emptySpaceItem22, true);
            spnConductorResistance.Enabled = true;
        }
        
        private void PN() {
            // Each entry pairs a group, a spinner and a unit kind; diameter and thickness use
            // EJ.O, while area uses EJ.X.
            Layers.Add(new UnitControlEntry(layoutControlGroup1, spnConductorDiameter, EJ.O));
            Layers.Add(new UnitControlEntry(layoutControlGroup1, spnConductorArea, EJ.X));
            Layers.Add(new UnitControlEntry(layoutControlGroup1, spnConductorThickness, EJ.O));
            // Each group is added after its entries, so lcgLayers holds conductor, screen and
            // armor in that order.
            lcgLayers.Add(layoutControlGroup1);
            Layers.Add(new UnitControlEntry(lcgScreen, spnScreenDiameter, EJ.O));
            Layers.Add(new UnitControlEntry(lcgScreen, spnScreenArea, EJ.X));
            Layers.Add(new UnitControlEntry(lcgScreen, spnScreenThickness, EJ.O));
            lcgLayers.Add(lcgScreen);
            Layers.Add(new UnitControlEntry(lcgArmor, spnArmorDiameter, EJ.O));
            Layers.Add(new UnitControlEntry(lcgArmor, spnArmorArea, EJ.X));
            Layers.Add(new UnitControlEntry(lcgArmor, spnArmorThickness, EJ.O));
            lcgLayers.Add(lcgArmor);
        }
        
        public void GN() {
            // Returns without changes when any link to the project context is missing.
            if (((diy == null) 
                        || (diy.Project == null) 
                        || (diy.Project.ctx == null))) {
                return;
            }
            BVN.O(units, Layers, lcgLayers);
        }
        
        /// <summary>
        /// Disposes components only on an explicit dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
