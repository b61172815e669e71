using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace A
{
    /// <summary>
    /// The grid helpers DataEntryForm's data windows call on their main view (DataEntryForm.select_all ... DataEntryForm.show_filter_panel).
    /// </summary>
    public static class LJN
    {
        public static void select_all(GridView gv) => gv.SelectAll();

        /// <summary>Opens the view's column chooser.</summary>
        public static void show_column_chooser(GridView gv) => gv.ShowCustomization();

        /// <summary>Shows the find panel and searches the rows for the text.</summary>
        public static void show_find_panel(GridView gv, string text)
        {
            gv.ShowFindPanel();
            gv.ApplyFindFilter(text);
        }

        /// <summary>
        /// Shows the column of the field (text), with the caption text1 if one is given and at the
        /// visible index col if it is not negative: DataEntryForm's windows call it as RN(field, "", -1) to show
        /// the columns they hide with RN(field) (LD.SetColumnsVisibility).
        /// </summary>
        public static void show_filter(GridView gv, string text, string text1, int col)
        {
            GridColumn column = gv.Columns.ColumnByFieldName(text);
            if (column == null)
                return;
            if (text1 != "")
                column.Caption = text1;
            column.Visible = true;
            if (col >= 0)
                column.VisibleIndex = col;
        }

        public static GridColumn column(GridView gv, string field_name) => gv.Columns.ColumnByFieldName(field_name);

        /// <summary>
        /// Puts the filter panel in use: shown always (as the name says). What the texts
        /// and the column index stand for is not shown by any caller, so they are not read.
        /// </summary>
        public static void use_filter_panel(GridView gv, string text, string text1, int col)
        {
            gv.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
        }

        /// <summary>The filter panel is shown always when visible is true, never when it is false.</summary>
        public static void show_filter_panel(GridView gv, bool visible)
        {
            gv.OptionsView.ShowFilterPanelMode = visible ? ShowFilterPanelMode.ShowAlways : ShowFilterPanelMode.Never;
        }
    }
}
