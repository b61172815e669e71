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
