/*
 * Holds a soil model's parameters: layer, zone and calculation model codes, a fit error, and
 * several resistivity and permittivity values. It also holds depths and limits, two complex
 * coefficients stored as separate real and imaginary doubles, and two integer switches. Most
 * writes go through the base class's SetProperty. AssignRhoEpsEff is the exception and writes two
 * fields directly. SoilFreqDep exposes CalcModel as an enum without a separate field.
 */
using System.Data.SqlServerCe;
using PRIROBEXLibrary.Classes;
using A;
using XGSLabGlobals.Enums;

namespace XGSLabData.db
{
    public class SoilParameter : NotifyPropertyChangedBase
    {
        #region Members ...

        private int _ID;
        private int _IDProject;
        private int _SoilModelLayer;
        private int _SoilModelZone;
        private int _CalcModel;
        private double _RMSErr;
        private double _rhoe_lf;
        private double _epsre_hf;
        private double _rhoe_eff;
        private double _epsre_eff;
        private double _rho1_lf;
        private double _epsr1_hf;
        private double _rho1_eff;
        private double _epsr1_eff;
        private double _rho2_lf;
        private double _epsr2_hf;
        private double _rho2_eff;
        private double _epsr2_eff;
        private double _h1;
        private double _rhos;
        private double _hs;
        private double _amax;
        private double _rhomax;
        private double _niea_Re;
        private double _niea_Im;
        private double _ni12_Re;
        private double _ni12_Im;
        private int _UseResistance;
        private int _DepthProbes;

        #endregion

        #region Constructors ...

        public SoilParameter()
        {

        }

        /// <summary>
        /// Shallow-clones another, so a null argument throws, then passes the clone and this to
        /// EntityHelper.CopyPropertiesTo.
        /// </summary>
        public SoilParameter(SoilParameter another)
        {
            SoilParameter _newPar = another.Clone() as SoilParameter;
            EntityHelper.CopyPropertiesTo(_newPar, this);
        }

        #endregion

        #region Properties ...

        /// <summary>
        /// The cast from _CalcModel does not validate. An int with no matching SoilFreqDep member
        /// still converts and is returned as that numeric value. CalcModel and this property read
        /// the same field.
        /// </summary>
        public SoilFreqDep SoilFreqDep
        {
            get { return (SoilFreqDep)_CalcModel; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. All the fields are value types, so the clone is
        /// fully independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Writes _rhoe_eff and _epsre_eff directly, bypassing SetProperty. Whatever the rhoe_eff
        /// and epsre_eff setters do through SetProperty does not happen for these two writes.
        /// </summary>
        public void AssignRhoEpsEff(double rho, double eps)
        {
            _rhoe_eff = rho;
            _epsre_eff = eps;
        }

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Passes the same KFX.O argument as the ID setters in the other entity classes.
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
        public int SoilModelLayer
        {
            get
            {
                return _SoilModelLayer;
            }
            set
            {
                SetProperty<int>(ref _SoilModelLayer, value, KFX.O(161023));
            }
        }
        public int SoilModelZone
        {
            get
            {
                return _SoilModelZone;
            }
            set
            {
                SetProperty<int>(ref _SoilModelZone, value, KFX.O(161052));
            }
        }
        public int CalcModel
        {
            get
            {
                return _CalcModel;
            }
            set
            {
                // Any int is accepted here, including values that SoilFreqDep has no name for.
                SetProperty<int>(ref _CalcModel, value, KFX.O(161079));
            }
        }
        public double RMSErr
        {
            get
            {
                return _RMSErr;
            }
            set
            {
                SetProperty<double>(ref _RMSErr, value, KFX.O(161098));
            }
        }
        public double rhoe_lf
        {
            get
            {
                return _rhoe_lf;
            }
            set
            {
                SetProperty<double>(ref _rhoe_lf, value, KFX.O(161111));
            }
        }
        public double epsre_hf
        {
            get
            {
                return _epsre_hf;
            }
            set
            {
                SetProperty<double>(ref _epsre_hf, value, KFX.O(161126));
            }
        }
        public double rhoe_eff
        {
            get
            {
                return _rhoe_eff;
            }
            set
            {
                // This setter goes through SetProperty, while AssignRhoEpsEff changes the same
                // field without it.
                SetProperty<double>(ref _rhoe_eff, value, KFX.O(161143));
            }
        }
        public double epsre_eff
        {
            get
            {
                return _epsre_eff;
            }
            set
            {
                SetProperty<double>(ref _epsre_eff, value, KFX.O(161160));
            }
        }
        public double rho1_lf
        {
            get
            {
                return _rho1_lf;
            }
            set
            {
                SetProperty<double>(ref _rho1_lf, value, KFX.O(161179));
            }
        }
        public double epsr1_hf
        {
            get
            {
                return _epsr1_hf;
            }
            set
            {
                SetProperty<double>(ref _epsr1_hf, value, KFX.O(161194));
            }
        }
        public double rho1_eff
        {
            get
            {
                return _rho1_eff;
            }
            set
            {
                SetProperty<double>(ref _rho1_eff, value, KFX.O(161211));
            }
        }
        public double epsr1_eff
        {
            get
            {
                return _epsr1_eff;
            }
            set
            {
                SetProperty<double>(ref _epsr1_eff, value, KFX.O(161228));
            }
        }
        public double rho2_lf
        {
            get
            {
                return _rho2_lf;
            }
            set
            {
                SetProperty<double>(ref _rho2_lf, value, KFX.O(161247));
            }
        }
        public double epsr2_hf
        {
            get
            {
                return _epsr2_hf;
            }
            set
            {
                SetProperty<double>(ref _epsr2_hf, value, KFX.O(161262));
            }
        }
        public double rho2_eff
        {
            get
            {
                return _rho2_eff;
            }
            set
            {
                SetProperty<double>(ref _rho2_eff, value, KFX.O(161279));
            }
        }
        public double epsr2_eff
        {
            get
            {
                return _epsr2_eff;
            }
            set
            {
                SetProperty<double>(ref _epsr2_eff, value, KFX.O(161296));
            }
        }
        public double h1
        {
            get
            {
                return _h1;
            }
            set
            {
                SetProperty<double>(ref _h1, value, KFX.O(161315));
            }
        }
        public double rhos
        {
            get
            {
                return _rhos;
            }
            set
            {
                SetProperty<double>(ref _rhos, value, KFX.O(161320));
            }
        }
        public double hs
        {
            get
            {
                return _hs;
            }
            set
            {
                // Passes KFX.O(11974), the same argument as Limits.hs.
                SetProperty<double>(ref _hs, value, KFX.O(11974));
            }
        }
        public double amax
        {
            get
            {
                return _amax;
            }
            set
            {
                SetProperty<double>(ref _amax, value, KFX.O(161329));
            }
        }
        public double rhomax
        {
            get
            {
                return _rhomax;
            }
            set
            {
                SetProperty<double>(ref _rhomax, value, KFX.O(161338));
            }
        }
        public double niea_Re
        {
            get
            {
                return _niea_Re;
            }
            set
            {
                // niea_Re and niea_Im together hold one complex value as two independent doubles.
                // Nothing here keeps the two halves in step when only one is written.
                SetProperty<double>(ref _niea_Re, value, KFX.O(161351));
            }
        }
        public double niea_Im
        {
            get
            {
                return _niea_Im;
            }
            set
            {
                SetProperty<double>(ref _niea_Im, value, KFX.O(161366));
            }
        }
        public double ni12_Re
        {
            get
            {
                return _ni12_Re;
            }
            set
            {
                // ni12_Re and ni12_Im split a second complex value in the same way.
                SetProperty<double>(ref _ni12_Re, value, KFX.O(161381));
            }
        }
        public double ni12_Im
        {
            get
            {
                return _ni12_Im;
            }
            set
            {
                SetProperty<double>(ref _ni12_Im, value, KFX.O(161396));
            }
        }
        public int UseResistance
        {
            get
            {
                return _UseResistance;
            }
            set
            {
                // UseResistance is stored as an int rather than a bool, and the setter accepts any
                // integer.
                SetProperty<int>(ref _UseResistance, value, KFX.O(161411));
            }
        }
        public int DepthProbes
        {
            get
            {
                return _DepthProbes;
            }
            set
            {
                // DepthProbes is likewise an int with no range check in the setter.
                SetProperty<int>(ref _DepthProbes, value, KFX.O(161438));
            }
        }


        #endregion
    }

}
