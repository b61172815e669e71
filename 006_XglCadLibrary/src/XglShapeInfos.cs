/*
 * Holds the description of one shape: its type, parts, location, size, angles, division, display
 * flags, colours and a stream string, each with a default where one is set. Clone makes a copy for
 * separate editing.
 */
using System;
using System.Drawing;
using devDept.Geometry;
using XglCadLibrary.Entities;
using devDept.Eyeshot.Entities;

namespace XglCadLibrary
{
    public class XglShapeInfos : ICloneable
    {
        #region public properties
        public string Name { get; set; } = "";

        public ShapeTypes ShapeType { get; set; }
        public ShapeParts ShapeParts { get; set; } = ShapeParts.Surfaces;

        public Point3D Location { get; set; } = new Point3D();

        public float Length { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public float Radius { get; set; }

        public float Alpha { get; set; }
        public float Beta { get; set; }
        public float Gamma { get; set; }

        public float X1 { get; set; }

        public float X2 { get; set; }

        public Division Division { get; set; } = Division.Coarse;
        public bool Visible { get; set; } = true;
        public bool IsSoilPart { get; set; } = false;
        public Color Color { get; set; } = Color.Gray;
        public Color EdgeColor { get; set; } = Color.Gray;
        public string Stream { get; set; } = "";
        #endregion

        #region constructor
        public XglShapeInfos()
        {
        }
        #endregion

        #region public methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy: value members and strings behave as independent,
        /// but any reference-type member is shared between the clone and the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone() as XglShapeInfos;
        }
        #endregion
    }
}
