using System;

namespace A
{
    /// <summary>
    /// Quadrature of the apparent-resistivity integral: the integration limits are 0 and the
    /// zeros of J0, and each interval is integrated with Gauss-Lobatto nodes and weights on [-1, 1]
    /// (the J0 zeros at the interval ends make the end nodes contribute nothing there).
    /// </summary>
    public static class ApparentResistivityQuadrature
    {
        const int LimitCount = 200;
        const int NodeCount = 32;

        /// <summary>Integration limits: 0, then the first zeros of J0.</summary>
        public static readonly double[] NN = Limits();

        /// <summary>Gauss-Lobatto nodes on [-1, 1], from -1 to 1.</summary>
        public static readonly double[] O;

        /// <summary>Gauss-Lobatto weights matching <see cref="O"/>.</summary>
        public static readonly double[] AN;

        static ApparentResistivityQuadrature()
        {
            O = new double[NodeCount];
            AN = new double[NodeCount];
            int n = NodeCount - 1;
            for (int i = 0; i <= n; i++)
            {
                // Chebyshev-Gauss-Lobatto start, refined by Newton on (1 - x^2) P'_n(x).
                double x = -Math.Cos(Math.PI * i / n);
                if (i > 0 && i < n)
                {
                    for (int it = 0; it < 100; it++)
                    {
                        Legendre(n, x, out double p, out double dp);
                        // (1 - x^2) P'_n = n (P_{n-1} - x P_n); its derivative is -n(n+1) P_n.
                        double g = (1 - x * x) * dp;
                        double dg = -n * (n + 1) * p;
                        double dx = g / dg;
                        x -= dx;
                        if (Math.Abs(dx) < 1e-16)
                            break;
                    }
                }
                Legendre(n, x, out double pn, out _);
                O[i] = x;
                AN[i] = 2.0 / (n * (n + 1) * pn * pn);
            }
        }

        static void Legendre(int n, double x, out double p, out double dp)
        {
            double p0 = 1.0, p1 = x;
            for (int k = 2; k <= n; k++)
            {
                double p2 = ((2 * k - 1) * x * p1 - (k - 1) * p0) / k;
                p0 = p1;
                p1 = p2;
            }
            p = p1;
            dp = Math.Abs(1 - x * x) < 1e-300 ? 0.0 : n * (p0 - x * p1) / (1 - x * x);
        }

        static double[] Limits()
        {
            var limits = new double[LimitCount];
            for (int s = 1; s < LimitCount; s++)
            {
                // McMahon's expansion, then secant steps on J0.
                double beta = (s - 0.25) * Math.PI;
                double a = beta + 1.0 / (8 * beta) - 124.0 / (3 * Math.Pow(8 * beta, 3));
                double b = a + 1e-3;
                double fa = TE.FN(a), fb = TE.FN(b);
                for (int it = 0; it < 50 && fb != fa && Math.Abs(b - a) > 1e-14; it++)
                {
                    double c = b - fb * (b - a) / (fb - fa);
                    a = b; fa = fb;
                    b = c; fb = TE.FN(b);
                }
                limits[s] = b;
            }
            return limits;
        }
    }
}
