/*
 * AG copies a port record from a NetsTransImpPorts and derives reactances and the impedance's
 * magnitude and phase angle in degrees. Zth is taken from HFX.IX rather than from the source.
 */
using System;
using XGSLabData.db;
using XGSLabGlobals;

namespace A
{
  public class AG : NetsTransImpPorts
  {
    public void CopyFrom(NetsTransImpPorts source, IApplication settings)
    {
      ID = source.ID;
      IDTransImp = source.IDTransImp;
      Port = source.Port;
      Phase = source.Phase;
      L = source.L;
      C = source.C;
      Z_Re = source.Z_Re;
      Zth = HFX.IX;
      Vth = source.Vth;
      Tag = source.Tag;
      // Xl and Xc are computed from the L and C values copied above, so these lines must come
      // after the copies.
      Xl = BVN.RN(0.001, settings.VN, L);
      Xc = BVN.VN(0.001, settings.VN, C);
      // Z = Z_Re + j(Xl + Xc); e.g. Z_Re 3 and Xl + Xc 4 give Z_Mod 5 and Z_Phi of about 53.13.
      System.Numerics.Complex m_Z = new System.Numerics.Complex(Z_Re, Xl + Xc);
      Z_Mod = m_Z.Magnitude;
      // With both parts infinite, the complex phase would be atan2(inf, inf) = 45 degrees, so this
      // case is forced to 0 instead.
      if (Z_Re == Double.PositiveInfinity && Xl == Double.PositiveInfinity && Xc == Double.PositiveInfinity)
        Z_Phi = 0.0;
      else
        Z_Phi = m_Z.Phase * 180 / Math.PI;

    }
    double _Xl = 0.0;
    public double Xl
    {
      get { return _Xl; }
      set { _Xl = value; }
    }
    double _Xc = 0.0;
    public double Xc
    {
      get { return _Xc; }
      set { _Xc = value; }
    }

    double _Z_Mod = 0.0;
    public double Z_Mod
    {
      get { return _Z_Mod; }
      set { _Z_Mod = value; }
    }
    double _Z_Phi = 0.0;
    public double Z_Phi
    {
      get { return _Z_Phi; }
      set { _Z_Phi = value; }
    }
    /// <summary>
    /// Zth starts at 1e7 until CopyFrom overwrites it.
    /// </summary>
    double _Zth = 1e7;
    public double Zth
    {
      get { return _Zth; }
      set { _Zth = value; }
    }
  }
}
