/*
 * Represents a 3D point with an ID and a color, and adds arithmetic operators, rotation about the
 * X, Y and Z axes, translation and box containment tests on top of XglPoint3D. Rotate, RotAndTran
 * and Translate change the vertex in place and also return a vertex holding the result with the
 * same color. Color is kept out of XML, and HtmlColor carries it as an HTML color string instead.
 * _counter is static, so every vertex shares it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GlmNet;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    [Serializable]
    [Description("Vertex")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class XglVertex : XglPoint3D
    {
        public static UInt32 _counter = 0;
        /// <summary>
        /// The default is green at full alpha, kept by every constructor that sets no color.
        /// </summary>
        XglColor _color = new XglColor(System.Drawing.Color.Green, 1.0f);

        [Browsable(false)]
        public bool AutoIncrement { get; set; } = false;
        [Browsable(false)]
        public UInt32 ID { get; set; }
        [Browsable(false)]
        [Description("Vertex Color")]
        [Category("Appearance")]
        [XmlIgnore]
        public XglColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// The getter goes through ColorTranslator.ToHtml, which writes no alpha, and the setter
        /// always rebuilds the color with alpha 1.0. A vertex read back from XML therefore has full
        /// alpha whatever alpha it had when saved.
        /// </summary>
        [Browsable(false)]
        [XmlElement("HtmlColor")]
        public string HtmlColor
        {
            get { return System.Drawing.ColorTranslator.ToHtml(_color.GetColor(true)); }
            set { _color = new XglColor(System.Drawing.ColorTranslator.FromHtml(value), 1.0f); }
        }

        /// <summary>
        /// The + and - operators keep the left operand's color and ignore the right one's, so
        /// (1,2,3) + (4,5,6) gives (5,7,9) colored like the first. The * operator builds from
        /// coordinates only and so carries the default green.
        /// </summary>
        public static XglVertex operator +(XglVertex a, XglVertex b)
        {
            XglVertex vx = new XglVertex(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
            vx.Color = a.Color;
            return vx;
        }
        public static XglVertex operator -(XglVertex a, XglVertex b)
        {
            XglVertex vx = new XglVertex(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
            vx.Color = a.Color;
            return vx;
        }
        public static XglVertex operator *(XglVertex a, float b)
        {
            return new XglVertex(a.X * b, a.Y * b, a.Z * b);
        }

        public XglVertex() : base()
        {
            if (AutoIncrement) ID = _counter++;
        }

        /// <summary>
        /// A null source leaves a default vertex; unlike Assign, this does not copy the ID.
        /// </summary>
        public XglVertex(XglVertex v)
        {
            if (v == null) return;
            if (AutoIncrement) ID = _counter++;
            X = v.X;
            Y = v.Y;
            Z = v.Z;
            Color = v.Color;
        }

        /// <summary>
        /// The color is built with alpha 1.0 and then A is set, so the alpha argument decides the
        /// final transparency.
        /// </summary>
        public XglVertex(float x, float y, float z, System.Drawing.Color color, float alpha = 1.0f)
        {
            if (AutoIncrement) ID = _counter++;
            X = x;
            Y = y;
            Z = z;
            Color = new XglColor(color, 1.0f) { A = alpha };
        }
        public XglVertex(float x, float y, float z)
        {
            if (AutoIncrement) ID = _counter++;
            X = x;
            Y = y;
            Z = z;
        }
        public XglVertex(float x, float y, float z, XglColor color) : base()
        {
            if (AutoIncrement) ID = _counter++;
            X = x;
            Y = y;
            Z = z;
            Color = color;
        }

        public XglVertex(double x, double y, double z)
        {
            if (AutoIncrement) ID = _counter++;
            X = (float)x;
            Y = (float)y;
            Z = (float)z;
        }

        /// <summary>
        /// The only constructor that takes ID from an argument.
        /// </summary>
        public XglVertex(UInt32 id, float x, float y, float z) : base()
        {
            ID = id;
            X = x;
            Y = y;
            Z = z;
        }

        public XglVertex(vec3 point) : base(point)
        {
        }

        public XglVertex(XglPoint3D point) : base(point)
        {
        }

        /// <summary>
        /// Rotates about X by alpha, then Y by beta, then Z by gamma, passing each angle through
        /// XglHelper.Rad before Math.Cos and Math.Sin, which take radians. Each vec3 triple goes to
        /// mat3 as a column, and the matrix multiplies the point; a zero angle skips its matrix.
        /// </summary>
        public XglVertex Rotate(double alpha, double beta, double gamma)
        {
            // With all three angles zero, the method returns this same instance rather than a
            // copy, so the result then aliases the vertex.
            if (alpha == 0.0 && beta == 0.0 && gamma == 0.0) return this;
            vec3 point = new vec3(X, Y, Z);
            if (alpha != 0)
            {
                var col1 = new vec3(1.0f, 0.0f, 0.0f);
                var col2 = new vec3(0.0f, (float)Math.Cos(XglHelper.Rad(alpha)),
                    -1.0f * (float)Math.Sin(XglHelper.Rad(alpha)));
                var col3 = new vec3(0.0f, (float)Math.Sin(XglHelper.Rad(alpha)),
                    (float)Math.Cos(XglHelper.Rad(alpha)));
                point = new mat3(col1, col2, col3) * point;
            }
            if (beta != 0.0)
            {
                var col1 = new vec3((float)Math.Cos(XglHelper.Rad(beta)), 0.0f,
                    (float)Math.Sin(XglHelper.Rad(beta)));
                var col2 = new vec3(0.0f, 1.0f, 0.0f);
                var col3 = new vec3(-1.0f * (float)Math.Sin(XglHelper.Rad(beta)), 0.0f,
                    (float)Math.Cos(XglHelper.Rad(beta)));
                point = new mat3(col1, col2, col3) * point;

            }
            if (gamma != 0.0)
            {
                var col1 = new vec3((float)Math.Cos(XglHelper.Rad(gamma)),
                    -1.0f * (float)Math.Sin(XglHelper.Rad(gamma)), 0.0f);
                var col2 = new vec3((float)Math.Sin(XglHelper.Rad(gamma)),
                    (float)Math.Cos(XglHelper.Rad(gamma)), 0.0f);
                var col3 = new vec3(0.0f, 0.0f, 1.0f);

                point = new mat3(col1, col2, col3) * point;
            }
            // The rotated coordinates are written into this vertex before a separate copy is
            // returned, so holders of either object see the rotated point.
            X = point[0];
            Y = point[1];
            Z = point[2];
            return new XglVertex(point[0], point[1], point[2], Color);
        }

        /// <summary>
        /// Applies the same three rotations as Rotate and then adds v, with no all-zero shortcut,
        /// so it always returns a new vertex; a null v throws. For example, (1,0,0) with all angles
        /// zero and v = (2,3,4) becomes (3,3,4).
        /// </summary>
        public XglVertex RotAndTran(double alpha, double beta, double gamma, XglVertex v)
        {
            vec3 point = Vec3();
            if (alpha != 0.0)
            {
                var col1 = new vec3(1.0f, 0.0f, 0.0f);
                var col2 = new vec3(0.0f, (float)Math.Cos(XglHelper.Rad(alpha)),
                    -1.0f * (float)Math.Sin(XglHelper.Rad(alpha)));
                var col3 = new vec3(0.0f, (float)Math.Sin(XglHelper.Rad(alpha)),
                    (float)Math.Cos(XglHelper.Rad(alpha)));
                point = new mat3(col1, col2, col3) * point;
            }
            if (beta != 0)
            {
                var col1 = new vec3((float)Math.Cos(XglHelper.Rad(beta)), 0.0f,
                    (float)Math.Sin(XglHelper.Rad(beta)));
                var col2 = new vec3(0.0f, 1.0f, 0.0f);
                var col3 = new vec3(-1.0f * (float)Math.Sin(XglHelper.Rad(beta)), 0.0f,
                    (float)Math.Cos(XglHelper.Rad(beta)));
                point = new mat3(col1, col2, col3) * point;

            }
            if (gamma != 0)
            {
                var col1 = new vec3((float)Math.Cos(XglHelper.Rad(gamma)),
                    -1.0f * (float)Math.Sin(XglHelper.Rad(gamma)), 0.0f);
                var col2 = new vec3((float)Math.Sin(XglHelper.Rad(gamma)),
                    (float)Math.Cos(XglHelper.Rad(gamma)), 0.0f);
                var col3 = new vec3(0.0f, 0.0f, 1.0f);

                point = new mat3(col1, col2, col3) * point;
            }
            X = point[0] + v.X;
            Y = point[1] + v.Y;
            Z = point[2] + v.Z;
            return new XglVertex(point[0] + v.X, point[1] + v.Y, point[2] + v.Z, Color);
        }

        /// <summary>
        /// The returned vertex and the moved vertex come from the same sum, so they hold equal
        /// coordinates but are different objects.
        /// </summary>
        public XglVertex Translate(XglVertex v)
        {
            XglVertex res = new XglVertex(this.X + v.X, this.Y + v.Y, this.Z + v.Z, Color);
            X += v.X;
            Y += v.Y;
            Z += v.Z;
            return res;
        }

        /// <summary>
        /// Unlike the copy constructor, this also copies ID; a null argument leaves the vertex
        /// unchanged.
        /// </summary>
        public void Assign(XglVertex v)
        {
            if (v == null) return;
            ID = v.ID;
            X = v.X;
            Y = v.Y;
            Z = v.Z;
            Color = v.Color;
        }

        /// <summary>
        /// The comparisons are per component and inclusive: each coordinate must be at or above the
        /// given one for IsUpper, or at or below it for IsLower.
        /// </summary>
        public bool IsUpper(float x, float y, float z)
        {
            return X >= x && Y >= y && Z >= z;
        }
        public bool IsLower(float x, float y, float z)
        {
            return X <= x && Y <= y && Z <= z;
        }

        /// <summary>
        /// True when the point lies in the axis-aligned box from bl to tr, with the faces included.
        /// bl must hold the smaller value on each axis, or no point passes. With bl (0,0,0) and tr
        /// (10,10,10), (5,10,0) passes and (5,11,0) fails.
        /// </summary>
        public bool IsBetween(XglVertex bl, XglVertex tr)
        {
            return IsLower(tr.X, tr.Y, tr.Z) && IsUpper(bl.X, bl.Y, bl.Z);
        }
    }
}
