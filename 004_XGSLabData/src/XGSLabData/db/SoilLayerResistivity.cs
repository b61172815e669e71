/*
 * Holds a record of four int and four double values behind properties and does no computing of its
 * own. Each setter passes its new value and a ref to its backing field to SetProperty from
 * NotifyPropertyChangedBase, and each getter reads that field directly, so what a getter returns
 * after a set depends on SetProperty writing through the ref.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class SoilLayerResistivity : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _Idx;
        double _Initial;
        double _Lower;
        double _Upper;
        double _Res;
        int _IDModel;
        /// <summary>
        /// The constructor does nothing, so every value starts at 0 until set.
        /// </summary>
        public SoilLayerResistivity()
        {
        }

        public int ID
        {
            get => _ID;
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        public int IDProject
        {
            get => _IDProject;
            set
            {
                SetProperty(ref _IDProject, value);
            }
        }

        public int Idx
        {
            get => _Idx;
            set
            {
                SetProperty(ref _Idx, value);
            }
        }

        public double Initial
        {
            get => _Initial;
            set
            {
                SetProperty(ref _Initial, value);
            }
        }

        /// <summary>
        /// No setter here checks that Lower, Initial and Upper are in any order; any double is
        /// passed on.
        /// </summary>
        public double Lower
        {
            get => _Lower;
            set
            {
                SetProperty(ref _Lower, value);
            }
        }

        public double Upper
        {
            get => _Upper;
            set
            {
                SetProperty(ref _Upper, value);
            }
        }

        public double Res
        {
            get => _Res;
            set
            {
                SetProperty(ref _Res, value);
            }
        }

        public int IDModel
        {
            get => _IDModel;
            set
            {
                SetProperty(ref _IDModel, value);
            }
        }
    }
}
