using System;
using System.Drawing;
using System.Windows.Forms;
using A;

namespace XGSLab
{
    public partial class BY
    {
        /// <summary>
        /// Hands the drawn preview to the picture box, as the preview forms' ObjPanel(ref Bitmap,
        /// double, Form) does (CoronaForm.RN, FD.RN): it becomes previewImage (which XEX.O then fits into
        /// the panel) and the box's image, and graphics draws on it. The scale and the owner are
        /// not used.
        /// </summary>
        public void RN(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                previewImage = myBitmap;
                PictureBox1.Image = previewImage;
                graphics = Graphics.FromImage(previewImage);
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }
    }
}
