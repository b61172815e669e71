using System;
using DevExpress.XtraGrid.Columns;

namespace XGSLab.Forms
{
    /// <summary>The unit a grid column of lengths, diameters or sections is shown in (the conductors summary).</summary>
    public enum ColumnUnit
    {
        Meter,
        Feet,
        Millimeter,
        SquareMillimeter
    }

    /// <summary>Grid columns that show another column's values in a unit.</summary>
    internal static class UnitColumnHelper
    {
        /// <summary>
        /// Adds a column showing the values of the given column in the unit. The unit the summary
        /// rows' values are stored in, and so the conversion, is in no file (the metric branch asks
        /// for metres while the imperial branch sums the stored lengths as they are).
        /// </summary>
        public static GridColumn AddConvertedColumn(GridColumn column, ColumnUnit unit, double translation, double multiply)
        {
            // The stored unit of the conductors summary's lengths, diameters and sections is in no file.
            throw new NotSupportedException("UnitColumnHelper.AddConvertedColumn: the stored unit of the summary's values is in no file");
        }
    }
}
