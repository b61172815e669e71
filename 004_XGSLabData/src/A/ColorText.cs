using System.Drawing;

namespace A
{
    /// <summary>
    /// Colour of a stored colour text (a colour name, "#RRGGBB", or an ARGB number), as the
    /// layers and materials keep it in the project database.
    /// </summary>
    public static class ColorText
    {
        public static Color AN(string color)
        {
            if (string.IsNullOrEmpty(color)) return Color.Empty;
            return int.TryParse(color, out int argb) ? Color.FromArgb(argb) : ColorTranslator.FromHtml(color);
        }

        /// <summary>Colour text of a colour in HTML form (a colour name or "#RRGGBB"), the reverse of AN:
        /// layers, shapes and the drawing background colours are stored this way.</summary>
        public static string O(Color color)
        {
            return ColorTranslator.ToHtml(color);
        }

        /// <summary>Colour of the labels drawn on a background given as colour text (the drawing's
        /// BackColorCAD): white on a dark background, black (the labels' default) on a light one.</summary>
        public static Color NN(string background)
        {
            return AN(background).GetBrightness() < 0.5f ? Color.White : Color.Black;
        }
        /// <summary>
        /// The colour with the given alpha (0-255): EPN's translucent layer colours (AN(color, 80)), as the
        /// CAD box makes its reference layer colour with Color.FromArgb(80, referenceColor).
        /// </summary>
        public static Color AN(Color color, int alpha)
        {
            return Color.FromArgb(alpha, color);
        }
    }
}
