/*
 * Holds one port of a three-winding transformer: port number, one input phase, two output phases,
 * a tag, and the owner key with its NetsTransformer3W object.
 */
namespace XGSLabData.db
{
    public class NetsTransformerPorts3W : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDTransformer;
        private int _Port;
        private string _PhaseIn;
        private string _PhaseOut1;
        private string _PhaseOut2;
        private string _Tag;

        public NetsTransformerPorts3W()
        {
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

        /// <summary>
        /// A non-nullable int, unlike the two-winding port class, so an unset owner reads as 0
        /// rather than null.
        /// </summary>
        public int IDTransformer
        {
            get => _IDTransformer;
            set => SetProperty(ref _IDTransformer, value);
        }

        public int Port
        {
            get => _Port;
            set => SetProperty(ref _Port, value);
        }

        public string PhaseIn
        {
            get => _PhaseIn;
            set => SetProperty(ref _PhaseIn, value);
        }

        /// <summary>
        /// PhaseOut1 and PhaseOut2 are separate strings, and nothing here requires them to differ
        /// or to match PhaseIn.
        /// </summary>
        public string PhaseOut1
        {
            get => _PhaseOut1;
            set => SetProperty(ref _PhaseOut1, value);
        }

        public string PhaseOut2
        {
            get => _PhaseOut2;
            set => SetProperty(ref _PhaseOut2, value);
        }

        public string Tag
        {
            get => _Tag;
            set => SetProperty(ref _Tag, value);
        }

        public virtual NetsTransformer3W NetsTransformer3W { get; set; }
    }
}
