/*
 * Declares three private enums nested in the partial class DH, so only DH's own code can use them.
 */
using DevExpress.XtraEditors;
using XGSLabData.db;
using XGSLabGlobals;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using XGSLabData;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

namespace A
{
    public partial class DH : CD
    {
        private enum SpanSupport : int
        {
            /// <summary>
            /// Null is the zero value, so any default or unset field of this type holds it.
            /// </summary>
            Null = 0,
            ABsimple = 1,
            AsimpleBfixed = 2,
            ABfixed = 3,
            TwoSpans = 4,
            MoreSpans = 5,
        }

        private enum CalculationMode : int
        {
            None = 0,
            First = 1,
            Second = 2,
        }

        /// <summary>
        /// It has the same names and values as CalculationMode, but the two are separate types, so
        /// converting between them needs a cast.
        /// </summary>
        private enum InputMode : int
        {
            None = 0,
            First = 1,
            Second = 2,
        }
    }
}
