using System.Collections;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>Drop-down list of the edit forms: filled with O(items), read as text (NN) or position (SelectedIndex).</summary>
    public class JJ : ComboBoxEdit
    {
        /// <summary>The text of the chosen item.</summary>
        public string NN => EditValue == null ? null : EditValue.ToString();

        /// <summary>Puts the given items in the list.</summary>
        public void O(IEnumerable items)
        {
            Properties.Items.Clear();
            foreach (object item in items) Properties.Items.Add(item);
        }
    }
}
