using System.Data.Entity;

namespace A
{
    /// <summary>
    /// The soil layers window: the project's layer rows (SoilLayerItems) in the grid of DataEntryForm, the
    /// sibling of the soil zones window SoilZoneItemsForm (MainWindow.NX closes SoilZoneItemsForm and opens it once a multilayer
    /// analysis has built the layers; MainWindow.FX brings it forward instead of opening SoilZoneItemsForm).
    /// </summary>
    public class BNN : DataEntryForm
    {
        public BNN(IApplication app) : base(app)
        {
            VN();
        }

        /// <summary>
        /// Binds the grid to the project's layer rows again (the project panel calls it after a
        /// layer's values change), as SoilZoneItemsForm.VN does for the zones.
        /// </summary>
        public new void VN()
        {
            if ((object)diy.Project == null || (object)diy.Project.ctx == null)
            {
                return;
            }
            djd.DataSource = null;
            // Bound to Local, so grid edits go straight into the context, as in SoilZoneItemsForm.
            djd.DataSource = diy.Project.ctx.SoilLayerItems.Local.ToBindingList();
            djj.RefreshData();
        }

        /// <summary>Commits the grid's pending edit when the main window loses focus (XGSLab MainWindow.DN).</summary>
        public void BN()
        {
            djj.PostEditor();
            djd.EndEdit();
        }
    }
}
