namespace A
{
    /// <summary>
    /// A NETS bus or cell marked as triggered (IApplication.ps): BVN.ColourCategories flags a result row whose item is the
    /// bus or the cell with Triggered.
    /// </summary>
    public class TriggerItem
    {
        /// <summary>The bus the entry is for.</summary>
        public int IDBus { get; set; }

        /// <summary>The cell the entry is for.</summary>
        public int IDCell { get; set; }

        /// <summary>Whether the bus or cell is triggered.</summary>
        public bool Triggered { get; set; }
    }
}
