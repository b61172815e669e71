/*
 * Holds a colour, an Alpha that defaults to 1, and the angles XDeg, YDeg and ZDeg, which are 0
 * unless set.
 */
using System.Drawing;

namespace XglLibrary.Classes.GraphicElements.Charset
{
    public class XglTextParameters
    {
        public System.Drawing.Color Color { get; set; }
        public double XDeg { get; set; }
        public double YDeg { get; set; }
        public double ZDeg { get; set; }
        public float Alpha { get; set; } = 1;

    }
}
