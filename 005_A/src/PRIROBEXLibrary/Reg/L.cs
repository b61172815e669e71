using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace PRIROBEXLibrary.Reg
{
    /// <summary>Grid layouts kept in the registry, and grid column set-up.</summary>
    public static class L
    {
        /// <summary>Restores the grid layout saved under a registry path, then hides the columns at the given indices.</summary>
        public static void gridLoadSettings(GridView view, string registryPath, int[] hiddenColumns)
        {
            if (!string.IsNullOrEmpty(registryPath))
                view.RestoreLayoutFromRegistry(registryPath);
            foreach (int index in hiddenColumns ?? new int[0])
                if (index >= 0 && index < view.Columns.Count)
                    view.Columns[index].Visible = false;
        }

        /// <summary>
        /// The column bound to <paramref name="fieldName"/>, or null. A visible index of 0 or more
        /// shows the column there (or hides it when <paramref name="visible"/> is false); a unit
        /// text is added to the caption in brackets; <paramref name="unit"/> false turns a metre
        /// caption into feet.
        /// </summary>
        public static GridColumn getGridColumn(GridView view, string fieldName, int visibleIndex = -1, bool visible = true, string unitText = "", bool unit = true)
        {
            GridColumn column = view.Columns.ColumnByFieldName(fieldName);
            if (column == null)
                return null;
            if (visibleIndex >= 0)
            {
                column.Visible = visible;
                if (visible)
                    column.VisibleIndex = visibleIndex;
            }
            string suffix = " [" + unitText + "]";
            if (!string.IsNullOrEmpty(unitText) && !column.Caption.EndsWith(suffix))
                column.Caption += suffix;
            if (!unit)
                column.Caption = column.Caption.Replace("[m]", "[ft]");
            return column;
        }

        /// <summary>A combo editor listing the given texts; <paramref name="listOnly"/> keeps typed text out.</summary>
        public static RepositoryItemComboBox getGridItemCombo(IEnumerable<string> items, bool listOnly)
        {
            var combo = new RepositoryItemComboBox();
            combo.Items.AddRange(items.Cast<object>().ToArray());
            if (listOnly)
                combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return combo;
        }

        /// <summary>A look-up editor over the given objects, storing <paramref name="valueMember"/> and showing <paramref name="displayMember"/>.</summary>
        public static RepositoryItemLookUpEdit getGridItemCombo<T>(List<T> items, string valueMember, string displayMember)
        {
            var lookUp = new RepositoryItemLookUpEdit
            {
                DataSource = items,
                ValueMember = valueMember,
                DisplayMember = displayMember,
            };
            lookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayMember));
            return lookUp;
        }
    }
}
