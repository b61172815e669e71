/*
 * Stores one result row for a port of a cell: identifiers and labels plus current, voltage and
 * power. The constructor takes these three electrical quantities as complex numbers and splits
 * each into plain doubles (magnitude, phase angle, real part and imaginary part), so the row can
 * be read without System.Numerics types. Every property is a simple read-write wrapper over a
 * private field, and none is recomputed from another after construction.
 */
using XGSLabGlobals.Enums;
using System.Numerics;


namespace A
{
    public class CellPortResult
    {
        #region Constructors

        /// <summary>
        /// I, U and S arrive as complex phasors and are not kept as Complex values. Editing one of
        /// the split values later, say I, does not update the related ones (PhiI, I_Re, I_Im).
        /// </summary>
        public CellPortResult(int CellNum, int PortNum,
          string Phase, string CablePart, int InOut,
          string CellTag, string CellName,
          Complex I, Complex U, Complex S)
        {
            this.CellNum = CellNum;
            this.PortNum = PortNum;
            this.Phase = Phase;
            this.CablePart = CablePart;
            this.InOut = InOut;
            this.CellTag = CellTag;
            this.CellName = CellName;
            // Complex.Magnitude is the modulus and Complex.Phase is Atan2(Imaginary, Real) in
            // radians, in the range -π to π. Example: I = 3 + 4i gives I = 5, PhiI ≈ 0.927, I_Re =
            // 3 and I_Im = 4, while I = -1 + 0i gives PhiI = π.
            this.I = I.Magnitude;
            this.PhiI = I.Phase;
            this.I_Re = I.Real;
            this.I_Im = I.Imaginary;
            this.U = U.Magnitude;
            this.PhiU = U.Phase;
            this.U_Re = U.Real;
            this.U_Im = U.Imaginary;
            // For the power S, the real part is stored as P and the imaginary part as Q, and S
            // itself keeps only the modulus. Example: S = 300 + 400i gives S = 500, P = 300, Q =
            // 400 and PhiS ≈ 0.927 rad.
            this.S = S.Magnitude;
            this.PhiS = S.Phase;
            this.P = S.Real;
            this.Q = S.Imaginary;
        }

        #endregion

        #region Properties
        private int miCellNum;
        public int CellNum
        {
            get
            {
                return miCellNum;
            }
            set
            {
                miCellNum = value;
            }
        }

        private int miPortNum;
        public int PortNum
        {
            get
            {
                return miPortNum;
            }
            set
            {
                miPortNum = value;
            }
        }

        private string msPhase;
        public string Phase
        {
            get
            {
                return msPhase;
            }
            set
            {
                msPhase = value;
            }
        }

        /// <summary>
        /// Holds the cable part as text. Inside this class the name CablePart refers to this string
        /// property, not to any type of the same name.
        /// </summary>
        private string msCablePart;
        public string CablePart
        {
            get
            {
                return msCablePart;
            }
            set
            {
                msCablePart = value;
            }
        }

        private int miInOut;
        public int InOut
        {
            get
            {
                return miInOut;
            }
            set
            {
                miInOut = value;
            }
        }

        private string msCellTag;
        public string CellTag
        {
            get
            {
                return msCellTag;
            }
            set
            {
                msCellTag = value;
            }
        }

        private string msCellName;
        public string CellName
        {
            get
            {
                return msCellName;
            }
            set
            {
                msCellName = value;
            }
        }

        private double mdI;
        public double I
        {
            get
            {
                return mdI;
            }
            set
            {
                mdI = value;
            }
        }

        /// <summary>
        /// PhiI, PhiU and PhiS are in radians, as Complex.Phase returns them, not in degrees.
        /// </summary>
        private double mdPhiI;
        public double PhiI
        {
            get
            {
                return mdPhiI;
            }
            set
            {
                mdPhiI = value;
            }
        }
        private double mdI_Re;
        public double I_Re
        {
            get
            {
                return mdI_Re;
            }
            set
            {
                mdI_Re = value;
            }
        }
        private double mdI_Im;
        public double I_Im
        {
            get
            {
                return mdI_Im;
            }
            set
            {
                mdI_Im = value;
            }
        }
        private double mdU;
        public double U
        {
            get
            {
                return mdU;
            }
            set
            {
                mdU = value;
            }
        }
        private double mdPhiU;
        public double PhiU
        {
            get
            {
                return mdPhiU;
            }
            set
            {
                mdPhiU = value;
            }
        }

        private double mdU_Re;
        public double U_Re
        {
            get
            {
                return mdU_Re;
            }
            set
            {
                mdU_Re = value;
            }
        }
        private double mdU_Im;
        public double U_Im
        {
            get
            {
                return mdU_Im;
            }
            set
            {
                mdU_Im = value;
            }
        }

        private double mdS;
        public double S
        {
            get
            {
                return mdS;
            }
            set
            {
                mdS = value;
            }
        }
        private double mdPhiS;
        public double PhiS
        {
            get
            {
                return mdPhiS;
            }
            set
            {
                mdPhiS = value;
            }
        }

        private double mdP;
        public double P
        {
            get
            {
                return mdP;
            }
            set
            {
                mdP = value;
            }
        }

        private double mdQ;
        public double Q
        {
            get
            {
                return mdQ;
            }
            set
            {
                mdQ = value;
            }
        }

        #endregion

    }
}
