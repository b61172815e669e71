/*
 * Holds an electrode's number, alias, J and U magnitudes with their PhiJ and PhiU companions, and
 * an integer ForcedValue code, as a change-notifying object. Every property write goes through the
 * base class's SetProperty rather than assigning the field directly. When no code is passed, the
 * six-value constructor derives ForcedValue from which of J and U are zero. The copy constructor
 * works from a shallow clone of the source.
 */
using System.Data.SqlServerCe;
using PRIROBEXLibrary.Classes;
using A;

namespace XGSLabData.db
{
    public class Electrodes : NotifyPropertyChangedBase
    {
        #region Members ...

        private int _ID;
        private int _IDProject;
        private int _NumElectrode;
        private string _Alias;
        private int _ForcedValue;
        private double _J;
        private double _PhiJ;
        private double _U;
        private double _PhiU;

        #endregion

        #region Constructors ...

        public Electrodes()
        {

        }

        /// <summary>
        /// U and PhiU keep their default of 0 here, and ForcedValue defaults to 0 rather than being
        /// guessed.
        /// </summary>
        public Electrodes(int iNumElements, string sAlias, double dJ, double dPhiJ, int iForcedValue = 0)
        {
            NumElectrode   = iNumElements;
            Alias          = sAlias;
            J              = dJ;
            PhiJ           = dPhiJ;
            ForcedValue    = iForcedValue;
        }

        public Electrodes(int iNumElements, string sAlias, double dJ, double dPhiJ, double dU, double dPhiU, int iForcedValue = -1)
        {
            NumElectrode      = iNumElements;
            Alias             = sAlias;
            J                 = dJ;
            PhiJ              = dPhiJ;
            // U has to be assigned before the ForcedValue step, because GuessElectForcedValueXD
            // reads J and U through their properties. Run before this line, the guess would always
            // see U as 0.
            U                 = dU;
            PhiU              = dPhiU;

            // Se trata de automatizar para que lo asigne automáticamente.
            if (iForcedValue < 0) ForcedValue = this.GuessElectForcedValueXD();
            else ForcedValue = iForcedValue;
        }

        /// <summary>
        /// Clone() is called on another, so a null argument throws. The clone and this are then
        /// passed to EntityHelper.CopyPropertiesTo.
        /// </summary>
        public Electrodes(Electrodes another)
        {
            Electrodes _newPar = another.Clone() as Electrodes;
            EntityHelper.CopyPropertiesTo(_newPar, this);
        }

        #endregion

        /// <summary>
        /// Exact comparisons with zero give these results: J=0, U=0 gives 2; J=5, U=0 gives 0; J=0,
        /// U=3 gives 1; J=5, U=3 gives -1. Since NaN is never equal to 0, NaN in both yields -1.
        /// </summary>
        int GuessElectForcedValueXD()
        {
            if (J == 0 && U == 0)
                return 2;
            else if (J != 0.0 && U == 0.0)
                return 0;
            else if (J == 0.0 && U != 0.0)
                return 1;
            else
                return -1;
        }
        #region Properties ...

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference fields such as _Alias are shared with
        /// the original.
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
                // The third argument is the same KFX.O value that the ID setters of GPRItems,
                // Limits and SoilParameter pass.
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
        public int NumElectrode
        {
            get
            {
                return _NumElectrode;
            }
            set
            {
                SetProperty<int>(ref _NumElectrode, value, KFX.O(160839));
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
        public int ForcedValue
        {
            get
            {
                return _ForcedValue;
            }
            set
            {
                SetProperty<int>(ref _ForcedValue, value, KFX.O(160875));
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
        public double U
        {
            get
            {
                return _U;
            }
            set
            {
                SetProperty<double>(ref _U, value, KFX.O(160910));
            }
        }
        public double PhiU
        {
            get
            {
                return _PhiU;
            }
            set
            {
                SetProperty<double>(ref _PhiU, value, KFX.O(160913));
            }
        }
        #endregion
    }
}
