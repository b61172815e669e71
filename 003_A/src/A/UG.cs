using System;
using System.Numerics;

namespace A
{
    /// <summary>
    /// Integrals and interpolations of the grounding and transient calculations (PIN, BVN.Lines).
    /// Only the forms whose operation the callers show are here.
    /// </summary>
    public static partial class UG
    {
        /// <summary>
        /// Potential at a point from a unit current leaking evenly along a straight segment of
        /// the given length in a medium of resistivity rho, from the point's distances toStart
        /// and toEnd to the segment's ends: rho/(4π·length)·ln((r1 + r2 + L)/(r1 + r2 − L)).
        /// PIN calls it only when r1 + r2 exceeds L (else it takes the self term), since the
        /// logarithm's denominator vanishes on the segment; far away it tends to rho/(4π·r), the
        /// point-source term PIN's zone corrections use.
        /// </summary>
        public static Complex O(Complex rho, double length, double toStart, double toEnd)
        {
            double sum = toStart + toEnd;
            return rho / (4.0 * Math.PI * length) * Math.Log((sum + length) / (sum - length));
        }

        /// <summary>
        /// Four-point (cubic) interpolation at x of the values y1..y4 taken at x1..x4 (BVN.Lines:
        /// "four-point interpolation is used while three samples remain").
        /// </summary>
        public static Complex XN(double x1, double x2, double x3, double x4, double x, Complex y1, Complex y2, Complex y3, Complex y4)
        {
            return y1 * ((x - x2) * (x - x3) * (x - x4) / ((x1 - x2) * (x1 - x3) * (x1 - x4)))
                + y2 * ((x - x1) * (x - x3) * (x - x4) / ((x2 - x1) * (x2 - x3) * (x2 - x4)))
                + y3 * ((x - x1) * (x - x2) * (x - x4) / ((x3 - x1) * (x3 - x2) * (x3 - x4)))
                + y4 * ((x - x1) * (x - x2) * (x - x3) / ((x4 - x1) * (x4 - x2) * (x4 - x3)));
        }

        /// <summary>
        /// Three-point (quadratic) interpolation at x of the values y1..y3 taken at x1..x3 (BVN.Lines:
        /// "near the end of the table it drops to three points").
        /// </summary>
        public static Complex NN(double x1, double x2, double x3, double x, Complex y1, Complex y2, Complex y3)
        {
            return y1 * ((x - x2) * (x - x3) / ((x1 - x2) * (x1 - x3)))
                + y2 * ((x - x1) * (x - x3) / ((x2 - x1) * (x2 - x3)))
                + y3 * ((x - x1) * (x - x2) / ((x3 - x1) * (x3 - x2)));
        }

        /// <summary>
        /// The time curve (rows of time and value up to endTime) of a result's samples, as the
        /// time-domain exports and graphs take it (MainWindow.OpenProject, EPN). The spectrum-to-time rule is in no file.
        /// </summary>
        public static double[,] O(double endTime, Complex[,] samples)
        {
            // The spectrum-to-time curve is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Propagation constant of the layered soil at a frequency (BVN.SoilEditorsGraphs's wavelength), from the
        /// soil parameters, the layers, j, ε0, μ0 and the lowest frequency.
        /// </summary>
        public static Complex O(XGSLabData.db.SoilParameter soil, System.Collections.Generic.List<XGSLabData.db.SoilLayerItems> layers, double frequency, Complex j, double eps0, double mu0, double lowestFrequency)
        {
            // The layered-soil propagation constant is in no file.
            throw new NotSupportedException("UG.O(soil, layers, f, ...): the layered-soil propagation constant is in no file");
        }
    

        /// <summary>
        /// The self term of an element of the given length and radius in a medium of resistivity rho,
        /// with two more per-element values (PIN's diagonal in the upper medium: rho, L, radius, gio, ghu).
        /// </summary>
        public static Complex O(Complex rho, double length, double radius, double first, double second)
        {
            // The self-term integral of the upper medium is in no file.
            throw new NotSupportedException("UG.O(rho, L, radius, a, b): the self-term integral is in no file.");
        }

        /// <summary>
        /// The self term of an element of the given length and radius in the lower medium, with four
        /// more per-element values (PIN's diagonal below the interface: rho, L, radius, gio, ghu, ght, ghv).
        /// </summary>
        public static Complex AN(Complex rho, double length, double radius, double first, double second, double third, double fourth)
        {
            // The self-term integral of the lower medium is in no file.
            throw new NotSupportedException("UG.AN(rho, L, radius, a, b, c, d): the lower-medium self-term integral is in no file.");
        }
    }
}
