/*
 * Holds one port of an ICS record: port number, phase text, tag and a complex value split into
 * I_Re and I_Im.
 */
namespace XGSLabData.db
{
    public class NetsICSPorts : NotifyPropertyChangedBase
    {
        private int _ID;
        private int? _IDIcs;
        private int _Port;
        private string _Phase;
        private double _I_Re;
        private double _I_Im;
        private string _Tag;

        public NetsICSPorts()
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
        public int? IDIcs
        {
            get => _IDIcs;
            set => SetProperty(ref _IDIcs, value);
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
        public double I_Re
        {
            get => _I_Re;
            set => SetProperty(ref _I_Re, value);
        }

        public double I_Im
        {
            get => _I_Im;
            set => SetProperty(ref _I_Im, value);
        }

        public string Tag
        {
            get => _Tag;
            set => SetProperty(ref _Tag, value);
        }

        public virtual NetsICS NetsICS { get; set; }
    }
}
