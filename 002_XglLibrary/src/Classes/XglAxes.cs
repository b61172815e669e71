/*
 * Builds the three axis lines from an origin as separate GL_LINES objects in the X, Y and Z
 * colours, and can add letter glyphs near the axis ends. The results go into Elements for the
 * chosen viewport. Create clears Elements before building, so the list only ever holds the axes
 * from the latest call.
 */
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Drawing;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    public class XglAxes
    {
        #region PUBLIC PROPERTIES
        public List<XglObject> Elements { get; set; } = new List<XglObject>();
        public Color ColorX { get; set; } = Color.Green;
        public Color ColorY { get; set; } = Color.Blue;
        public Color ColorZ { get; set; } = Color.Red;
        public float FontSize { get { return _font_size; } set { _font_size = value; } }
        public bool ShowChars { get; set; } = true;
        public ViewPortNames ViewPort { get; set; } = ViewPortNames.CadScreen;
        #endregion PUBLIC PROPERTIES

        #region CLASS CONSTRUCTORS
        public XglAxes(ViewPortNames viewPort)
        {
            ViewPort = viewPort;
        }
        #endregion CLASS CONSTRUCTORS

        #region CLASS METHODS
        public void Create(XglVertex origin = null, float length = 2)
        {
            // With one length, X and Y get that length and Z gets two thirds of it, e.g. length 2
            // gives X = 2, Y = 2, Z ≈ 1.333.
            Create(origin, length, length, length * 2 / 3);
        }
        public void Create(XglVertex origin, float size_x, float size_y, float size_z)
        {
            if (origin == null) origin = new XglVertex();

            // L is the longest of the three sizes. It sets both the gap before each letter and the
            // fallback letter size, each 5% of L, e.g. sizes 2, 2, 1.333 give L = 2 and a gap of
            // 0.1.
            var L = System.Math.Max(size_x, size_y);
            L = System.Math.Max(L, size_z);

            var wh = L * 0.05f;
            var size = L * 0.05f;
            // Any positive FontSize replaces the 5% letter size, but the gap in size stays at 5%
            // of L.
            if (_font_size > 0) { wh = _font_size; }

            Elements.Clear();

            // X
            var ex = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Axe, ViewPort = ViewPort };
            ex.Append(new XglVertex(origin.X, origin.Y, origin.Z), ColorX);
            ex.Append(new XglVertex(origin.X + size_x, origin.Y, origin.Z), ColorX);
            Elements.Add(ex);

            // Y
            var ey = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Axe, ViewPort = ViewPort };
            ey.Append(new XglVertex(origin.X, origin.Y, origin.Z), ColorY);
            ey.Append(new XglVertex(origin.X, origin.Y + size_y, origin.Z), ColorY);
            Elements.Add(ey);

            // Z
            var ez = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Axe, ViewPort = ViewPort };
            ez.Append(new XglVertex(origin.X, origin.Y, origin.Z), ColorZ);
            ez.Append(new XglVertex(origin.X, origin.Y, origin.Z + size_z), ColorZ);
            Elements.Add(ez);

            if (ShowChars)
            {
                // The X and Y letters sit at distance L + size from the origin, measured from the
                // longest axis and not from their own axis. They are appended to the axis's own
                // line object, so they are drawn as GL_LINES in the same colour.
                ex.Append(XglHelper.DrawLetter(new XglVertex(origin.X + L + size, origin.Y, origin.Z, ColorX), 'X', wh, Planes.XYt), ColorX);
                ey.Append(XglHelper.DrawLetter(new XglVertex(origin.X, origin.Y + L + size, origin.Z, ColorY), 'Y', wh, Planes.XYt), ColorY);

                // The Z letter is built in the YZr plane at (0, 0, 0), rotated by -90 on the first
                // angle, and then only its Z is raised by size_z + size.
                var z_chars = XglHelper.DrawLetter(new XglVertex(0, 0, 0, ColorZ), 'Z', wh, Planes.YZr);
                foreach (var vt in z_chars)
                {
                    vt.Rotate(-90, 0, 0);
                    vt.Z = vt.Z + size_z + size;
                }
                ez.Append(z_chars, ColorZ);
            }
        }
        #endregion CLASS METHODS

        #region FIELDS
        /// <summary>
        /// Because the default is 0.5, the 5%-of-L letter size applies only after FontSize is set
        /// to zero or below.
        /// </summary>
        private float _font_size = 0.50f;
        #endregion FIELDS
    }
}
