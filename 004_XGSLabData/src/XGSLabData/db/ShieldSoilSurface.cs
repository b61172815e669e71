/*
 * Stores three points for one project as nine separate doubles, x1 to z3. There is no point type,
 * so each coordinate is set on its own through SetProperty. After the empty constructor all nine
 * are 0, so the three points sit together at the origin until assigned.
 */
namespace XGSLabData.db
{
    public class ShieldSoilSurface : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        double _x1;
        double _y1;
        double _z1;
        double _x2;
        double _y2;
        double _z2;
        double _x3;
        double _y3;
        double _z3;

        public ShieldSoilSurface()
        {
        }

        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set => SetProperty(ref _IDProject, value); }

        /// <summary>
        /// Nothing checks that the three points are distinct, so coincident points are stored as
        /// given.
        /// </summary>
        public double x1 { get => _x1; set { SetProperty(ref _x1, value); } }

        public double y1 { get => _y1; set => SetProperty(ref _y1, value); }

        public double z1 { get => _z1; set => SetProperty(ref _z1, value); }

        public double x2 { get => _x2; set { SetProperty(ref _x2, value); } }

        public double y2 { get => _y2; set => SetProperty(ref _y2, value); }

        public double z2 { get => _z2; set => SetProperty(ref _z2, value); }

        public double x3 { get => _x3; set { SetProperty(ref _x3, value); } }

        public double y3 { get => _y3; set => SetProperty(ref _y3, value); }

        public double z3 { get => _z3; set { SetProperty(ref _z3, value); } }
    }
}
