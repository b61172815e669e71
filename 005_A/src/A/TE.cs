using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace A
{
    /// <summary>
    /// Numeric services of the soil fitter: aligned native buffers, the finite-difference
    /// Jacobian, release of a solver handle, and the Bessel function J0.
    /// </summary>
    public static class TE
    {
        public const int Success = 1501;

        // aligned pointer -> pointer returned by AllocHGlobal
        static readonly Dictionary<IntPtr, IntPtr> buffers = new Dictionary<IntPtr, IntPtr>();

        /// <summary>Frees the buffers still held from an earlier run.</summary>
        public static void O()
        {
            lock (buffers)
            {
                foreach (var raw in buffers.Values)
                    Marshal.FreeHGlobal(raw);
                buffers.Clear();
            }
        }

        /// <summary>A native buffer of <paramref name="size"/> bytes starting on a multiple of <paramref name="alignment"/>.</summary>
        public static IntPtr O(int size, int alignment)
        {
            IntPtr raw = Marshal.AllocHGlobal(size + alignment);
            long address = raw.ToInt64();
            long aligned = (address + alignment - 1) / alignment * alignment;
            var result = new IntPtr(aligned);
            lock (buffers)
                buffers[result] = raw;
            return result;
        }

        /// <summary>Frees a buffer made by <see cref="O(int, int)"/> and clears the pointer.</summary>
        public static void O(ref IntPtr buffer)
        {
            lock (buffers)
            {
                if (buffers.TryGetValue(buffer, out IntPtr raw))
                {
                    Marshal.FreeHGlobal(raw);
                    buffers.Remove(buffer);
                }
            }
            buffer = IntPtr.Zero;
        }

        /// <summary>
        /// Central-difference Jacobian of the residual function at x: fjac (m by n, column by
        /// column) gets (f(x + h e_j) - f(x - h e_j)) / 2h with h = eps * max(|x_j|, 1).
        /// </summary>
        public static int O(ME function, ref int n, ref int m, IntPtr fjac, IntPtr x, ref double eps)
        {
            if (function == null)
                return 1502;
            double[] point = new double[n];
            Marshal.Copy(x, point, 0, n);
            double[] jacobian = new double[m * n];
            double[] plus = new double[m];
            double[] minus = new double[m];
            IntPtr px = Marshal.AllocHGlobal(8 * n);
            IntPtr pf = Marshal.AllocHGlobal(8 * m);
            try
            {
                for (int j = 0; j < n; j++)
                {
                    double h = eps * Math.Max(Math.Abs(point[j]), 1.0);
                    double keep = point[j];
                    point[j] = keep + h;
                    Marshal.Copy(point, 0, px, n);
                    function(ref m, ref n, px, pf);
                    Marshal.Copy(pf, plus, 0, m);
                    point[j] = keep - h;
                    Marshal.Copy(point, 0, px, n);
                    function(ref m, ref n, px, pf);
                    Marshal.Copy(pf, minus, 0, m);
                    point[j] = keep;
                    for (int i = 0; i < m; i++)
                        jacobian[i + j * m] = (plus[i] - minus[i]) / (2.0 * h);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(px);
                Marshal.FreeHGlobal(pf);
            }
            Marshal.Copy(jacobian, 0, fjac, m * n);
            return Success;
        }

        /// <summary>Releases a solver handle made by the solver's initialisation.</summary>
        public static int XN(ref IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return 1502;
            GCHandle.FromIntPtr(handle).Free();
            handle = IntPtr.Zero;
            return Success;
        }

        /// <summary>Bessel function of the first kind, order zero (Abramowitz and Stegun 9.4.1, 9.4.3).</summary>
        public static double FN(double x)
        {
            double ax = Math.Abs(x);
            if (ax <= 3.0)
            {
                double y = (x / 3.0) * (x / 3.0);
                return 1.0 + y * (-2.2499997 + y * (1.2656208 + y * (-0.3163866 + y * (0.0444479 + y * (-0.0039444 + y * 0.0002100)))));
            }
            double t = 3.0 / ax;
            double f0 = 0.79788456 + t * (-0.00000077 + t * (-0.00552740 + t * (-0.00009512 + t * (0.00137237 + t * (-0.00072805 + t * 0.00014476)))));
            double theta = ax - 0.78539816 + t * (-0.04166397 + t * (-0.00003954 + t * (0.00262573 + t * (-0.00054125 + t * (-0.00029333 + t * 0.00013558)))));
            return f0 * Math.Cos(theta) / Math.Sqrt(ax);
        }
    }
}
