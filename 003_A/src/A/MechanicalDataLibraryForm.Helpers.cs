using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabGlobals.Enums;

// The grid and message helpers the mechanical data library window (MechanicalDataLibraryForm, written against
// another naming of the library windows) calls, joined to this program's: the cell checks and
// row indicator are BVN's, columns by field name VR's, questions and errors VL's.
namespace A
{
    internal static class GridViewHelper
    {
        /// <summary>BVN.O(ref valid, app, view, column, value, comparison, min, max, text, args): checks a cell and marks its column.</summary>
        public static void IsNullable(ref bool valid, IApplication app, GridView view, GridColumn column, double value, Comparisons comparison, double minValue, double maxValue, string text, params object[] args)
            => BVN.O(ref valid, app, view, column, value, comparison, minValue, maxValue, text, args);

        /// <summary>BVN.O(sender, e): the row numbers in the grid's indicator.</summary>
        public static void UnBoundRowIndicatorDraw(object sender, RowIndicatorCustomDrawEventArgs e) => BVN.O(sender, e);

        /// <summary>Whether the library's changes may be saved while the project is only viewed.</summary>
        public static bool CanSaveChanges(IApplication app)
        {
            // When a viewed project's library changes may be saved is in no file.
            throw new NotSupportedException();
        }
    }

    internal static class GridColumnHelper
    {
        /// <summary>The view's column with the field name (VR.O).</summary>
        public static GridColumn GetColumn(GridView view, string fieldName) => VR.O(view, fieldName);

        /// <summary>The column shown in the unit kind (VR.SetColumnFormat, as MNN's twin sets its columns).</summary>
        public static void SetDisplayFormat(GridColumn column, EJ unit, double translation, double multiply)
            => VR.SetColumnFormat(column, unit, translation, multiply);
    }

    /// <summary>
    /// The unit kinds MechanicalDataLibraryForm names, as the EJ kinds its twin MNN gives the same columns: None in metric projects,
    /// Length for lengths, Area for sections, PerLength for the per-length drag, Stress for stresses.
    /// </summary>
    internal static class UnitFormat
    {
        public const EJ Metric = EJ.None, Length = EJ.Length, LongLength = EJ.Length, Area = EJ.Area, Drag = EJ.PerLength, Stress = EJ.Stress;
    }

    /// <summary>The library window's questions and error notices (VL).</summary>
    internal static class MessageHelper
    {
        public static bool SQ(string question, string caption) => VL.O(question, caption);

        public static void ShowMessage(string text) => VL.NN(text);

        public static void ShowError(string text, Exception exception, object owner) => VL.O(text, exception, owner);
    }

    /// <summary>
    /// The conductor types the mechanical data library offers (compared with ConductorTypeItem.CType): the three
    /// the conductor library window (ConductorsLibraryForm) lists from the same map, 0, 1 and 2, in that order.
    /// </summary>
    internal static class ConductorTypeEnum
    {
        public const int Normal = 0;
        public const int Grounding = 1;
        public const int Rebar = 2;
    }

    /// <summary>The message colours of the main window's message list (MessagesPanel's code text, as HFX names them).</summary>
    internal static class MessageColors
    {
        public const string Success = HFX.UF;
        public const string Warning = HFX.WarningColor;
    }
}
