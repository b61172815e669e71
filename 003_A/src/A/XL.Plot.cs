using System;
using System.Numerics;

namespace A
{
    // The area map's (RPN) value helpers.
    public static partial class XL
    {
        /// <summary>
        /// A grid value of the area map: the complex part the panel chose (as HTN.XN takes it: magnitude,
        /// real or imaginary; any other part gives 0), on the plot's scale (see O(value, scale)).
        /// </summary>
        public static double O(Complex value, ComplexPart part, UF scale)
        {
            double scalar;
            switch (part)
            {
                case ComplexPart.Magnitude:
                case ComplexPart.Module:
                    scalar = Complex.Abs(value);
                    break;
                case ComplexPart.Real:
                    scalar = value.Real;
                    break;
                case ComplexPart.Imaginary:
                    scalar = value.Imaginary;
                    break;
                default:
                    scalar = 0;
                    break;
            }
            return O(scalar, scale);
        }

        /// <summary>
        /// A field value of the area map: the phasor part the panel chose, of the value itself
        /// (Magnitude, Real, Imaginary; Module and Absolute are its magnitude, as RPN's ToNumParts reads
        /// them) or of its X, Y or Z component, as the project panel's field limits take them; then the
        /// plot's scale.
        /// </summary>
        public static double O(Complex value, Complex x, Complex y, Complex z, UF scale, PhasorPart part)
        {
            double scalar;
            switch (part)
            {
                case PhasorPart.Magnitude: case PhasorPart.Module: case PhasorPart.Absolute: scalar = value.Magnitude; break;
                case PhasorPart.Real: scalar = value.Real; break;
                case PhasorPart.Imaginary: scalar = value.Imaginary; break;
                case PhasorPart.MagnitudeX: scalar = x.Magnitude; break;
                case PhasorPart.MagnitudeY: scalar = y.Magnitude; break;
                case PhasorPart.MagnitudeZ: scalar = z.Magnitude; break;
                case PhasorPart.RealX: scalar = x.Real; break;
                case PhasorPart.RealY: scalar = y.Real; break;
                case PhasorPart.RealZ: scalar = z.Real; break;
                case PhasorPart.ImaginaryX: scalar = x.Imaginary; break;
                case PhasorPart.ImaginaryY: scalar = y.Imaginary; break;
                case PhasorPart.ImaginaryZ: scalar = z.Imaginary; break;
                default:
                    // The other parts (rms and absolute values of components, directions) are in no file.
                    throw new NotSupportedException("XL.O: the phasor part " + part + " is in no file.");
            }
            return O(scalar, scale);
        }

        /// <summary>
        /// A value on a plot scale: linear as it is; logarithmic as its base-10 logarithm (the legends
        /// show 10 to the stored power, see AN(value, logarithmic)); dB_10 also as its base-10 logarithm
        /// (RPN shifts the magnetic field's dB_10 values by 6 where it scales linear ones by 1e6, and
        /// compares its filters on that scale through O(value, true)).
        /// </summary>
        static double O(double value, UF scale)
        {
            switch (scale)
            {
                case UF.Linear: return value;
                case UF.Logarithmic: return Math.Log10(value);
                case UF.dB_10: return O(value, true);
                default:
                    // The dB20, exponential and hot-spot scales are in no file.
                    throw new NotSupportedException("XL.O: the plot scale " + scale + " is in no file.");
            }
        }

        /// <summary>
        /// a lies above b beyond the tolerances: by more than the larger of the relative one (of the
        /// larger size) and the absolute one. The map warns when its minimum filter lies above every value.
        /// </summary>
        public static bool CN(double a, double b, double relative, double absolute)
            => a - b > Math.Max(relative * Math.Max(Math.Abs(a), Math.Abs(b)), absolute);

        /// <summary>a lies below b beyond the tolerances (see CN); the map warns when its maximum filter lies below every value.</summary>
        public static bool EN(double a, double b, double relative, double absolute) => CN(b, a, relative, absolute);
    }
}
