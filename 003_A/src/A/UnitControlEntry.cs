using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace A
{
    /// <summary>An input of a layout group with the unit (or check) it takes, and the offset and factor its value is stored with.</summary>
    public class UnitControlEntry
    {
        public UnitControlEntry(LayoutControlGroup owner, Control item, EJ type, double translation = 0, double multiply = 1)
        {
            Owner = owner;
            Item = item;
            Type = type;
            Translation = translation;
            Multiply = multiply;
        }

        public LayoutControlGroup Owner { get; }
        public Control Item { get; }
        public EJ Type { get; }
        public double Translation { get; }
        public double Multiply { get; }

        /// <summary>True for entries that carry a unit (a required-value check carries none).</summary>
        public bool VN => Type != EJ.Required;

        /// <summary>An input that stands in no layout group (StrokeCurrentForm's unit editors).</summary>
        public UnitControlEntry(Control item, EJ type) : this(null, item, type)
        {
        }
    }
}
