using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;
using XGSLabGlobals.Enums;

// The helpers the soil library window (SoilsLibraryForm, written against another naming of the library
// windows) calls under namespace A.B, joined to this program's: the grid checks and row
// indicator are BVN's, the notices are VL's.
namespace A.B
{
    /// <summary>The grid helpers of the library windows under SoilsLibraryForm's names.</summary>
    public static class DLL
    {
        /// <summary>BVN.O(ref result, app, view, column, value, comparison, min, max, text, args): checks a cell and marks its column.</summary>
        public static void IsGreater(ref bool result, IApplication app, GridView view, GridColumn column, double value, Comparisons comparison, double minValue, double maxValue, string text, params object[] args)
            => BVN.O(ref result, app, view, column, value, comparison, minValue, maxValue, text, args);

        /// <summary>BVN.O(sender, e): the row numbers in the grid's indicator.</summary>
        public static void RowIndicatorCustomDraw(object sender, RowIndicatorCustomDrawEventArgs e) => BVN.O(sender, e);

        /// <summary>The message kinds under SoilsLibraryForm's names (MessageKind).</summary>
        public static class vMsgType
        {
            public const MessageKind Information = MessageKind.Information;
        }
    }

    /// <summary>The notices of the library windows under SoilsLibraryForm's names (VL).</summary>
    public static class ViewUFX
    {
        public static bool Confirm(string question, string caption) => VL.O(question, caption);

        public static void ShowWarning(string text) => VL.AN(text);

        public static void LogException(string text, Exception exception, object owner) => VL.O(text, exception, owner);
    }

    /// <summary>The library-to-project steps of the library windows under SoilsLibraryForm's names.</summary>
    public static class LibUFX
    {
        /// <summary>Adds the library's selected rows of the kind to the open project.</summary>
        public static bool AddLibraryToProject(IApplication app, LibFormsType kind)
        {
            // Which rows go over, and how the project's copies are made, is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Merges the library of the kind with the open project's library.</summary>
        public static bool MergeToProject(IApplication app, LibFormsType kind)
        {
            // The merge rule of a library with the project's is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Unsubscribes the library's change events before a bulk removal.</summary>
        public static void UnCheckSuscribeEvents(IApplication app)
        {
            // Which events the library windows subscribe is in no file.
            throw new NotSupportedException();
        }
    }

    /// <summary>The library database steps of the soil library window: UFX.CrcCodes's soil row code and its fill loop.</summary>
    public static class AlterDB
    {
        /// <summary>Fills in the soils' missing row codes, all of them when force is set (UFX.AN, the soils' loop
        /// beside the other libraries', which their windows run as they load).</summary>
        public static void UpdateLibSoils(GsDataEntities ctx, bool force) => UFX.AN(ctx, force);

        /// <summary>The row code of a soil library row (UFX.O(LibSoils)).</summary>
        public static string ComputeCRC(LibSoils row) => UFX.O(row);
    }

    /// <summary>
    /// The texts of the library windows' checks, by name: hidden texts (each entry is "#" and its
    /// name, as the other named tables).
    /// </summary>
    public static class Datos
    {
        public static string ErrorWarning => "#" + nameof(ErrorWarning);
        public static string ErrorRange => "#" + nameof(ErrorRange);
        public static string ValuesRange => "#" + nameof(ValuesRange);
        public static string ValueLimits => "#" + nameof(ValueLimits);
        public static string ValueSeparator => "#" + nameof(ValueSeparator);
        public static string WayBadFormed => "#" + nameof(WayBadFormed);
    }

    /// <summary>The images of the library windows' menus: the images are not in the sources (their resource sets are empty).</summary>
    public static class Imagenes
    {
        public static System.Drawing.Image Clear_16x16 => null;
    }

    /// <summary>The contact interpolation window the soil library closes before it saves. Its callers use none of its members.</summary>
    public class InterpContact : DevExpress.XtraEditors.XtraForm
    {
    }

    /// <summary>The grid's column by field name (VR.O), under SoilsLibraryForm's name.</summary>
    public static class GridViewColumns
    {
        public static GridColumn Col(this GridView view, string fieldName) => VR.O(view, fieldName);
    }
}
