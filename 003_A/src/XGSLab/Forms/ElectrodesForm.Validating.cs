using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace XGSLab.Forms
{
    public partial class ElectrodesForm
    {
        /// <summary>
        /// Current, voltage and their phases take numbers only: any other text is refused, and
        /// gvData_InvalidValueException then names the expected quantity.
        /// </summary>
        private void gvData_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var column = (sender as ColumnView)?.FocusedColumn;
            if (column == null)
                return;
            if (column.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN ||
                column.FieldName == PRIROBEXLibrary.Const.PHI_J_COLUMN ||
                column.FieldName == USER.Enums.XGSLabElectrodesColumns.VOLTAGE ||
                column.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_V)
            {
                if (e.Value != null && !double.TryParse(Convert.ToString(e.Value), out _))
                    e.Valid = false;
            }
        }
    }
}
