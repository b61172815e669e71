/*
 * Holds one port of a two-winding transformer: port number, input and output phase text, a tag,
 * and the owner key with its NetsTransformer object.
 */
namespace XGSLabData.db
{
    public class NetsTransformerPorts : NotifyPropertyChangedBase
    {
        private int _ID;
        private int? _IDTransformer;
        private int _Port;
        private string _PhaseIn;
        private string _PhaseOut;
        private string _Tag;

        public NetsTransformerPorts()
        {
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

        /// <summary>
        /// Nullable here, unlike the three-winding port class, so a port may exist with no owner
        /// key. Null to a number raises an event.
        /// </summary>
        public int? IDTransformer
        {
            get => _IDTransformer;
            set => SetProperty(ref _IDTransformer, value);
        }

        public int Port
        {
            get => _Port;
            set => SetProperty(ref _Port, value);
        }

        /// <summary>
        /// PhaseIn and PhaseOut are independent strings with no check on their format or on how
        /// they match.
        /// </summary>
        public string PhaseIn
        {
            get => _PhaseIn;
            set => SetProperty(ref _PhaseIn, value);
        }

        public string PhaseOut
        {
            get => _PhaseOut;
            set => SetProperty(ref _PhaseOut, value);
        }

        public string Tag
        {
            get => _Tag;
            set => SetProperty(ref _Tag, value);
        }

        public virtual NetsTransformer NetsTransformer { get; set; }
    }
}
