using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx
    {
        /// <summary>
        /// Data page overload (called by the main window, the NETS pages and the import form):
        /// enables or disables the group of the box; with ReplaceAllChkBox the check boxes in the
        /// group take the same state.
        /// </summary>
        public void ActivateGroupBox(DataBoxes oBox, bool newStatus = true, bool ReplaceAllChkBox = true)
        {
            if (_app?.Project?.ctx == null) { return; }
            if (_app?.Properties.Scheduler.On ?? true) { return; }

            LayoutControlGroup group = DataBoxGroup(oBox);
            group.Enabled = newStatus;
            if (!ReplaceAllChkBox)
                return;
            foreach (var check in group.Items.OfType<LayoutControlItem>().Select(i => i.Control).OfType<CheckEdit>())
                check.Enabled = newStatus;
        }

        /// <summary>The layout group of each data box (the groups of the Data page, see its expand switch).</summary>
        private LayoutControlGroup DataBoxGroup(DataBoxes oBox)
        {
            switch (oBox)
            {
                case DataBoxes.ElectrodeDataReport: return grpED;
                case DataBoxes.Display: return grpDS;
                case DataBoxes.Draw: return grpDR;
                case DataBoxes.DrawNETS: return grpDRNETS;
                case DataBoxes.SetConn: return grpCONN;
                case DataBoxes.Shielding: return grpShield;
                default: return grpShieldAdv;
            }
        }
    }
}
