using System;
using System.Runtime.InteropServices;

namespace A
{
    /// <summary>
    /// Bounded nonlinear least squares by a trust-region (Levenberg-Marquardt) method, driven by
    /// reverse communication: <c>O(ref handle, fvec, fjac, ref request)</c> asks the caller for
    /// the residuals (request 1) or the Jacobian (request 2) at the current point, which it
    /// keeps in the caller's x buffer, and ends with a negative request naming the stop reason
    /// (-1 iterations, -2 trust region below eps[0], -3 residual below eps[1], -4 singular
    /// Jacobian, -5 step below eps[3], -6 predicted reduction below eps[4]).
    /// All calls return 1501 on success and 1502 on bad input. The Jacobian is m by n, column
    /// by column.
    /// </summary>
    public class XCSolver
    {
        const int Success = 1501, InvalidOption = 1502;

        sealed class State
        {
            public int N, M, MaxIter, MaxTrial, Iter, Trials, Phase, StopCriterion;
            public IntPtr X;
            public double[] Lower, Upper, Eps, XOld, F, FOld, J;
            public double Delta, Mu = 1e-3, R1, R2, Predicted;
        }

        static State Get(IntPtr handle) => (State)GCHandle.FromIntPtr(handle).Target;

        /// <summary>Starts a solve for n parameters (start point in x, bounds lower/upper) and m residuals.</summary>
        public int O(ref IntPtr handle, int n, int m, IntPtr x, IntPtr lower, IntPtr upper, double[] eps, int maxIter, int maxTrial, double trustRegion)
        {
            if (n <= 0 || m < n || x == IntPtr.Zero || eps == null || eps.Length < 6)
                return InvalidOption;
            var s = new State { N = n, M = m, X = x, MaxIter = maxIter, MaxTrial = maxTrial, Delta = trustRegion, Eps = (double[])eps.Clone() };
            s.Lower = new double[n];
            s.Upper = new double[n];
            Marshal.Copy(lower, s.Lower, 0, n);
            Marshal.Copy(upper, s.Upper, 0, n);
            double[] start = Read(x, n);
            for (int i = 0; i < n; i++)
                start[i] = Math.Min(Math.Max(start[i], s.Lower[i]), s.Upper[i]);
            Marshal.Copy(start, 0, x, n);
            handle = GCHandle.ToIntPtr(GCHandle.Alloc(s));
            return Success;
        }

        /// <summary>Checks the inputs of a started solve; info[0..3] are 0 when handle, Jacobian, residuals and criteria are usable.</summary>
        public int O(ref IntPtr handle, int n, int m, IntPtr fjac, IntPtr fvec, IntPtr lower, IntPtr upper, double[] eps, ref int[] info)
        {
            info = info ?? new int[6];
            info[0] = handle == IntPtr.Zero || Get(handle).N != n || Get(handle).M != m ? 1 : 0;
            info[1] = fjac == IntPtr.Zero ? 1 : 0;
            info[2] = fvec == IntPtr.Zero ? 1 : 0;
            info[3] = eps == null || eps.Length < 6 ? 1 : 0;
            if (info[0] == 0 && (lower == IntPtr.Zero || upper == IntPtr.Zero))
                info[0] = 1;
            if (info[0] == 0)
            {
                var s = Get(handle);
                for (int i = 0; i < n; i++)
                    if (s.Lower[i] > s.Upper[i])
                        info[0] = 1;
            }
            return Success;
        }

        /// <summary>One step of the reverse-communication loop.</summary>
        public int O(ref IntPtr handle, IntPtr fvec, IntPtr fjac, ref int request)
        {
            if (handle == IntPtr.Zero)
                return InvalidOption;
            var s = Get(handle);
            switch (s.Phase)
            {
                case 0: // residuals at the start point
                    s.Phase = 1;
                    request = 1;
                    return Success;
                case 1: // residuals known: ask for the Jacobian
                    s.F = Read(fvec, s.M);
                    s.R1 = s.R2 = Norm(s.F);
                    if (s.R2 < s.Eps[1]) { Stop(s, -3, ref request); return Success; }
                    s.Phase = 2;
                    request = 2;
                    return Success;
                case 2: // Jacobian known: propose a step
                    s.J = Read(fjac, s.M * s.N);
                    return Propose(s, ref request);
                case 3: // residuals at the trial point
                    double[] trial = Read(fvec, s.M);
                    double r = Norm(trial);
                    double[] x = Read(s.X, s.N);
                    double step = 0;
                    for (int i = 0; i < s.N; i++)
                        step += (x[i] - s.XOld[i]) * (x[i] - s.XOld[i]);
                    step = Math.Sqrt(step);
                    if (r < s.R2)
                    {
                        double actual = s.R2 - r;
                        s.F = trial;
                        s.R2 = r;
                        s.Iter++;
                        s.Trials = 0;
                        s.Mu = Math.Max(s.Mu / 3.0, 1e-12);
                        if (actual > 0.75 * s.Predicted)
                            s.Delta = Math.Max(s.Delta, 2.0 * step);
                        if (r < s.Eps[1]) { Stop(s, -3, ref request); return Success; }
                        if (step < s.Eps[3]) { Stop(s, -5, ref request); return Success; }
                        if (s.Eps[4] > 0 && s.Predicted < s.Eps[4]) { Stop(s, -6, ref request); return Success; }
                        if (s.Iter >= s.MaxIter) { Stop(s, -1, ref request); return Success; }
                        s.Phase = 2;
                        request = 2;
                        return Success;
                    }
                    // Rejected: back to the old point with a smaller region.
                    Marshal.Copy(s.XOld, 0, s.X, s.N);
                    s.Delta = 0.25 * Math.Min(s.Delta, Math.Max(step, 1e-300));
                    s.Mu *= 10.0;
                    s.Trials++;
                    if (s.Delta < s.Eps[0] || step < s.Eps[3]) { Stop(s, -2, ref request); return Success; }
                    if (s.Trials >= s.MaxTrial) { Stop(s, -1, ref request); return Success; }
                    return Propose(s, ref request);
                default:
                    request = -s.StopCriterion;
                    return Success;
            }
        }

        /// <summary>Results of a finished solve: iterations, stop criterion, initial and final residual norms.</summary>
        public int O(ref IntPtr handle, ref int iterations, ref int stopCriterion, ref double initialResidual, ref double finalResidual)
        {
            if (handle == IntPtr.Zero)
                return InvalidOption;
            var s = Get(handle);
            iterations = s.Iter;
            stopCriterion = s.StopCriterion;
            initialResidual = s.R1;
            finalResidual = s.R2;
            return Success;
        }

        /// <summary>Frees the working memory of finished solves (kept per handle here, so nothing is held).</summary>
        public void XN()
        {
        }

        static void Stop(State s, int request, ref int rci)
        {
            s.StopCriterion = -request;
            s.Phase = 4;
            rci = request;
        }

        /// <summary>
        /// Damped Gauss-Newton step (J'J + mu diag(J'J)) p = -J'f, cut to the trust region and
        /// projected onto the bounds; the trial point goes to x and residuals are requested.
        /// </summary>
        static int Propose(State s, ref int request)
        {
            int n = s.N, m = s.M;
            var jtj = new double[n, n];
            var g = new double[n];
            for (int a = 0; a < n; a++)
            {
                double colNorm = 0;
                for (int i = 0; i < m; i++)
                {
                    g[a] += s.J[i + a * m] * s.F[i];
                    colNorm += s.J[i + a * m] * s.J[i + a * m];
                    for (int b = 0; b < n; b++)
                        jtj[a, b] += s.J[i + a * m] * s.J[i + b * m];
                }
                if (Math.Sqrt(colNorm) < s.Eps[2] * 1e-6)
                {
                    Stop(s, -4, ref request);
                    return Success;
                }
            }
            double[] x = Read(s.X, n);
            s.XOld = (double[])x.Clone();
            var sys = new double[n, n];
            for (int a = 0; a < n; a++)
                for (int b = 0; b < n; b++)
                    sys[a, b] = jtj[a, b] + (a == b ? s.Mu * Math.Max(jtj[a, a], 1e-12) : 0);
            double[] p = Solve(sys, g);
            if (p == null)
            {
                Stop(s, -4, ref request);
                return Success;
            }
            double len = Norm(p);
            if (len > s.Delta)
                for (int a = 0; a < n; a++)
                    p[a] *= s.Delta / len;
            for (int a = 0; a < n; a++)
                x[a] = Math.Min(Math.Max(x[a] + p[a], s.Lower[a]), s.Upper[a]);
            // Predicted reduction of the residual norm from the linear model.
            var lin = new double[m];
            for (int i = 0; i < m; i++)
            {
                lin[i] = s.F[i];
                for (int a = 0; a < n; a++)
                    lin[i] += s.J[i + a * m] * (x[a] - s.XOld[a]);
            }
            s.Predicted = s.R2 - Norm(lin);
            Marshal.Copy(x, 0, s.X, n);
            s.Phase = 3;
            request = 1;
            return Success;
        }

        /// <summary>Solves a x = -b by Gaussian elimination with partial pivoting; null if singular.</summary>
        static double[] Solve(double[,] a, double[] b)
        {
            int n = b.Length;
            var r = new double[n];
            for (int i = 0; i < n; i++)
                r[i] = -b[i];
            for (int c = 0; c < n; c++)
            {
                int piv = c;
                for (int i = c + 1; i < n; i++)
                    if (Math.Abs(a[i, c]) > Math.Abs(a[piv, c]))
                        piv = i;
                if (Math.Abs(a[piv, c]) < 1e-300)
                    return null;
                for (int k = 0; k < n; k++)
                {
                    double t = a[c, k]; a[c, k] = a[piv, k]; a[piv, k] = t;
                }
                double tb = r[c]; r[c] = r[piv]; r[piv] = tb;
                for (int i = c + 1; i < n; i++)
                {
                    double f = a[i, c] / a[c, c];
                    for (int k = c; k < n; k++)
                        a[i, k] -= f * a[c, k];
                    r[i] -= f * r[c];
                }
            }
            for (int i = n - 1; i >= 0; i--)
            {
                for (int k = i + 1; k < n; k++)
                    r[i] -= a[i, k] * r[k];
                r[i] /= a[i, i];
            }
            return r;
        }

        static double[] Read(IntPtr p, int count)
        {
            var v = new double[count];
            Marshal.Copy(p, v, 0, count);
            return v;
        }

        static double Norm(double[] v)
        {
            double s = 0;
            foreach (double d in v)
                s += d * d;
            return Math.Sqrt(s);
        }
    }
}
