/*
 * Holds one port of an IVS record: port number, phase text, tag and a complex value split into
 * E_Re and E_Im.
 */
namespace XGSLabData.db
{
    public class NetsIVSPorts : NotifyPropertyChangedBase
    {
        private int _ID;
        private int? _IDIvs;
        private int _Port;
        private string _Phase;
        private double _E_Re;
        private double _E_Im;
        private string _Tag;

        public NetsIVSPorts()
        {
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

        /// <summary>
        /// Nullable, so a port may have no owner key. Going from null to 3 raises an event, and so
        /// does 3 back to null.
        /// </summary>
        public int? IDIvs
        {
            get => _IDIvs;
            set => SetProperty(ref _IDIvs, value);
        }

        public int Port
        {
            get => _Port;
            set => SetProperty(ref _Port, value);
        }

        public string Phase
        {
            get => _Phase;
            set => SetProperty(ref _Phase, value);
        }

        /// <summary>
        /// The real and imaginary parts are set one at a time. Replacing the whole value raises two
        /// events, and a listener reacting to the first sees the new real part beside the old
        /// imaginary part.
        /// </summary>
        public double E_Re
        {
            get => _E_Re;
            set => SetProperty(ref _E_Re, value);
        }

        public double E_Im
        {
            get => _E_Im;
            set => SetProperty(ref _E_Im, value);
        }

        public string Tag
        {
            get => _Tag;
            set => SetProperty(ref _Tag, value);
        }

        public virtual NetsIVS NetsIVS { get; set; }
    }
}
