using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace XGSLab.Controls
{
    /// <summary>
    /// Combo editor offering a list of steps or distances; Value is the picked one.
    /// </summary>
    public class StepComboEdit : ComboBoxEdit
    {
        public object Value
        {
            get => EditValue;
            set => EditValue = value;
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
