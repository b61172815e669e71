/*
 * Serializable settings for one shape: type, parts, name, location, length, width, height, radius,
 * Alpha, Beta, Gamma, X1, X2, a soil flag and Division. Defaults use Surfaces and Coarse, keep the
 * shape visible and make both colors opaque gray.
 */
using System;
using System.Drawing;

namespace XglLibrary.Classes.General
{
    [Serializable]
    public class XglShapeInfos
    {
        public ShapeTypes ShapeType { get; set; }
        public ShapeParts ShapeParts { get; set; } = ShapeParts.Surfaces;

        public String Name { get; set; } = "";
        public XglPoint3D Location { get; set; } = new XglPoint3D();

        public float Length { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public float Radius { get; set; }

        public float Alpha { get; set; }

        public float Beta { get; set; }

        public float Gamma { get; set; }

        public float X1 { get; set; }

        public float X2 { get; set; }

        public bool IsSoilPart { get; set; }

        public Division Division { get; set; } = Division.Coarse;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Each initializer creates its own color object, so Color and EdgeColor start as separate
        /// instances.
        /// </summary>
        public XglColor Color { get; set; } = new XglColor(System.Drawing.Color.Gray, 1f);
        public XglColor EdgeColor { get; set; } = new XglColor(System.Drawing.Color.Gray, 1f);

        public XglShapeInfos()
        {
        }
    }
}
