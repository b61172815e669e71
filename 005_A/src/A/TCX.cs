/*
 * Holds the placement of a sampled area and its options: an origin, two angles, a length and width
 * with their steps, a name, a reference text, a complex value, an injection count and three flags.
 * The PpvAc constructor picks one of three groups of record fields by result kind, and only for
 * the Fortescue impulsive kind reads the count and flags from an ORX. The other constructors take
 * the values directly, and the one ending with numInjRef chains to the full one with an empty
 * reference, a zero value and all flags false. Each path that sets the angles runs them once
 * through FieldGeometry.AN with Math.PI.
 */
using System;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public class TCX
    {

        public double aux3d;
        public double ux3d;
        public double uy3d;
        public double uz3d;
        public double mx3d;
        public double my3d;
        public double alfa;
        public double beta;
        public double len;
        public double width;
        public double stepL;
        public double stepW;
        /// <summary>
        /// Set from ORX.NumInjectionRef or from the argument; the PpvAc constructor leaves it at
        /// zero for every kind but the Fortescue impulsive one.
        /// </summary>
        public int numInjRef;
        public string refE;
        /// <summary>
        /// Zero when the PpvAc constructor gets no value, and also in its default branch.
        /// </summary>
        public Complex v;
        /// <summary>
        /// These three flags come from an ORX in the Fortescue impulsive case and from the
        /// arguments in the direct constructors; the other PpvAc kinds force them false.
        /// </summary>
        public bool ewt;
        public bool ewe;
        public bool aplicarscl;
        public string nombre;
        // The callers read the grid under the names O..IN, jw, jx, jy: origin, angles, sizes,
        // steps and the three option flags.
        public double O { get => ux3d; set => ux3d = value; }
        public double AN { get => uy3d; set => uy3d = value; }
        public double NN { get => uz3d; set => uz3d = value; }
        public double EN { get => alfa; set => alfa = value; }
        public double CN { get => beta; set => beta = value; }
        public double UN { get => len; set => len = value; }
        public double RN { get => width; set => width = value; }
        public double VN { get => stepL; set => stepL = value; }
        public double IN { get => stepW; set => stepW = value; }
        public bool jw { get => ewt; set => ewt = value; }
        public bool jx { get => ewe; set => ewe = value; }
        public bool jy { get => aplicarscl; set => aplicarscl = value; }

        /// <summary>
        /// ppp and v are optional: a missing v becomes zero, and a missing ppp is replaced by a new
        /// ORX only for the Fortescue impulsive kind, the one case that reads it.
        /// </summary>
        public TCX(PpvAc pv, EnumPPRes res, ORX ppp = null, string refE = "", Complex? v = null)
        {
            if (v == null) v = new Complex(0, 0);
            if (ppp == null && res == EnumPPRes.FortescuePathImpulsiveAttenuation)
                ppp = new ORX();
            // The result kind picks the field group of pv: ac_p_* for
            // FortescuePathImpulsiveAttenuation, ac_mf_* for PathImpulsiveAttenuation and ac_ef_*
            // for PathContinousAttenuation.
            switch (res)
            {
                case EnumPPRes.FortescuePathImpulsiveAttenuation:
                    {
                        nombre = pv.Name;
                        ux3d = pv.ac_p_x3d;
                        uy3d = pv.ac_p_y3d;
                        uz3d = pv.ac_p_z3d;
                        // mx3d and my3d start as copies of the origin's x and y.
                        mx3d = pv.ac_p_x3d;
                        my3d = pv.ac_p_y3d;
                        alfa = XL.AN(pv.ac_p_alfa);
                        // This kind reads no beta from pv; beta is built from 0 instead.
                        beta = XL.AN(0d);
                        // Both angles go first through XL.AN and then through FieldGeometry.AN with Math.PI,
                        // in that order. This matches the explicit constructors, which apply
                        // FieldGeometry.AN to the angles they receive.
                        alfa = FieldGeometry.AN(alfa, Math.PI);
                        beta = FieldGeometry.AN(beta, Math.PI);
                        len = pv.ac_p_len;
                        width = pv.ac_p_width;
                        stepL = pv.ac_p_stepL;
                        stepW = pv.ac_p_stepW;
                        // ppp cannot be null here, because a default ORX was created above for
                        // this kind.
                        numInjRef = ppp.NumInjectionRef;
                        this.refE = refE;
                        // v.Value cannot throw, since a missing v was set to zero above.
                        this.v = v.Value;
                        ewt = ppp.IsAllPoints;
                        ewe = ppp.IsAllElements;
                        aplicarscl = ppp.ApplySCL;
                        break;
                    }
                case EnumPPRes.PathImpulsiveAttenuation:
                    {
                        nombre = pv.Name;
                        ux3d = pv.ac_mf_x3d;
                        uy3d = pv.ac_mf_y3d;
                        uz3d = pv.ac_mf_z3d;
                        mx3d = pv.ac_mf_x3d;
                        my3d = pv.ac_mf_y3d;
                        alfa = XL.AN(pv.ac_mf_alfa);
                        beta = XL.AN(pv.ac_mf_beta);
                        alfa = FieldGeometry.AN(alfa, Math.PI);
                        beta = FieldGeometry.AN(beta, Math.PI);
                        len = pv.ac_mf_len;
                        width = pv.ac_mf_width;
                        stepL = pv.ac_mf_stepL;
                        stepW = pv.ac_mf_stepW;
                        // numInjRef is not assigned in this case and stays 0.
                        this.refE = refE;
                        this.v = v.Value;
                        // The flags are forced false, so a ppp passed with this kind is ignored.
                        ewt = false;
                        ewe = false;
                        aplicarscl = false;
                        break;
                    }
                case EnumPPRes.PathContinousAttenuation:
                    {
                        nombre = pv.Name;
                        ux3d = pv.ac_ef_x3d;
                        uy3d = pv.ac_ef_y3d;
                        uz3d = pv.ac_ef_z3d;
                        mx3d = pv.ac_ef_x3d;
                        my3d = pv.ac_ef_y3d;
                        alfa = XL.AN(pv.ac_ef_alfa);
                        beta = XL.AN(pv.ac_ef_beta);
                        alfa = FieldGeometry.AN(alfa, Math.PI);
                        beta = FieldGeometry.AN(beta, Math.PI);
                        len = pv.ac_ef_len;
                        width = pv.ac_ef_width;
                        stepL = pv.ac_ef_stepL;
                        stepW = pv.ac_ef_stepW;
                        this.refE = refE;
                        this.v = v.Value;
                        ewt = false;
                        ewe = false;
                        aplicarscl = false;
                        break;
                    }
                default:
                    {
                        // Other kinds set no field: strings stay null, numbers zero, flags false,
                        // and v stays zero even when one was passed.
                        break;
                    }
            }
        }

        /// <summary>
        /// Takes every value as given except the two angles, which are normalized once before being
        /// stored.
        /// </summary>
        public TCX(string nombre, double ux3d, double uy3d, double mx3d, double my3d, double uz3d, double alfa, double beta, double len, double width, double stepL, double stepW, int numInjRef, string refE, Complex v, bool ewt, bool ewe, bool aplicarscl)
        {
            this.nombre = nombre;
            this.ux3d = ux3d;
            this.uy3d = uy3d;
            this.uz3d = uz3d;
            this.mx3d = mx3d;
            this.my3d = my3d;
            // Angles are normalized here with FieldGeometry.AN. Callers should not apply it themselves, or
            // it is applied twice.
            alfa = FieldGeometry.AN(alfa, Math.PI);
            beta = FieldGeometry.AN(beta, Math.PI);
            this.alfa = alfa;
            this.beta = beta;
            this.len = len;
            this.width = width;
            this.stepL = stepL;
            this.stepW = stepW;
            this.numInjRef = numInjRef;
            this.refE = refE;
            this.v = v;
            this.ewt = ewt;
            this.ewe = ewe;
            this.aplicarscl = aplicarscl;
        }

        /// <summary>
        /// Same as the full constructor, but the injection count and the three flags are read from
        /// ppp; ppp must not be null, and it is read right after nombre is stored, before any
        /// coordinate.
        /// </summary>
        public TCX(string nombre, double ux3d, double uy3d, double mx3d, double my3d, double uz3d, double alfa, double beta, double len, double width, double stepL, double stepW, ORX ppp, string refE, Complex v)
        {
            this.nombre = nombre;
            var aux1 = ppp.NumInjectionRef;
            var aux2 = ppp.IsAllPoints;
            var aux3 = ppp.IsAllElements;
            var aux4 = ppp.ApplySCL;
            this.ux3d = ux3d;
            this.uy3d = uy3d;
            this.uz3d = uz3d;
            this.mx3d = mx3d;
            this.my3d = my3d;
            alfa = FieldGeometry.AN(alfa, Math.PI);
            beta = FieldGeometry.AN(beta, Math.PI);
            this.alfa = alfa;
            this.beta = beta;
            this.len = len;
            this.width = width;
            this.stepL = stepL;
            this.stepW = stepW;
            numInjRef = aux1;
            this.refE = refE;
            this.v = v;
            ewt = aux2;
            ewe = aux3;
            aplicarscl = aux4;
        }

        /// <summary>A plain box (the shield results' box in plane, CalcInfosShield): no reference text, a zero value, and the
        /// options of a default ORX (all off).</summary>
        public TCX(string nombre, double ux3d, double uy3d, double mx3d, double my3d, double uz3d, double alfa, double beta, double len, double width, double stepL, double stepW, int numInjRef)
            : this(nombre, ux3d, uy3d, mx3d, my3d, uz3d, alfa, beta, len, width, stepL, stepW, numInjRef, "", Complex.Zero, false, false, false)
        {
        }
    }
}
