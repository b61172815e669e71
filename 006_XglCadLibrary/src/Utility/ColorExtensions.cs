using System.Drawing;

namespace XglCadLibrary
{
    /// <summary>
    /// Colour tests the legend and the reference box use to pick a text colour that contrasts
    /// with the viewport background.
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
    }
}
