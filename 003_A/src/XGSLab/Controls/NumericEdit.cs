using DevExpress.XtraEditors;

namespace XGSLab.Controls
{
    /// <summary>
    /// Text editor for a number: typed text is taken in as a number; Value is the edited value.
    /// </summary>
    public class NumericEdit : TextEdit
    {
        public NumericEdit()
        {
            Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        }

        double unitFactor = 1d, unitTranslation, unitMultiply = 1d;

        /// <summary>The value in project units; shown converted by the unit set with SetUnit.</summary>
        public object Value
        {
            get => UMConverter.Store(EditValue, unitFactor, unitTranslation, unitMultiply);
            set => EditValue = UMConverter.Show(value, unitFactor, unitTranslation, unitMultiply);
        }

        /// <summary>Sets the shown unit (project units per shown unit), offset and multiplier; the value is kept.</summary>
        public void SetUnit(double factor, double translation, double multiply)
        {
            object stored = Value;
            unitFactor = factor;
            unitTranslation = translation;
            unitMultiply = multiply;
            Value = stored;
        }

        public void SetEnabled(bool enabled) => Enabled = enabled;
    }
}
