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

        public object Value
        {
            get => EditValue;
            set => EditValue = value;
        }

        public void SetEnabled(bool enabled) => Enabled = enabled;
    }
}
