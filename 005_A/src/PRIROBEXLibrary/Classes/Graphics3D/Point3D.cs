using System;
using System.ComponentModel;
using System.Globalization;

namespace PRIROBEXLibrary.Classes.Graphics3D
{
    /// <summary>
    /// A point for property grids. Coordinates are kept in metres; a point made for imperial
    /// output shows them in feet.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Point3DConverter))]
    public class Point3D
    {
        const double FeetPerMeter = 1 / XGSLabData.UnitConverter.MetersPerFoot;

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        /// <summary>True when the point is shown in feet.</summary>
        [Browsable(false)]
        public bool Imperial { get; set; }

        public Point3D() { }

        public Point3D(double x, double y, double z, bool imperial = false)
        {
            X = x;
            Y = y;
            Z = z;
            Imperial = imperial;
        }

        public override string ToString()
        {
            double f = Imperial ? FeetPerMeter : 1.0;
            return string.Format(CultureInfo.CurrentCulture, "{0:n3}; {1:n3}; {2:n3}", X * f, Y * f, Z * f);
        }
    }
}
