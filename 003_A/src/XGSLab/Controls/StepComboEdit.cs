using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace XGSLab.Controls
{
    /// <summary>
    /// Combo editor offering a list of steps or distances; Value is the picked one.
    /// </summary>
    public class StepComboEdit : ComboBoxEdit
    {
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

        /// <summary>Replaces the offered values.</summary>
        public void SetItems(double[] values)
        {
            Properties.Items.BeginUpdate();
            Properties.Items.Clear();
            foreach (double v in values) Properties.Items.Add(v);
            Properties.Items.EndUpdate();
        }

        public void SetValues(double[] values) => SetItems(values);

        public void SetFormat(FormatType type, string format)
        {
            Properties.DisplayFormat.FormatType = type;
            Properties.DisplayFormat.FormatString = format;
            Properties.EditFormat.FormatType = type;
            Properties.EditFormat.FormatString = format;
        }
    }
}
