using System;

namespace A
{
    /// <summary>Residual function of a least-squares fit: m residuals f at the n parameters x.</summary>
    public delegate void ME(ref int m, ref int n, IntPtr x, IntPtr f);

    /// <summary>Reports the number of solver runs done so far.</summary>
    public delegate void UJX(object sender, int step);
}
