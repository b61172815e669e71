/*
 * Holds zoom state: a vertex position, transform parameters, a pixel point, a second vertex and an
 * initialized flag.
 */
using System.Drawing;

namespace XglLibrary.Classes.General
{
    public class XglZoomInfos
    {
        private XglVertex _zoom_position = new XglVertex();

        public XglVertex Position
        {
            get
            {
                return _zoom_position;
            }
            // Copies X, Y and Z into the held vertex instead of replacing it, and ignores null, so
            // the getter always returns the same instance.
            set
            {
                if (value != null)
                {
                    _zoom_position.X = value.X; _zoom_position.Y = value.Y; _zoom_position.Z = value.Z;
                }
            }
        }

        public XglTransformParams TP { get; set; } = new XglTransformParams();

        public bool Initialized { get; set; }
        public Point PositionPixel { get; set; }
        public XglVertex BLPoint { get; set; }

        public XglZoomInfos()
        {
        }
    }
}
