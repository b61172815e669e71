/*
 * Holds one record as two int ids and two doubles, Time and Value, each stored through SetProperty
 * from NotifyPropertyChangedBase.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class TimeSample : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        double _Time;
        double _Value;
        public TimeSample()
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

        /// <summary>
        /// Nothing here orders records by Time or rejects two with the same Time; a record built
        /// and not filled reads Time 0 and Value 0.
        /// </summary>
        public double Time
        {
            get => _Time;
            set
            {
                SetProperty(ref _Time, value);
            }
        }

        public double Value
        {
            get => _Value;
            set
            {
                SetProperty(ref _Value, value);
            }
        }
    }
}
