using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Grid column helpers of the library windows: a column found by its field name, and a numeric
    /// column shown with a number of decimals or in the input unit. A stored value v is shown as
    /// (v / multiply + translation) / unit factor, as the unit edit UnitTextEdit shows it.
    /// </summary>
    public static class VR
    {
        static readonly Dictionary<EJ, int> decimals = new Dictionary<EJ, int>
        {
            { EJ.Decimal0, 0 }, { EJ.Decimal1, 1 }, { EJ.Decimal2, 2 }, { EJ.Decimal3, 3 }, { EJ.Decimal4, 4 }, { EJ.Decimal5, 5 }
        };

        class Shown
        {
            public double Translation, Multiply = 1, Factor = 1;
            public string Format;
        }

        static readonly ConditionalWeakTable<GridColumn, Shown> shown = new ConditionalWeakTable<GridColumn, Shown>();
        static readonly ConditionalWeakTable<ColumnView, object> hooked = new ConditionalWeakTable<ColumnView, object>();

        public static GridColumn O(GridView view, string fieldName) => view.Columns.ColumnByFieldName(fieldName);

        public static GridColumn ColumnByFieldName(GridView view, string fieldName) => O(view, fieldName);

        public static void O(GridColumn column, DecimalPlaces places, double translation, double multiply)
        {
            int n = places == DecimalPlaces.TwoDecimals ? 2 : places == DecimalPlaces.FourDecimals ? 4 : 0;
            Set(column, "F" + n, 1, translation, multiply);
        }

        public static void O(GridColumn column, EJ unit, double translation, double multiply)
        {
            int n;
            string format = decimals.TryGetValue(unit, out n) ? "F" + n : null;
            Set(column, format, UnitTextEdit.FactorOf(unit), translation, multiply);
        }

        public static void SetColumnFormat(GridColumn column, EJ unit, double translation, double multiply) => O(column, unit, translation, multiply);

        /// <summary>
        /// A column's combo editor listing the given texts, typed text kept out when listOnly is
        /// true: PRIROBEXLibrary's getGridItemCombo(items, listOnly), which NK calls under this name
        /// with its key and value texts.
        /// </summary>
        public static DevExpress.XtraEditors.Repository.RepositoryItemComboBox O(IEnumerable<string> items, bool listOnly)
            => PRIROBEXLibrary.Reg.L.getGridItemCombo(items, listOnly);

        static void Set(GridColumn column, string format, double factor, double translation, double multiply)
        {
            if (column == null)
                return;
            Shown s = shown.GetValue(column, c => new Shown());
            s.Translation = translation;
            s.Multiply = multiply;
            s.Factor = factor;
            s.Format = format ?? s.Format;
            if (format != null)
            {
                column.DisplayFormat.FormatType = FormatType.Numeric;
                column.DisplayFormat.FormatString = format;
            }
            if (column.View != null && !hooked.TryGetValue(column.View, out _))
            {
                hooked.Add(column.View, null);
                column.View.CustomColumnDisplayText += OnDisplayText;
            }
        }

        static void OnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            Shown s;
            if (e.Column == null || e.Value == null || !shown.TryGetValue(e.Column, out s))
                return;
            double v;
            try { v = Convert.ToDouble(e.Value, CultureInfo.CurrentCulture); }
            catch (Exception) { return; }
            double d = (v / s.Multiply + s.Translation) / s.Factor;
            e.DisplayText = s.Format != null ? d.ToString(s.Format, CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>The columns of a band of a banded view, in the band's order (VNN splits a band's width among them).</summary>
        public static List<DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn> O(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view, DevExpress.XtraGrid.Views.BandedGrid.GridBand band)
        {
            var columns = new List<DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn>();
            foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column in band.Columns)
                columns.Add(column);
            return columns;
        }

        /// <summary>A check box editor for a grid column, with its name, caption and the value that
        /// counts as checked (NK's flag columns); made as ProjectPanelControl.NewCheck makes it.</summary>
        public static DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit O(string name, string caption, bool value)
        {
            var check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            check.Name = name;
            check.Caption = caption;
            check.ValueChecked = value;
            return check;
        }

        /// <summary>
        /// A look-up editor for a grid column listing key/value pairs (TW's variable types: the key is
        /// the shown text, the value the type kept), with its name and the caption of its list, as the
        /// check editor above takes its name and caption.
        /// </summary>
        public static DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit O(List<XGSLab.Classes.CustomVariable> items, string name, string caption)
        {
            var lookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            lookUp.Name = name;
            lookUp.DataSource = items;
            lookUp.DisplayMember = "Key";
            lookUp.ValueMember = "Value";
            lookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", caption));
            return lookUp;
        }

        /// <summary>
        /// Sets a grid's columns from an XML list (&lt;column id caption width /&gt;, id counted from 1
        /// in the view's column order) and makes the columns at the given indexes read-only (RlcMatrixForm: the
        /// impedance grid's two port columns, the computed RLC grid's six).
        /// </summary>
        public static void O(GridView view, string columnsXml, int[] readOnlyColumns)
        {
            O(view);
            foreach (System.Xml.Linq.XElement element in System.Xml.Linq.XElement.Parse(columnsXml.Trim()).Elements("column"))
            {
                int index = int.Parse((string)element.Attribute("id"), CultureInfo.InvariantCulture) - 1;
                if (index < 0 || index >= view.Columns.Count)
                    continue;
                GridColumn column = view.Columns[index];
                column.Caption = (string)element.Attribute("caption");
                if (element.Attribute("width") != null)
                    column.Width = int.Parse((string)element.Attribute("width"), CultureInfo.InvariantCulture);
            }
            foreach (int index in readOnlyColumns)
            {
                if (index >= 0 && index < view.Columns.Count)
                    view.Columns[index].OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>What the conductor grid does with a text built around a shifted column's field name (VNN's translated
        /// coordinate columns) before it sets the column's format.</summary>
        // The use of that text (an expression, a filter or a format rule) is in no file.
        public static void NN(GridView view, string text) => throw new NotSupportedException("VR.NN: what the grid does with a column's text is in no file.");
        /// <summary>
        /// A look-up editor on the column with the given field name, listing key/value pairs, with the
        /// shown member and the kept member (FormLogs: "the type column shows text instead of the
        /// stored integer", so the pair's text is shown and its number kept).
        /// </summary>
        public static void O(GridView view, string fieldName, List<KeyValuePair<int, string>> items, string displayMember, string valueMember)
        {
            var lookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            lookUp.DataSource = items;
            lookUp.DisplayMember = displayMember;
            lookUp.ValueMember = valueMember;
            O(view, fieldName).ColumnEdit = lookUp;
        }

        /// <summary>
        /// Makes the columns of a view that has none from its data source (FormLogs' grid: the
        /// designer gives it no columns, and InitGrid then sets an editor on one by its field name).
        /// </summary>
        public static void O(GridView view)
        {
            if (view.Columns.Count == 0)
                view.PopulateColumns();
        }

        /// <summary>FormLogs' second grid step, with a text of its own; what it sets is not shown.</summary>
        public static void XN(GridView view, string text) => throw new NotSupportedException("VR.XN(view, text): what the log grid sets from the text is in no file.");
    }
}
