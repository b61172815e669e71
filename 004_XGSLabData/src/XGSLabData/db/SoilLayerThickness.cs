/*
 * Holds the same eight members as SoilLayerResistivity, four ints and four doubles, with the same
 * pattern: each setter passes a ref to its backing field to SetProperty from
 * NotifyPropertyChangedBase and each getter reads the field directly. The two classes share no
 * base but that one, so a change made to one is not made in the other.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class SoilLayerThickness : NotifyPropertyChangedBase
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
        /// All values start at 0; the constructor sets nothing.
        /// </summary>
        public SoilLayerThickness()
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

        /// <summary>
        /// Res is stored like the rest; nothing here derives it from Lower, Upper or Initial.
        /// </summary>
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
