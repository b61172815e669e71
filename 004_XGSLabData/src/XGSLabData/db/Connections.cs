/*
 * Holds one connection row between two items, identified by from_id and to_id, each with a side
 * and a nullable disconnect flag. It also carries display data that is not stored (tags, start and
 * end coordinates, Length) and extra members used by callers. Column properties assign through
 * SetProperty of the base class, while the non-DB properties write their fields directly. idCond1
 * and idCond2 are NotMapped aliases that read and write from_id and to_id, so the two names always
 * show the same values.
 */
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class Connections : NotifyPropertyChangedBase
    {
    	#region Fields
    	
        /// <summary>
        /// These are the backing fields of the table columns. The three bool? fields allow null,
        /// which is a state separate from false, so callers must handle three values.
        /// </summary>
        private int _ID;
        private int _IDProject;
        private int _from_id;
        private int _from_side;
        private bool? _from_disconnect;
        private int _to_id;
        private int _to_side;
        private bool? _to_disconnect;
        private bool? _Enabled;
        private int _IdCad;
        
        #endregion
        #region Constructors

        public Connections() { }
        /// <summary>
        /// Shallow-clones another with MemberwiseClone and hands the clone to CopyPropertiesTo with
        /// this as the target. A null another throws NullReferenceException at the Clone call.
        /// </summary>
        public Connections(Connections another)
        {
            var newEntity = another.Clone() as Connections;
            newEntity.CopyPropertiesTo(this);
        }

        #endregion 

        #region Methods
        
        /// <summary>
        /// Makes a shallow copy; every field declared in this class is a value type or a string.
        /// </summary>
        public object Clone() => MemberwiseClone();
        
        #endregion
        
     	#region Properties
     	
        /// <summary>
        /// Each column property returns its field and assigns through SetProperty of the base
        /// class.
        /// </summary>
        public int ID
        {
        	get => _ID;
        	set => SetProperty(ref _ID, value);
        }
        public int IDProject
        {
        	get => _IDProject;
        	set => SetProperty(ref _IDProject, value);
        }
        public int from_id
        {
        	get => _from_id;
        	set => SetProperty(ref _from_id, value);
        }
        public int from_side
        {
        	get => _from_side;
        	set => SetProperty(ref _from_side, value);
        }
        public bool? from_disconnect
        {
        	get => _from_disconnect;
        	set => SetProperty(ref _from_disconnect, value);
        }
        public int to_id
        {
        	get => _to_id;
        	set => SetProperty(ref _to_id, value);
        }
        public int to_side
        {
        	get => _to_side;
        	set => SetProperty(ref _to_side, value);
        }
        public bool? to_disconnect
        {
        	get => _to_disconnect;
        	set => SetProperty(ref _to_disconnect, value);
        }
        public bool? Enabled
        {
        	get => _Enabled;
        	set => SetProperty(ref _Enabled, value);
        }
        public int IdCad
        {
        	get => _IdCad;
        	set => SetProperty(ref _IdCad, value);
        }
        #endregion
        
        #region Non DB properties
        /// <summary>
        /// These values are set without SetProperty. Their fields have initial values, so TagFrom
        /// and TagTo start as empty strings and the coordinates and Length start at 0.
        /// </summary>
        private string msTagFrom = "";
        public string TagFrom { get { return msTagFrom; } set { msTagFrom = value; } }

        private string msTagTo = "";
        public string TagTo { get { return msTagTo; } set { msTagTo = value; } }

        private double mdXs = 0;
        public double Xs { get { return mdXs; } set { mdXs = value; } }

        private double mdYs = 0;
        public double Ys { get { return mdYs; } set { mdYs = value; } }

        private double mdZs = 0;
        public double Zs { get { return mdZs; } set { mdZs = value; } }

        private double mdXe = 0;
        public double Xe { get { return mdXe; } set { mdXe = value; } }

        private double mdYe = 0;
        public double Ye { get { return mdYe; } set { mdYe = value; } }

        private double mdZe = 0;
        public double Ze { get { return mdZe; } set { mdZe = value; } }

        private double mdLength = 0;
        public double Length { get { return mdLength; } set { mdLength = value; } }
        #endregion
        // Members the callers use that the table lacked
        /// <summary>Conductor the connection starts from.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int idCond1 { get => from_id; set => from_id = value; }
        /// <summary>Conductor the connection goes to.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int idCond2 { get => to_id; set => to_id = value; }
        /// <summary>Main conductor of the connection.</summary>
        private int _IDMain; public int IDMain { get => _IDMain; set => SetProperty(ref _IDMain, value); }
        /// <summary>Cable gland and jumper wire at the end, and the cluster cable key.</summary>
        private string _EndCableGland; public string EndCableGland { get => _EndCableGland; set => SetProperty(ref _EndCableGland, value); }
        /// <summary>
        /// Unlike TagFrom and TagTo, these strings have no initial value and stay null until they
        /// are set.
        /// </summary>
        private string _EndJumperWire; public string EndJumperWire { get => _EndJumperWire; set => SetProperty(ref _EndJumperWire, value); }
        private string _ClusterCable; public string ClusterCable { get => _ClusterCable; set => SetProperty(ref _ClusterCable, value); }
    }
}
