using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// The detail graph window (HomeForm): one kept open, it lists the load combinations picked on
    /// a graph (DBComboboxSetup) and shows a view of the linear graph (LinearSetCustomView). Laid
    /// out in rows: the load-combination list.
    /// </summary>
    public class FormEGraphN : XtraForm
    {
        private readonly ComboBox loadCombinations = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        public FormEGraphN()
        {
            Controls.Add(loadCombinations);
        }

        /// <summary>Lists the load combinations with the given indexes and selects the first.</summary>
        public void DBComboboxSetup(List<int> loadCombinationIndexes)
        {
            loadCombinations.Items.Clear();
            foreach (int index in loadCombinationIndexes)
            {
                loadCombinations.Items.Add(index);
            }
            if (loadCombinations.Items.Count > 0)
            {
                loadCombinations.SelectedIndex = 0;
            }
        }

        /// <summary>Shows the given view of the linear graph.</summary>
        public void LinearSetCustomView(XglCadLibrary.XglCustomView view)
        {
            // What the detail graph window draws for a view of the linear graph is in no file.
            throw new NotSupportedException();
        }
    }
}
