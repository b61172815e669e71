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
