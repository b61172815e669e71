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

        /// <summary>
        /// The step the edit forms (FD, VK, CableEditForm, by, EK) run on their main panel at load, after their
        /// values are loaded ("Limpiamos", by.cs); what it does to the panel is not shown.
        /// </summary>
        public static void O(System.Windows.Forms.Control panel)
        {
            throw new System.NotSupportedException("QR.O(Control): the edit forms' panel step at load is in no file.");
        }
    }
}
