using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public partial class CoronaForm
    {
        /// <summary>
        /// Hands the drawn chart to the picture box, as the preview forms' ObjPanel(ref Bitmap,
        /// double, Form) does (VK.RN, DH.RN): it becomes AN (which XEX.O then fits into the panel)
        /// and the box's image, and O draws on it. The scale and the owner are not used.
        /// </summary>
        public void RN(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                AN = myBitmap;
                bof.Image = AN;
                O = Graphics.FromImage(AN);
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }
    }
}
