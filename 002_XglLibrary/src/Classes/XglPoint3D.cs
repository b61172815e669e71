/*
 * A mutable 3D point with float coordinates. Each coordinate set raises PropertyChanged, and a
 * property grid shows X, Y and Z as expandable fields formatted with three decimals. Static and
 * instance helpers give dot product, normalization, distance, addition, subtraction and scaling,
 * each returning a new point. There are also conversions to GlmNet vec3 and vec4. Equality
 * compares coordinates rounded to three decimals through string formatting, not by a numeric
 * tolerance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XglLibrary.Classes.Format;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class XglPoint3D
    {
        #region PUBLIC PROPERTIES
        /// <summary>
        /// Among the constructors, only the (p, index) form sets Index.
        /// </summary>
        [Browsable(false)]
        public int Index { get; set; }

        [TypeConverter(typeof(FormattedFloatConverter))]
        [FormattedFloatFormatString("n3")]
        [Description("X coordinate")]
        [Category("Appearance")]
        [Browsable(true)]
        public float X
        {
            get => _x;
            set
            {
                _x = value;
                NotifyPropertyChanged();
            }
        }

        [TypeConverter(typeof(FormattedFloatConverter))]
        [FormattedFloatFormatString("n3")]
        [Description("Y coordinate")]
        [Category("Appearance")]
        [Browsable(true)]
        public float Y
        {
            get => _y;
            set
            {
                _y = value;
                NotifyPropertyChanged();
            }
        }

        [TypeConverter(typeof(FormattedFloatConverter))]
        [FormattedFloatFormatString("n3")]
        [Description("Z coordinate")]
        [Category("Appearance")]
        [Browsable(true)]
        public float Z
        {
            get => _z;
            set
            {
                _z = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Tag is set directly and does not raise PropertyChanged.
        /// </summary>
        public string Tag { get; set; } = "";
        #endregion PUBLIC PROPERTIES

        #region EVENTS
        /// <summary>
        /// Since the class is [Serializable], the attribute keeps subscribed handlers out of binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion EVENTS

        #region CLASS CONSTRUCTORS
        public XglPoint3D() { }
        /// <summary>
        /// The constructors assign through the setters, so PropertyChanged is raised during
        /// construction, before any handler could have subscribed.
        /// </summary>
        public XglPoint3D(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        /// <summary>
        /// Only the coordinates are copied; Index and Tag keep their defaults.
        /// </summary>
        public XglPoint3D(XglPoint3D p)
        {
            X = p.X;
            Y = p.Y;
            Z = p.Z;
        }
        public XglPoint3D(XglPoint3D p, int index)
        {
            X = p.X;
            Y = p.Y;
            Z = p.Z;
            Index = index;
        }
        public XglPoint3D(GlmNet.vec3 point)
        {
            X = point[0];
            Y = point[1];
            Z = point[2];
        }
        /// <summary>
        /// The coordinates stay at 0.
        /// </summary>
        public XglPoint3D(string tag)
        {
            Tag = tag;
        }
        #endregion CLASS CONSTRUCTORS

        #region CLASS METHODS
        public void Clear()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }
        /// <summary>
        /// Each coordinate is formatted to "0.000" and the strings are compared. For example,
        /// 1.0004 and 0.9996 both give "1.000" and count as equal. But 1.0004 and 1.0006 give
        /// "1.000" and "1.001" and differ, even though they are closer together.
        /// </summary>
        public bool Equals(XglPoint3D v)
        {
            if (X.ToString("0.000") == v.X.ToString("0.000"))
                if (Y.ToString("0.000") == v.Y.ToString("0.000"))
                    return Z.ToString("0.000") == v.Z.ToString("0.000");
            return false;
        }
        /// <summary>
        /// The comparison is exact; EPSILON is not used.
        /// </summary>
        public bool IsZero()
        {
            return X == 0 && Y == 0 && Z == 0;
        }
        public GlmNet.vec3 Vec3()
        {
            return new GlmNet.vec3(X, Y, Z);
        }
        /// <summary>
        /// w is always 0.
        /// </summary>
        public GlmNet.vec4 Vec4()
        {
            return new GlmNet.vec4(X, Y, Z, 0);
        }

        public static XglPoint3D UnitX()
        {
            return new XglPoint3D(1, 0, 0);
        }

        public static XglPoint3D UnitY()
        {
            return new XglPoint3D(0, 1, 0);
        }

        /// <summary>
        /// Returns a new point and leaves this one unchanged; a zero vector gives (0, 0, 0).
        /// </summary>
        public XglPoint3D UnitVector()
        {
            return XglPoint3D.Normalize(this);
        }

        public static float Dot(XglPoint3D u, XglPoint3D v)
        {
            return u.X * v.X + u.Y * v.Y + u.Z * v.Z;
        }

        /// <summary>
        /// The length is computed in double and the result cast back to float. For example, (3, 4,
        /// 0) has t = 5 and gives (0.6, 0.8, 0). A zero length returns (0, 0, 0) instead of
        /// dividing by zero.
        /// </summary>
        public static XglPoint3D Normalize(XglPoint3D u)
        {
            var t = Math.Sqrt(Math.Pow(u.X, 2) + Math.Pow(u.Y, 2) + Math.Pow(u.Z, 2));
            if (t == 0) return new XglPoint3D();
            return new XglPoint3D((float)(u.X / t), (float)(u.Y / t), (float)(u.Z / t));
        }

        /// <summary>
        /// The result is Euclidean distance, e.g. (0, 0, 0) to (1, 2, 2) gives 3.
        /// </summary>
        public static float Distance(XglPoint3D u, XglPoint3D v)
        {
            return (float)Math.Sqrt(Math.Pow(u.X - v.X, 2) + Math.Pow(u.Y - v.Y, 2) + Math.Pow(u.Z - v.Z, 2));
        }
        /// <summary>
        /// The operators build new points through the float constructor, so Index and Tag are not
        /// carried over.
        /// </summary>
        public static XglPoint3D operator +(XglPoint3D a, XglPoint3D b)
        {
            return new XglPoint3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static XglPoint3D operator -(XglPoint3D a, XglPoint3D b)
        {
            return new XglPoint3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static XglPoint3D operator *(XglPoint3D a, float b)
        {
            return new XglPoint3D(a.X * b, a.Y * b, a.Z * b);
        }

        /// <summary>
        /// Produces text like "[1.000, 2.500, -3.000]", using the current culture's decimal
        /// separator.
        /// </summary>
        public override string ToString()
        {
            return "[" + X.ToString("0.000") + ", " + Y.ToString("0.000") + ", " + Z.ToString("0.000") + "]";
        }
        #endregion CLASS METHODS

        #region PRIVATE FIELDS
        private float _x, _y, _z;
        #endregion PRIVATE FIELDS
    }
}
