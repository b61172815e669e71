using System.Data.Entity;
using A;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace XGSLab.gDefinition.Dialogs
{
    // The helpers frmMapEdit's code calls under another naming of this program, joined to
    // this program's members as its twins show them.
    public partial class frmMapEdit
    {
        /// <summary>
        /// The last step of the load on the grid view: GK and DK end their loads with DataEntryForm's VN(view)
        /// where this window calls OnCopyValuesAction(view).
        /// </summary>
        private void OnCopyValuesAction(GridView view) => VN(view);

        /// <summary>The unit column format (VR.O(column, unit, translation, multiply)), as LD sets its columns.</summary>
        private static class VResUnits
        {
            public static GridColumn SetUnitColumn(GridColumn column, EJ unit, double translation, double multiply)
            {
                VR.O(column, unit, translation, multiply);
                return column;
            }
        }

        /// <summary>The unit of a length column by the unit system: metric or English, as LD chooses EJ.Metric or EJ.English.</summary>
        private static class EDataType
        {
            public const EJ length = EJ.Metric;
            public const EJ lengthIS = EJ.English;
        }

        /// <summary>Drops an entity's unsaved changes: PRIROBEXLibrary's EntityHelper.DiscardChanges, the same name and arguments.</summary>
        private static class UProjectEF
        {
            public static void DiscardChanges(DbContext context, object entity) => PRIROBEXLibrary.Classes.EntityHelper.DiscardChanges(context, entity);
        }

        /// <summary>
        /// Table of hidden texts of the ground map window, keyed by name. Their content is not in the
        /// sources: each entry is a placeholder made from its name.
        /// </summary>
        private static class GStrings
        {
            internal static string strMapEdit => "#" + nameof(strMapEdit);
            internal static string strMapArraySelectChangeQ => "#" + nameof(strMapArraySelectChangeQ);
            internal static string strStudyCondsMapRemoveQ => "#" + nameof(strStudyCondsMapRemoveQ);
            internal static string strMapDelQ => "#" + nameof(strMapDelQ);
            internal static string strFormFilter => "#" + nameof(strFormFilter);
            internal static string strFormRecover => "#" + nameof(strFormRecover);
        }
    }
}
