using DevExpress.XtraEditors;

namespace A
{
    /// <summary>Fills the edit forms' combos (their Load handlers pass the texts to list).</summary>
    public static class QR
    {
        /// <summary>The combo lists these texts, in this order, in place of what it listed.</summary>
        public static void O(ComboBoxEdit combo, string[] items)
        {
            combo.Properties.Items.Clear();
            combo.Properties.Items.AddRange(items);
        }
    }
}
