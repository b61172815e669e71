/*
 * Holds one record of the 3D model as settable values: position X, Y, Z; sizes Width, Depth,
 * Height and Radius; floats Alpha, Beta and Gamma; two colour strings; extra doubles X1 and X2;
 * and Visible, Division and IsSoilPart. Keys ID, IDProject and the optional IdCad link it to other
 * data only by number. Every setter goes through SetProperty from NotifyPropertyChangedBase and
 * checks nothing. Enabled, declared after IdCad, is a bool? that starts null, so a new shape is
 * neither true nor false until a caller assigns it.
 */
namespace XGSLabData.db
{
    /// <summary>
    /// Una faccia del Modello in 3D (la base UI fondamentale, unione: Struttura + Solidi)
    /// </summary>
    public class Shape3D : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        string _Name;
        /// <summary>
        /// ShapeParts and ShapeType are plain ints, and no enum restricts them.
        /// </summary>
        int _ShapeParts;
        int _ShapeType;
        double _X;
        double _Y;
        double _Z;
        double _Width;
        double _Depth;
        double _Height;
        double _Radius;
        /// <summary>
        /// Alpha, Beta and Gamma are float while every other number is double, so assigning a
        /// double needs an explicit cast and keeps only about seven significant digits.
        /// </summary>
        float _Alpha;
        float _Beta;
        float _Gamma;
        /// <summary>
        /// Color and EdgeColor are strings with no format check; any parsing is up to the code that
        /// reads them.
        /// </summary>
        string _Color;
        string _EdgeColor;
        double _X1;
        double _X2;
        bool _Visible;
        /// <summary>
        /// Division accepts zero or negative values.
        /// </summary>
        int _Division;
        bool _IsSoilPart;
        /// <summary>
        /// IdCad is nullable, so null means no link, which is distinct from 0.
        /// </summary>
        int? _IdCad;

        public Shape3D()
        {
        }

        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public string Name { get => _Name; set { SetProperty(ref _Name, value); } }

        public int ShapeParts { get => _ShapeParts; set { SetProperty(ref _ShapeParts, value); } }

        public int ShapeType { get => _ShapeType; set => SetProperty(ref _ShapeType, value); }

        public double X { get => _X; set { SetProperty(ref _X, value); } }

        public double Y { get => _Y; set => SetProperty(ref _Y, value); }

        public double Z { get => _Z; set { SetProperty(ref _Z, value); } }

        public double Width { get => _Width; set { SetProperty(ref _Width, value); } }

        public double Depth { get => _Depth; set => SetProperty(ref _Depth, value); }

        public double Height { get => _Height; set => SetProperty(ref _Height, value); }

        public double Radius { get => _Radius; set => SetProperty(ref _Radius, value); }

        public float Alpha { get => _Alpha; set => SetProperty(ref _Alpha, value); }

        public float Beta { get => _Beta; set => SetProperty(ref _Beta, value); }

        public float Gamma { get => _Gamma; set { SetProperty(ref _Gamma, value); } }

        public string Color { get => _Color; set { SetProperty(ref _Color, value); } }

        public string EdgeColor { get => _EdgeColor; set { SetProperty(ref _EdgeColor, value); } }

        public double X1 { get => _X1; set => SetProperty(ref _X1, value); }

        public double X2 { get => _X2; set { SetProperty(ref _X2, value); } }

        public bool Visible { get => _Visible; set { SetProperty(ref _Visible, value); } }

        public int Division { get => _Division; set { SetProperty(ref _Division, value); } }

        public bool IsSoilPart { get => _IsSoilPart; set { SetProperty(ref _IsSoilPart, value); } }

        public int? IdCad { get => _IdCad; set => SetProperty(ref _IdCad, value); }
        // Members the callers use that the table lacked
        /// <summary>Shape selected for the model.</summary>
        private bool? _Enabled; public bool? Enabled { get => _Enabled; set => SetProperty(ref _Enabled, value); }
    }
}
