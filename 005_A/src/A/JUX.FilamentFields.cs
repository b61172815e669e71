using System.Numerics;
using XGSLabGlobals.Enums;

namespace A
{
    public partial class JUX
    {
        /// <summary>
        /// Coefficient c of the magnetic field of a filament, so that its field is c times
        /// segment × offset (segment[0..2] the filament vector, segment[3] its length). Far
        /// points use the point-source form scale·(1 + γR)e^(-γR)/R³ (scale/R³ quasi-static);
        /// near points (R below HFXCalc.XN lengths) the exact finite filament, whose
        /// ∫dt/R³ over the filament is filament[0]/ρ. T is the type of distance (double or Complex).
        /// </summary>
        private static Complex CoeffSourceOrImageB<T>(object distance, double[] offset, double[] segment, double radius, Complex propagation, Complex scale, bool quasiStatic)
        {
            return CoeffSourceOrImageB<T>(distance, ToComplex(offset), segment, radius, propagation, scale, quasiStatic);
        }

        private static Complex CoeffSourceOrImageB<T>(object distance, Complex[] offset, double[] segment, double radius, Complex propagation, Complex scale, bool quasiStatic)
        {
            Complex R = distance is Complex complexDistance ? complexDistance : (Complex)(double)distance;
            if (R.Magnitude >= HFXCalc.XN * segment[3])
            {
                if (quasiStatic)
                {
                    return scale / Complex.Pow(R, 3.0);
                }
                return scale * (1.0 + propagation * R) * Complex.Exp(-propagation * R) / Complex.Pow(R, 3.0);
            }
            Complex[] filament = ExactFiniteFilamentE(offset, segment, radius, ElectricFieldComponent.All);
            Complex rho = Complex.Sqrt(offset[0] * offset[0] + offset[1] * offset[1] + offset[2] * offset[2] - filament[2] * filament[2] + radius * radius);
            return scale * (1.0 + propagation * R) * Complex.Exp(-propagation * R) * filament[0] / (rho * segment[3]);
        }

        /// <summary>
        /// Exact integrals over a straight filament (segment[0..2] its vector, length L =
        /// segment[3], centred at the origin of offset), ρ taken with the radius added in
        /// quadrature: [0] ∫ρ/R³dt (normal), [1] ∫(p - t)/R³dt / L (axial, per unit of the
        /// filament vector), [2] the projection p of offset on the filament axis, [3] the mean
        /// of 1/R over the filament, ln((p + L/2 + R1)/(p - L/2 + R2))/L. With Potential only
        /// [2] and [3] are worked out.
        /// </summary>
        private static Complex[] ExactFiniteFilamentE(double[] offset, double[] segment, double radius, ElectricFieldComponent component)
        {
            return ExactFiniteFilamentE(ToComplex(offset), segment, radius, component);
        }

        private static Complex[] ExactFiniteFilamentE(Complex[] offset, double[] segment, double radius, ElectricFieldComponent component)
        {
            double length = segment[3];
            Complex[] result = new Complex[4];
            Complex projection = (offset[0] * segment[0] + offset[1] * segment[1] + offset[2] * segment[2]) / length;
            Complex rhoSquared = offset[0] * offset[0] + offset[1] * offset[1] + offset[2] * offset[2] - projection * projection + radius * radius;
            Complex toStart = projection + length / 2.0;
            Complex toEnd = projection - length / 2.0;
            Complex R1 = Complex.Sqrt(rhoSquared + toStart * toStart);
            Complex R2 = Complex.Sqrt(rhoSquared + toEnd * toEnd);
            result[2] = projection;
            result[3] = Complex.Log((toStart + R1) / (toEnd + R2)) / length;
            if (component == ElectricFieldComponent.All)
            {
                result[0] = (toStart / R1 - toEnd / R2) / Complex.Sqrt(rhoSquared);
                result[1] = (1.0 / R2 - 1.0 / R1) / length;
            }
            return result;
        }

        private static Complex[] ToComplex(double[] values)
        {
            return new Complex[] { values[0], values[1], values[2] };
        }
    }
}
