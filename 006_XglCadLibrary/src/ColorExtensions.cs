using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace XglCadLibrary
{
    /// <summary>
    /// Colour tests the legend and the reference box use to pick a text colour that contrasts
    /// with the viewport background, and colour and image conversions of the overlays.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// True when the colour is darker than mid grey (perceived luminance below one half).
        /// </summary>
        public static bool IsDarkColor(this Color color)
        {
            return (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255 < 0.5;
        }

        /// <summary>The colour as plain red, green, blue and alpha values (a named colour loses its name).</summary>
        public static Color GetRGBA(this Color color) => Color.FromArgb(color.A, color.R, color.G, color.B);

        /// <summary>
        /// The bitmap's pixels as bytes, four per pixel in red, green, blue, alpha order, row by
        /// row from the top: the layout a texture is made from.
        /// </summary>
        public static byte[] ToByteArray(this Bitmap bitmap)
        {
            var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var row = new byte[bitmap.Width * 4];
                var bytes = new byte[row.Length * bitmap.Height];
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; x < row.Length; x += 4)
                    {
                        int i = y * row.Length + x;
                        bytes[i] = row[x + 2];
                        bytes[i + 1] = row[x + 1];
                        bytes[i + 2] = row[x];
                        bytes[i + 3] = row[x + 3];
                    }
                }
                return bytes;
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
