/*
 * Holds an int IDModel, a string Name and a byte Enabled, each stored through SetProperty from
 * NotifyPropertyChangedBase.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class SoilModels : NotifyPropertyChangedBase
    {
        int _IDModel;
        string _Name;
        byte _Enabled;
        public SoilModels()
        {
        }

        public int IDModel
        {
            get => _IDModel;
            set
            {
                SetProperty(ref _IDModel, value);
            }
        }

        public string Name
        {
            get => _Name;
            set
            {
                SetProperty(ref _Name, value);
            }
        }

        /// <summary>
        /// Enabled is a byte, not a bool as in SoilResistivity and ZoneItem, so any value from 0 to
        /// 255 can be passed in.
        /// </summary>
        public byte Enabled
        {
            get => _Enabled;
            set
            {
                SetProperty(ref _Enabled, value);
            }
        }
    }
}
