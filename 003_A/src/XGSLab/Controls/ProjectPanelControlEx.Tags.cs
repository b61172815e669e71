using System.Collections.Generic;
using System.Linq;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx
    {
        /// <summary>Lists the project's conductor tags in the tag combo (the ones Reset clears).</summary>
        public void PopulateComboTag()
        {
            cmbLYTag.Properties.Items.Clear();
            foreach (var tag in ProjectTags())
                cmbLYTag.Properties.Items.Add(tag);
        }

        /// <summary>Lists the project's conductor tags, unchecked, in the tag filter combos (the ones Reset clears).</summary>
        public void PopulateComboChck()
        {
            var tags = ProjectTags();
            foreach (var combo in new[] { chkCmbTagFilter, chkCmbTagFilterMissConnExc, chkCmbAllElTagFilterAc, chkCmbAllElTagFilterLc, chkCmbResTagFilter, chkCmbNetsResTagFilter })
            {
                combo.Properties.Items.Clear();
                foreach (var tag in tags)
                    combo.Properties.Items.Add(tag, false);
            }
        }

        /// <summary>Lists the conductor numbers 1..N of the project in both combos of a conductor range.</summary>
        public void PopulateComboConductorList(DevExpress.XtraEditors.ComboBoxEdit from, DevExpress.XtraEditors.ComboBoxEdit to)
        {
            int count = _app?.Project?.ctx?.Conductors.Count() ?? 0;
            foreach (var combo in new[] { from, to })
            {
                combo.Properties.Items.Clear();
                for (int i = 1; i <= count; i++)
                    combo.Properties.Items.Add(i);
            }
        }

        /// <summary>
        /// Validating handler of the number boxes: a box whose text is not empty and not a number
        /// keeps the focus (the edit is cancelled).
        /// </summary>
        private void CustomValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var text = (sender as System.Windows.Forms.Control)?.Text;
            if (!string.IsNullOrEmpty(text) && !double.TryParse(text, out _))
                e.Cancel = true;
        }

        /// <summary>
        /// Undoes InitLcBinds/InitAcBinds: the handlers attached to the current area record and to
        /// the colour maps are removed and the binding sources let go of them.
        /// </summary>
        private void DetachPpvsAndCombos()
        {
            if (_currPpvAc != null)
                _currPpvAc.PropertyChanged -= currPpvAc_PropertyChanged;
            if (_app?.Properties?.Gui != null)
            {
                _panelBindsAcPot.PropertyChanged -= PanelBindsPot_PropertyChanged;
                _panelBindsAcTV.PropertyChanged -= PanelBindsTV_PropertyChanged;
                _panelBindsAcSV.PropertyChanged -= PanelBindsSV_PropertyChanged;
                _panelBindsAcMF.PropertyChanged -= PanelBindsAcMF_PropertyChanged;
                _panelBindsAcEF.PropertyChanged -= PanelBindsAcEF_PropertyChanged;
            }
            foreach (var source in new[] { bsPpvLc, bsPpvAc, bsAcPot, bsAcTV, bsAcSV, bsAcMF, bsAcEF })
                source.DataSource = null;
        }

        /// <summary>The GPR reference items checked in the combo (FillCheckedItems lists them).</summary>
        private List<XGSLabData.db.GPRItems> GetMultipleGprRefs(DevExpress.XtraEditors.CheckedComboBoxEdit combo)
        {
            return combo.Properties.Items.Where(i => i.CheckState == System.Windows.Forms.CheckState.Checked)
                .Select(i => i.Value).OfType<XGSLabData.db.GPRItems>().ToList();
        }

        /// <summary>Shows the point cloud view's scale (set by the calculation) in its box; the box's handlers write it back.</summary>
        public void UpdateScalePCloud()
        {
            txtScalePCloud.Text = _app.PostPro.AC_Shield.ScalePointCloudView.ToString();
        }

        /// <summary>The distinct non-empty tags of the project's conductors, in order.</summary>
        private List<string> ProjectTags()
        {
            var ctx = _app?.Project?.ctx;
            if (ctx == null)
                return new List<string>();
            return ctx.Conductors.Select(c => c.Tag).Where(t => t != null && t != "").Distinct().OrderBy(t => t).ToList();
        }
    }
}
