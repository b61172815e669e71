using System;
using DevExpress.XtraGrid.Columns;

namespace XGSLab.UserControls
{
    public partial class MZImpedances
    {
        /// <summary>Sets an impedance column (Z0, Zm) up for the application's impedance format; the display rule is in no file.</summary>
        private static class ImpedanceColumn
        {
            public static void Setup(GridColumn column, int format)
            {
                throw new NotSupportedException("MZImpedances: how an impedance column is shown in a format is in no file.");
            }
        }
    }
}
