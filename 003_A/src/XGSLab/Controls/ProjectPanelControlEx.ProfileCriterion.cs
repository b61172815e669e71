/*
 * Switches the profile-criterion layout between port number (index 0, which also resets the port
 * to its first entry) and port tag (index 1), then refreshes the distribution parameters.
 */
using System;
using System.Windows.Forms;
using XGSLab.Controls;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx
    {
        /// <summary>
        /// The layout is updated before the parameters are refreshed with true.
        /// </summary>
        private void cmbProfileCrit_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCrit();

            RefreshDistribParams(true);
        }

        /// <summary>
        /// Indexes other than 0 and 1 change no visibility and leave the port number as it is.
        /// </summary>
        private void RefreshCrit()
        {
            if (cmbProfileCrit.SelectedIndex == 0)
            {
                eslblPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPortNum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                cmbPortNumRes.SelectedIndex = 0;

                eslblPortTag.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciPortTag.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (cmbProfileCrit.SelectedIndex == 1)
            {
                eslblPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciPortNum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                eslblPortTag.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPortTag.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

    }
}
