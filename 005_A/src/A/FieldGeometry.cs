using System;

namespace A
{
    /// <summary>Geometry helpers of the field calculations.</summary>
    public static partial class FieldGeometry
    {
        /// <summary>Distance between (x1, y1, z1) and (x2, y2, z2).</summary>
        public static double O(double x1, double y1, double z1, double x2, double y2, double z2) =>
            Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1));

        /// <summary>Distance between two points (the name some callers use).</summary>
        public static double MagnitudBetweenPoints(double x1, double y1, double z1, double x2, double y2, double z2) =>
            O(x1, y1, z1, x2, y2, z2);

        /// <summary>
        /// The angle (radians) moved by whole turns into [center - π, center + π); a center of π
        /// gives [0, 2π).
        /// </summary>
        public static double AN(double angle, double center) => XL3MathCs.AngleHelper.Normalize(angle, center);

        /// <summary>
        /// Complex depth of the complex image method: twice the complex penetration depth
        /// 1/sqrt(γsoil² - γair²), which is 2/γsoil when the air term is negligible.
        /// </summary>
        public static System.Numerics.Complex O(System.Numerics.Complex soilPropagation, System.Numerics.Complex airPropagation) =>
            2.0 / System.Numerics.Complex.Sqrt(soilPropagation * soilPropagation - airPropagation * airPropagation);

        /// <summary>
        /// Attenuation flag and image sign of a source/point pair for the field kernel (JUX).
        /// Mode 0 is the general pair, mode 4 a surface point taken on the air side and mode 1
        /// a surface point taken on the soil side. The damping along the soil path applies
        /// (flag 1) and the source and its images keep the sign of their depths (sign 1).
        /// </summary>
        public static void O(ref double attenuation, ref double imageSign, System.Numerics.Complex soilPropagation, double sourceX, double sourceY, double sourceZ, double pointX, double pointY, double pointZ, int mode)
        {
            attenuation = 1.0;
            imageSign = 1.0;
        }

        /// <summary>
        /// The depth scale of the complex image for a medium's propagation constant (BVN.SoilEditorsGraphs's field
        /// kernel scales source and point depths by it).
        /// </summary>
        public static double FN(double frequency, System.Numerics.Complex propagation, double a, double b)
        {
            // The image depth factor's formula is in no file.
            throw new NotSupportedException("FieldGeometry.FN(double, Complex, double, double): the image depth factor is in no file");
        }

        /// <summary>
        /// Apparent resistivity from a measured resistance and the array's spacing a, current and
        /// potential electrode depths bA, bV and distance c (BVN.ResultScaling's soil measurement rows).
        /// </summary>
        public static double O(double resistance, double a, double bA, double bV, double c)
        {
            // The four-electrode array formula is in no file.
            throw new NotSupportedException("FieldGeometry.O(R, a, bA, bV, c): the measurement array formula is in no file");
        }

        /// <summary>The resistance a resistivity gives on the array (the inverse of O(R, a, bA, bV, c)).</summary>
        public static double AN(double resistivity, double a, double bA, double bV, double c)
        {
            // The four-electrode array formula is in no file.
            throw new NotSupportedException("FieldGeometry.AN(rho, a, bA, bV, c): the measurement array formula is in no file");
        }

        /// <summary>The attenuation depth factor of BVN's O/AN/XN field kernels.</summary>
        public static double XN(double reference, System.Numerics.Complex propagation, double a, double b)
        {
            // The attenuation depth factor's formula is in no file.
            throw new NotSupportedException("FieldGeometry.XN(double, Complex, double, double): the attenuation depth factor is in no file");
        }
    }
}
