using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public partial class FD
    {
        /// <summary>
        /// Hands the drawn bitmap to the picture box, as the preview forms' ObjPanel(ref Bitmap,
        /// double, Form) does (VK.RN, DH.RN): it becomes data_pic (which XEX.O then fits into the
        /// panel) and the box's image, and graph draws on it. The scale and the owner are not used.
        /// </summary>
        public void RN(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                data_pic = myBitmap;
                dhz.Image = data_pic;
                graph = Graphics.FromImage(data_pic);
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }
    }
}
