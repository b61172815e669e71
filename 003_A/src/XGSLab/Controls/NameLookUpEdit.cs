using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace XGSLab.Controls
{
    /// <summary>Handler of an area-name list button: the action and the item chosen in the list.</summary>
    public delegate void NameButtonClickHandler(object sender, AcRecordAction action, object item);

    /// <summary>
    /// Look-up list of area names whose add (Plus), remove (Minus, Delete) and clear buttons report
    /// their action and the chosen item through ButtonClick.
    /// </summary>
    public class NameLookUpEdit : LookUpEdit
    {
        public new NameButtonClickHandler ButtonClick;

        public override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            AcRecordAction action;
            switch (button.Kind)
            {
                case ButtonPredefines.Plus: action = AcRecordAction.Add; break;
                case ButtonPredefines.Minus:
                case ButtonPredefines.Delete: action = AcRecordAction.Remove; break;
                case ButtonPredefines.Clear:
                case ButtonPredefines.Close: action = AcRecordAction.Clear; break;
                default: return;
            }
            ButtonClick?.Invoke(this, action, this.EditValue);
        }
    }
}
