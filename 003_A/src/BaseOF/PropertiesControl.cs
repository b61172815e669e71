using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace BaseOF
{
    /// <summary>
    /// Base of the property panels: a vertical grid over one record. A panel builds its rows in
    /// RefreshGrid, is filled in Initialize and writes its record back in SaveChanges.
    /// </summary>
    public class PropertiesControl : XtraUserControl
    {
        protected PropertyGridControl vGridControl1;

        public PropertiesControl()
        {
            vGridControl1 = new PropertyGridControl { Dock = DockStyle.Fill, Name = "vGridControl1" };
            Controls.Add(vGridControl1);
        }

        /// <summary>Fills the panel from the project; the base panel shows no record.</summary>
        public virtual void Initialize()
        {
        }

        /// <summary>Builds the grid's rows; the base panel has none.</summary>
        protected virtual void RefreshGrid()
        {
            vGridControl1.Rows.Clear();
        }

        /// <summary>Adds a top-level category row with the caption given.</summary>
        protected CategoryRow CreateCategoryRow(string caption)
        {
            var row = new CategoryRow(caption);
            vGridControl1.Rows.Add(row);
            return row;
        }

        /// <summary>Adds under the category a row that edits the record's field fieldName.</summary>
        protected EditorRow AddEditorRow(string fieldName, string caption, CategoryRow category)
        {
            var row = new EditorRow(fieldName);
            row.Properties.Caption = caption;
            category.ChildRows.Add(row);
            return row;
        }

        /// <summary>Writes the edited record back; the base panel holds none.</summary>
        protected virtual void SaveChanges()
        {
        }
    }
}
