/*
 * Bundles what places one string: its text, bottom-left vertex, font size and plane, which
 * defaults to Planes.XYt. It also holds the inherited colour and alpha, while the constructor
 * leaves the inherited XDeg, YDeg and ZDeg at 0.
 */
using System.Drawing;

namespace XglLibrary.Classes.GraphicElements.Charset
{
    public class XglStringParameters: XglTextParameters
    {
        public string Text { get; set; }
        public XglVertex BottomLeft { get; set; }
        public float FontSize { get; set; }
        public Planes Plane { get; set; } = Planes.XYt;
        public XglStringParameters(string text, XglVertex bottom_left, float font_size, System.Drawing.Color color, float alpha = 1f)
        {
            Text = text;
            BottomLeft = bottom_left;
            FontSize = font_size;
            Color = color;
            Alpha = alpha;
        }
    }
}
