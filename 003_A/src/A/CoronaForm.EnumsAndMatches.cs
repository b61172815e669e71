/*
 * Sets the form's size and declares numbered enumerations, and gives two identical predicates that
 * match a Corona record whose Code equals bpc's current text.
 */
using System.Drawing;
using System.Windows.Forms;
using XGSLabData;
using XGSLabData.db;
using DevExpress.XtraGrid.Columns;
namespace A {
    public partial class CoronaForm : CD {
        private void BN() {
            // Sets the form's outer size to 682 by 356 pixels.
            base.Size = new System.Drawing.Size(682, 356);
        }
        private enum GY {
            O = 1,
            AN = 2,
            NN = 3,
        }
        private enum OY {
            O = 1,
            AN = 2,
        }
        private enum PY {
            O = 1,
            AN = 2,
            NN = 3,
            XN = 4,
            FN = 5,
            JN = 6,
            EN = 7,
            CN = 8,
            UN = 9,
        }
        /// <summary>
        /// True only when the record's Code equals bpc's Text, which is read through Control; can
        /// serve as a match callback.
        /// </summary>
        private bool kvb(XGSLabData.db.Corona O) {
            return O.Code == ((System.Windows.Forms.Control) (bpc)).Text;
        }
        /// <summary>
        /// Performs the same test as kvb.
        /// </summary>
        private bool VN(XGSLabData.db.Corona O) {
            return O.Code == ((System.Windows.Forms.Control) (bpc)).Text;
        }
    }
}
