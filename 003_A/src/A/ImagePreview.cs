using System;
using System.Windows.Forms;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The explanatory picture TT's info buttons show beside the button, chosen by its image type.
    /// </summary>
    public class ImagePreview : Form
    {
        public ImagePreview(ImageType type, string caption)
        {
            // The pictures shown for each image type are in no file.
            throw new NotSupportedException();
        }
    }
}
