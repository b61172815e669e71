/*
 * Wraps four kinds of network port records from the database layer in subclasses that add derived
 * values. Each class has an IDN method that copies the fields of a plain record onto the instance.
 * In YP, HP and MP, IDN then turns the copied inductance and capacitance into reactances with
 * BVN.RN and BVN.VN at a given frequency. It builds a complex impedance from the real part and the
 * summed reactances, and stores its magnitude and its phase in degrees. KP only copies fields, and
 * its E_Mod and E_Phi are left for callers to set.
 */
using System;
using System.Numerics;
using XGSLabGlobals;
namespace A
{
    /// <summary>
    /// Adds magnitude and phase properties to an IVS port record; IDN never writes them, so they
    /// stay 0 until a caller assigns them.
    /// </summary>
    public class KP : XGSLabData.db.NetsIVSPorts
    {
        public KP()
        {
        }

        private double E_Mod_c;
        public double E_Mod
        {
            get
            {
                return E_Mod_c;
            }
            set
            {
                E_Mod_c = value;
            }
        }

        private double E_Phi_c;
        public double E_Phi
        {
            get
            {
                return E_Phi_c;
            }
            set
            {
                E_Phi_c = value;
            }
        }

        /// <summary>
        /// Copies ID, IDIvs, Port, Phase, E_Re, E_Im and Tag from z; E_Mod and E_Phi are not
        /// computed from E_Re and E_Im here.
        /// </summary>
        public void IDN(XGSLabData.db.NetsIVSPorts z)
        {
            base.ID = z.ID;
            base.IDIvs = z.IDIvs;
            base.Port = z.Port;
            base.Phase = z.Phase;
            base.E_Re = z.E_Re;
            base.E_Im = z.E_Im;
            base.Tag = z.Tag;
        }
    }

    /// <summary>
    /// Until IDN runs, Xlt is +infinity, Xct is -infinity and Zt_Mod is +infinity, so an unfilled
    /// instance never reports a finite impedance.
    /// </summary>
    public class YP : XGSLabData.db.NetsLinePorts
    {
        public YP()
        {
        }

        private double Xlt_c = double.PositiveInfinity;
        public double Xlt
        {
            get
            {
                return Xlt_c;
            }
            set
            {
                Xlt_c = value;
            }
        }

        private double Xct_c = double.NegativeInfinity;
        public double Xct
        {
            get
            {
                return Xct_c;
            }
            set
            {
                Xct_c = value;
            }
        }

        private double Zt_Mod_c = double.PositiveInfinity;
        public double Zt_Mod
        {
            get
            {
                return Zt_Mod_c;
            }
            set
            {
                Zt_Mod_c = value;
            }
        }

        private double Zt_Phi_c;
        public double Zt_Phi
        {
            get
            {
                return Zt_Phi_c;
            }
            set
            {
                Zt_Phi_c = value;
            }
        }

        /// <summary>
        /// f is passed with the constant 0.001 to both BVN.RN and BVN.VN; the derived values depend
        /// on it as well as on z.
        /// </summary>
        public void IDN(XGSLabData.db.NetsLinePorts z, double f)
        {
            base.ID = z.ID;
            base.IDLine = z.IDLine;
            base.Zt_Re = z.Zt_Re;
            base.Port = z.Port;
            base.PhaseIn = z.PhaseIn;
            base.PhaseOut = z.PhaseOut;
            base.Lt = z.Lt;
            base.Ct = z.Ct;
            base.Code = z.Code;
            base.Tag = z.Tag;
            base.IDItem = z.IDItem;
            base.x = z.x;
            base.z = z.z;
            base.Tag = z.Tag;

            // These calls read base.Lt and base.Ct, so they must come after the copy above or they
            // would use the old or default values.
            Xlt = BVN.RN(0.001, f, base.Lt);
            Xct = BVN.VN(0.001, f, base.Ct);
            // Real part is Zt_Re and imaginary part is Xlt + Xct. For example, Zt_Re = 3 with Xlt
            // + Xct = 4 gives Zt_Mod = 5 and Zt_Phi ≈ 53.13.
            Complex Zt = new Complex(base.Zt_Re, Xlt + Xct);
            Zt_Mod = Zt.Magnitude;

            // When the real part or either reactance is +infinity, the phase is set to 0 instead
            // of being read from the complex value. Zt_Mod is still the magnitude computed above.
            if (base.Zt_Re == double.PositiveInfinity || (Xlt == double.PositiveInfinity || Xct == double.PositiveInfinity))
            {
                Zt_Phi = 0.0;
            }
            else
            {
                // Complex.Phase is in radians within (-π, π], so the stored phase lies within
                // (-180, 180] degrees.
                Zt_Phi = Zt.Phase * 180.0 / Math.PI;
            }
        }
    }

    /// <summary>
    /// Zth starts at 10000000.0 and keeps that value only until IDN replaces it.
    /// </summary>
    public class HP : XGSLabData.db.NetsLongImpPorts
    {
        public HP()
        {
        }

        private double Xl_c;
        public double Xl
        {
            get
            {
                return Xl_c;
            }
            set
            {
                Xl_c = value;
            }
        }

        private double Xc_c;
        public double Xc
        {
            get
            {
                return Xc_c;
            }
            set
            {
                Xc_c = value;
            }
        }

        private double Z_Mod_c;
        public double Z_Mod
        {
            get
            {
                return Z_Mod_c;
            }
            set
            {
                Z_Mod_c = value;
            }
        }

        private double Z_Phi_c;
        public double Z_Phi
        {
            get
            {
                return Z_Phi_c;
            }
            set
            {
                Z_Phi_c = value;
            }
        }


        private double Zth_c = 10000000.0;
        public double Zth
        {
            get
            {
                return Zth_c;
            }
            set
            {
                Zth_c = value;
            }
        }

        /// <summary>
        /// Unlike the other IDN methods, this one reads the frequency from Data.VN instead of
        /// taking it as a parameter.
        /// </summary>
        public void IDN(XGSLabData.db.NetsLongImpPorts z, IApplication Data)
        {
            base.ID = z.ID;
            base.IDLongImp = z.IDLongImp;
            base.Port = z.Port;
            base.PhaseIn = z.PhaseIn;
            base.PhaseOut = z.PhaseOut;
            base.L = z.L;
            base.C = z.C;
            base.Vth = z.Vth;
            // Zth is taken from HFX.IX, not from z, so every call replaces both the default and
            // any value the record carried.
            Zth = HFX.IX;
            base.Z_Re = z.Z_Re;
            base.Tag = z.Tag;

            // Same reactance and impedance steps as YP.IDN, using L, C and Z_Re, and with the same
            // zero-phase rule when a term is +infinity.
            Xl = BVN.RN(0.001, Data.VN, base.L);
            Xc = BVN.VN(0.001, Data.VN, base.C);
            Complex Z = new Complex(base.Z_Re, Xl + Xc);
            Z_Mod = Z.Magnitude;

            if (base.Z_Re == double.PositiveInfinity || (Xl == double.PositiveInfinity || Xc == double.PositiveInfinity))
            {
                Z_Phi = 0.0;
            }
            else
            {
                Z_Phi = Z.Phase * 180.0 / Math.PI;
            }
        }
    }

    /// <summary>
    /// Pairs a source's E_Re/E_Im with a series impedance; IDN fills the impedance values but not
    /// E_Mod or E_Phi.
    /// </summary>
    public class MP : XGSLabData.db.NetsSourcePorts
    {
        public MP()
        {
        }

        private double E_Mod_c;
        public double E_Mod
        {
            get
            {
                return E_Mod_c;
            }
            set
            {
                E_Mod_c = value;
            }
        }

        private double E_Phi_c;
        public double E_Phi
        {
            get
            {
                return E_Phi_c;
            }
            set
            {
                E_Phi_c = value;
            }
        }

        private double Xl_c;
        public double Xl
        {
            get
            {
                return Xl_c;
            }
            set
            {
                Xl_c = value;
            }
        }

        private double Xc_c;
        public double Xc
        {
            get
            {
                return Xc_c;
            }
            set
            {
                Xc_c = value;
            }
        }

        private double Z_Mod_c;
        public double Z_Mod
        {
            get
            {
                return Z_Mod_c;
            }
            set
            {
                Z_Mod_c = value;
            }
        }

        private double Z_Phi_c;
        public double Z_Phi
        {
            get
            {
                return Z_Phi_c;
            }
            set
            {
                Z_Phi_c = value;
            }
        }

        public void IDN(XGSLabData.db.NetsSourcePorts z, double f)
        {
            base.ID = z.ID;
            base.IDSource = z.IDSource;
            base.Port = z.Port;
            base.Phase = z.Phase;
            base.E_Re = z.E_Re;
            base.E_Im = z.E_Im;
            base.Z_Re = z.Z_Re;
            base.L = z.L;
            base.C = z.C;
            base.Tag = z.Tag;


            // Reads base.L and base.C, so it must follow the copy; for example, Z_Re = 3 with Xl +
            // Xc = -4 gives Z_Mod = 5 and Z_Phi ≈ -53.13.
            Xl = BVN.RN(0.001, f, base.L);
            Xc = BVN.VN(0.001, f, base.C);
            Complex Z = new Complex(base.Z_Re, Xl + Xc);
            Z_Mod = Z.Magnitude;

            if (base.Z_Re == double.PositiveInfinity || (Xl == double.PositiveInfinity || Xc == double.PositiveInfinity))
            {
                Z_Phi = 0.0;
            }
            else
            {
                Z_Phi = Z.Phase * 180.0 / Math.PI;
            }
        }
    }

}
