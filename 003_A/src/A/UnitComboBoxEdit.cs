using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// List edit with an input unit, the one form entries BVN sets up besides UnitTextEdit: it keeps the
    /// unit, offset and factor BVN gives it (nothing in the files creates one yet).
    /// </summary>
    public class UnitComboBoxEdit : ComboBoxEdit
    {
        public EJ InputUnitType { get; set; }

        public double TranslationValue { get; set; }

        public double MultiplyValue { get; set; } = 1;
    }
}
