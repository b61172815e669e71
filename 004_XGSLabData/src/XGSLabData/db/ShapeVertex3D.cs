/*
 * Holds one vertex as X, Y and Z doubles plus the integer keys IDSolid, IDFace, IDVertex and Order
 * and a ShapeType code. It is tied to other records only through those numbers, never through
 * object references. Setters forward to SetProperty, and nothing checks that the keys exist or
 * that Order values are unique.
 */
namespace XGSLabData.db
{
    /// <summary>
    /// UI fondamentale per gestire i vertici delle facce del modello
    /// </summary>
    public class ShapeVertex3D : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _ShapeType;
        int _IDSolid;
        int _IDFace;
        int _Order;
        int _IDVertex;
        double _X;
        double _Y;
        double _Z;
        string _Color;

        public ShapeVertex3D()
        {
        }

        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public int ShapeType { get => _ShapeType; set { SetProperty(ref _ShapeType, value); } }

        public int IDSolid { get => _IDSolid; set => SetProperty(ref _IDSolid, value); }

        public int IDFace { get => _IDFace; set { SetProperty(ref _IDFace, value); } }

        /// <summary>
        /// Order is an int that defaults to 0, so vertices that are never given an Order all share
        /// the same value.
        /// </summary>
        public int Order { get => _Order; set { SetProperty(ref _Order, value); } }

        public int IDVertex { get => _IDVertex; set => SetProperty(ref _IDVertex, value); }

        public double X { get => _X; set { SetProperty(ref _X, value); } }

        public double Y { get => _Y; set { SetProperty(ref _Y, value); } }

        public double Z { get => _Z; set { SetProperty(ref _Z, value); } }

        /// <summary>
        /// Color is a free string, stored without any format check.
        /// </summary>
        public string Color { get => _Color; set { SetProperty(ref _Color, value); } }
    }
}
