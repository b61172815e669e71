using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using XGSLabData.db;

namespace A
{
    public partial class VNN : DataEntryForm
    {
        // Members the window's files call that no file holds, written from the twin data windows.

        /// <summary>The navigator's Remove: deletes the selected conductors (AN), as the other data windows (JY, SoilZoneItemsForm, DK) do.</summary>
        private void IN() => AN();

        /// <summary>The form's Load, as the other data windows load: the rows, then the lookups and the grid's captions and columns.</summary>
        private void RN(object sender, EventArgs e)
        {
            RefreshData(null);
            LoadSVTypes();
            LoadCondTypes();
            UpdateGridView();
        }

        /// <summary>The form's Enter repaints the grid (JY, KT).</summary>
        private void KN(object sender, EventArgs e) => ekl.Invalidate();

        /// <summary>
        /// The form's Leave. The twin windows ask there whether to keep unsaved edits; this window
        /// saves every committed cell edit at once (CellValueChanged), so nothing is left to ask.
        /// </summary>
        private void VN(object sender, EventArgs e)
        {
        }

        /// <summary>Return and Tab commit the current edit to the binding source, as KT's cell grid does.</summary>
        private void RN(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                djd.EndEdit();
            }
        }

        /// <summary>
        /// Numeric columns of a conductor take numbers only (any other text is refused), as the
        /// electrodes grid validates its numeric columns.
        /// </summary>
        private void RN(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var column = (sender as ColumnView)?.FocusedColumn;
            var property = column == null ? null : typeof(Conductors).GetProperty(column.FieldName);
            if (property == null || e.Value == null)
                return;
            System.Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if ((type == typeof(double) || type == typeof(int)) && !double.TryParse(Convert.ToString(e.Value), out _))
                e.Valid = false;
        }

        // The two steps after a conductor import (between the grid refreshes) are in no file.
        private void WN() => throw new NotSupportedException("VNN.WN: the step after a conductor import is in no file.");

        private void ON() => throw new NotSupportedException("VNN.ON: the last step after a conductor import is in no file.");
    }

}
