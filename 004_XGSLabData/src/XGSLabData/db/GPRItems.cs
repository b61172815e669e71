/*
 * Holds one result item: its IDs, alias, tag and X/Y/Z position, plus magnitude and phase pairs
 * for J, E, V and Ze. Read-only Re/Im properties are recomputed from those pairs on every read.
 * Two static Create factories build items from long argument lists, which take the quantities in
 * different orders. The members after the Properties region use SetProperty's two-argument form,
 * and XN is a pass-through to IDElement rather than a stored field.
 */
using System.Numerics;
using System.Data.SqlServerCe;
using PRIROBEXLibrary.Classes;
using XGSLabGlobals;
using A;

namespace XGSLabData.db
{
    public class GPRItems : NotifyPropertyChangedBase
    {
        #region Members ...

        private int _ID;
        private int _IDProject;
        private double _Frequency;
        private int _IDConductor;
        private int _IDElectrode;
        private int _IDElement;
        private int _IDRef;
        private string _Alias;
        private double _X;
        private double _Y;
        private double _Z;
        private double _J;
        private double _PhiJ;
        private double _E;
        private double _PhiE;
        private double _V;
        private double _PhiV;
        private double _Ze;
        private double _PhiZe;
        /// <summary>
        /// Tag, aux info on column/field 
        /// </summary>
        private string _Tag;

        /// <summary>
        /// The phase is first passed through UnitsUtils.DegreesToRadians, then
        /// Complex.FromPolarCoordinates gives J·cos(angle) and J·sin(angle). For example, J=2 with
        /// PhiJ=60 gives J_Re=1 and J_Im≈1.732. A negative J flips both parts.
        /// </summary>
        public double J_Re
        {
            get
            {
                return Complex.FromPolarCoordinates(J, UnitsUtils.DegreesToRadians(PhiJ)).Real;
            }
        }
        public double J_Im
        {
            get
            {
                return Complex.FromPolarCoordinates(J, UnitsUtils.DegreesToRadians(PhiJ)).Imaginary;
            }
        }

        /// <summary>
        /// E_Re and E_Im use the same conversion with E and PhiE. They have no setters or backing
        /// fields, so they always reflect the current E and PhiE.
        /// </summary>
        public double E_Re
        {
            get
            {
                return Complex.FromPolarCoordinates(E, UnitsUtils.DegreesToRadians(PhiE)).Real;
            }
        }
        public double E_Im
        {
            get
            {
                return Complex.FromPolarCoordinates(E, UnitsUtils.DegreesToRadians(PhiE)).Imaginary;
            }
        }
        /// <summary>
        /// V_Re and V_Im follow the same pattern with V and PhiV.
        /// </summary>
        public double V_Re
        {
            get
            {
                return Complex.FromPolarCoordinates(V, UnitsUtils.DegreesToRadians(PhiV)).Real;
            }
        }
        public double V_Im
        {
            get
            {
                return Complex.FromPolarCoordinates(V, UnitsUtils.DegreesToRadians(PhiV)).Imaginary;
            }
        }

        /// <summary>
        /// Ze_Re and Ze_Im follow the same pattern with Ze and PhiZe.
        /// </summary>
        public double Ze_Re
        {
            get
            {
                return Complex.FromPolarCoordinates(Ze, UnitsUtils.DegreesToRadians(PhiZe)).Real;
            }
        }

        public double Ze_Im
        {
            get
            {
                return Complex.FromPolarCoordinates(Ze, UnitsUtils.DegreesToRadians(PhiZe)).Imaginary;
            }
        }

        #endregion

        #region Constructors ...

        public GPRItems()
        {

        }

        /// <summary>
        /// Shallow-clones another, so a null argument throws, then passes the clone and this to
        /// EntityHelper.CopyPropertiesTo.
        /// </summary>
        public GPRItems(GPRItems another)
        {
            GPRItems _newPar = another.Clone() as GPRItems;
            EntityHelper.CopyPropertiesTo(_newPar, this);
        }

        /// <summary>
        /// Frequency is parsed with double.TryParse under the current culture. A null or unparsable
        /// string gives 0, so "50" gives 50 and "abc" gives 0. This overload takes J, E, V, Ze in
        /// that order. IDProject and IDRef are never set and stay 0.
        /// </summary>
        public static GPRItems Create(string frequency, int idElectrode, int idConductor, int idElement, int id,
            string alias, string tag, double x, double y, double z,
            double dJ, double dPhiJ, double dE, double dPhiE, double dV, double dPhiV, double dZe, double dPhiZe)
        {
            var i = new GPRItems
            {
                ID = id, IDConductor = idConductor, IDElectrode = idElectrode, IDElement = idElement,
                Frequency = double.TryParse(frequency, out double d)? d: 0, 
                Alias = alias, 
                Tag = tag,
                X = x, Y = y, Z = z, 
                V = dV, PhiV = dPhiV, J = dJ, PhiJ = dPhiJ, E = dE, PhiE = dPhiE, Ze = dZe, PhiZe = dPhiZe
            }; 
            return i;
        }
        /// <summary>
        /// This overload takes V before J and E, unlike the first overload. It never sets
        /// IDElectrode or Frequency, which stay 0. Swapping arguments by position between the two
        /// overloads silently mixes up quantities.
        /// </summary>
        public static GPRItems Create(int id, int idConductor, int idElement,
            string alias, string tag, double x, double y, double z, double V, double phiV, double J, double phiJ,
            double E, double phiE, double Ze, double phiZ)
        {
            var i = new GPRItems
            {
                ID = id, IDConductor = idConductor, IDElement = idElement, Alias = alias, Tag = tag, 
                X = x, Y = y, Z =z, V = V, PhiV = phiV, J = J, PhiJ = phiJ, E = E, PhiE = phiE, Ze = Ze, PhiZe = phiZ
            }; 
            return i;
        }

        #endregion

        #region Properties ...

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the Alias, Tag and
        /// ConductorTag strings.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Passes the same KFX.O argument as the ID setters in Electrodes, Limits and
                // SoilParameter.
                SetProperty<int>(ref _ID, value, KFX.O(158160));
            }
        }
        public int IDProject
        {
            get
            {
                return _IDProject;
            }
            set
            {
                SetProperty<int>(ref _IDProject, value, KFX.O(160126));
            }
        }
        public double Frequency
        {
            get
            {
                return _Frequency;
            }
            set
            {
                SetProperty<double>(ref _Frequency, value, KFX.O(160922));
            }
        }
        public int IDConductor
        {
            get
            {
                return _IDConductor;
            }
            set
            {
                SetProperty<int>(ref _IDConductor, value, KFX.O(160941));
            }
        }
        public int IDElectrode
        {
            get
            {
                return _IDElectrode;
            }
            set
            {
                SetProperty<int>(ref _IDElectrode, value, KFX.O(160145));
            }
        }
        public int IDElement
        {
            get
            {
                return _IDElement;
            }
            set
            {
                SetProperty<int>(ref _IDElement, value, KFX.O(160964));
            }
        }
        public int IDRef
        {
            get
            {
                return _IDRef;
            }
            set
            {
                // IDRef has a setter but neither Create factory assigns it.
                SetProperty<int>(ref _IDRef, value, KFX.O(160220));
            }
        }
        public string Alias
        {
            get
            {
                return _Alias;
            }
            set
            {
                SetProperty<string>(ref _Alias, value, KFX.O(160864));
            }
        }
        public double X
        {
            get
            {
                return _X;
            }
            set
            {
                SetProperty<double>(ref _X, value, KFX.O(16905));
            }
        }
        public double Y
        {
            get
            {
                return _Y;
            }
            set
            {
                SetProperty<double>(ref _Y, value, KFX.O(160068));
            }
        }
        public double Z
        {
            get
            {
                return _Z;
            }
            set
            {
                SetProperty<double>(ref _Z, value, KFX.O(12234));
            }
        }
        public double J
        {
            get
            {
                return _J;
            }
            set
            {
                SetProperty<double>(ref _J, value, KFX.O(160898));
            }
        }
        public double PhiJ
        {
            get
            {
                return _PhiJ;
            }
            set
            {
                SetProperty<double>(ref _PhiJ, value, KFX.O(160901));
            }
        }
        public double E
        {
            get
            {
                return _E;
            }
            set
            {
                SetProperty<double>(ref _E, value, KFX.O(160983));
            }
        }
        public double PhiE
        {
            get
            {
                return _PhiE;
            }
            set
            {
                SetProperty<double>(ref _PhiE, value, KFX.O(160986));
            }
        }
        public double V
        {
            get
            {
                return _V;
            }
            set
            {
                SetProperty<double>(ref _V, value, KFX.O(160995));
            }
        }
        public double PhiV
        {
            get
            {
                return _PhiV;
            }
            set
            {
                SetProperty<double>(ref _PhiV, value, KFX.O(160998));
            }
        }
        public double Ze
        {
            get
            {
                return _Ze;
            }
            set
            {
                SetProperty<double>(ref _Ze, value, KFX.O(161007));
            }
        }
        public double PhiZe
        {
            get
            {
                return _PhiZe;
            }
            set
            {
                SetProperty<double>(ref _PhiZe, value, KFX.O(161012));
            }
        }

        public string Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                SetProperty<string>(ref _Tag, value, KFX.O(72056));
            }
        }

        #endregion
        // Members the callers use that the table lacked
        /// <summary>Tag of the conductor the item belongs to.</summary>
        private string _ConductorTag; public string ConductorTag { get => _ConductorTag; set => SetProperty(ref _ConductorTag, value); }
        /// <summary>Segment, injection number, conductor index and reference-point kind of the item.</summary>
        private int _SegmentID; public int SegmentID { get => _SegmentID; set => SetProperty(ref _SegmentID, value); }
        /// <summary>
        /// These trailing properties call SetProperty with only the field and value. The
        /// column-backed properties above pass a KFX.O value as a third argument.
        /// </summary>
        private int _Number; public int Number { get => _Number; set => SetProperty(ref _Number, value); }
        /// <summary>
        /// idCond is its own field and is not linked to IDConductor, so setting one leaves the
        /// other unchanged, unlike XN and IDElement.
        /// </summary>
        private int _idCond; public int idCond { get => _idCond; set => SetProperty(ref _idCond, value); }
        private int _RefPt; public int RefPt { get => _RefPt; set => SetProperty(ref _RefPt, value); }
        /// <summary>Label of the node.</summary>
        private string _LabelName; public string LabelName { get => _LabelName; set => SetProperty(ref _LabelName, value); }
        /// <summary>Element the result belongs to (each element looks up its result by it).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int XN { get => IDElement; set => IDElement = value; }
        /// <summary>Result row in use.</summary>
        private bool _Enabled; public bool Enabled { get => _Enabled; set => SetProperty(ref _Enabled, value); }
    }
}
