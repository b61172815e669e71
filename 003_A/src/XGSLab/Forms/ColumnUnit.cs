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
        /// The column showing the values of the given column in the unit. The summary's rows hold lengths in m,
        /// diameters in mm and sections in mm2 (LinkProperties' sizes), so the metric units show the stored values:
        /// the column itself. The English units' factors are in no file.
        /// </summary>
        public static GridColumn AddConvertedColumn(GridColumn column, ColumnUnit unit, double translation, double multiply)
        {
            if (unit != ColumnUnit.Feet)
            {
                return column;
            }
            throw new NotSupportedException("UnitColumnHelper.AddConvertedColumn: the English units' factors are in no file");
        }
    }
}
