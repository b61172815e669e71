/*
 * Stores a named view as plain doubles: X, Y and Zpos, the Yaw, Pitch and Roll angles and a Zoom
 * factor, each behind a SetProperty setter and with no logic of its own.
 */
namespace XGSLabData.db
{
    public class CadViews : NotifyPropertyChangedBase
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { SetProperty(ref _Id, value); }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref _Name, value); }
        }

        private double _X;
        public double X
        {
            get { return _X; }
            set { SetProperty(ref _X, value); }
        }

        private double _Y;
        public double Y
        {
            get { return _Y; }
            set { SetProperty(ref _Y, value); }
        }

        private double _Zpos;
        public double Zpos
        {
            get { return _Zpos; }
            set { SetProperty(ref _Zpos, value); }
        }

        /// <summary>
        /// The three angles are kept exactly as written: no unit conversion or wrapping into a
        /// range happens here.
        /// </summary>
        private double _Yaw;
        public double Yaw
        {
            get { return _Yaw; }
            set { SetProperty(ref _Yaw, value); }
        }

        private double _Pitch;
        public double Pitch
        {
            get { return _Pitch; }
            set { SetProperty(ref _Pitch, value); }
        }

        private double _Roll;
        public double Roll
        {
            get { return _Roll; }
            set { SetProperty(ref _Roll, value); }
        }

        /// <summary>
        /// Zoom accepts any double, including zero or a negative value, and starts at 0 on a new
        /// instance.
        /// </summary>
        private double _Zoom;
        public double Zoom
        {
            get { return _Zoom; }
            set { SetProperty(ref _Zoom, value); }
        }
    }
}
