using System.ComponentModel;

namespace ValvoZa.Classes.Support {
    /// <summary>
    /// Rappresenta i dati di un eccitatore.
    /// </summary>
    public class GSAEccData : INotifyPropertyChanged { 
        private int miIndex;
        private double mdIf;
        private double mdIffi;
        private double mdR;
        private double mdRfi;
        private double mdZp;
        private double mdZpfi;

        /// <summary>
        /// Costruttore della classe GSAEccData.
        /// </summary>
        public GSAEccData() { }

        /// <summary>
        /// Costruttore della classe GSAEccData con parametri.
        /// </summary>
        /// <param name="iIndex">L'indice dell'eccitatore.</param>
        /// <param name="dIf">Il valore di If.</param>
        /// <param name="dIffi">Il valore di Iffi.</param>
        /// <param name="dR">Il valore di r.</param>
        /// <param name="dRfi">Il valore di rfi.</param>
        /// <param name="dZp">Il valore di zp.</param>
        /// <param name="dZpfi">Il valore di zpfi.</param>
        public GSAEccData(int iIndex, double dIf, double dIffi, double dR, double dRfi, double dZp, double dZpfi) {
            // The constructor writes the fields directly, so it raises no PropertyChanged events.
            this.miIndex = iIndex;
            this.mdIf = dIf;
            this.mdIffi = dIffi;
            this.mdR = dR;
            this.mdRfi = dRfi;
            this.mdZp = dZp;
            this.mdZpfi = dZpfi;
        }

        /// <summary>
        /// Evento che viene scatenato quando una proprietà viene modificata.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName) {
            // The event is raised only when a handler is attached, and only by the property
            // setters.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// L'indice dell'eccitatore.
        /// </summary>
        public int Index {
            get => miIndex;
            // The event is raised on every assignment, even when the value does not change.
            set {
                miIndex = value;
                OnPropertyChanged("Index");
            }
        }

        /// <summary>
        /// Il valore di If.
        /// </summary>
        public double If {
            get => mdIf;
            set {
                mdIf = value;
                OnPropertyChanged("If");
            }
        }

        /// <summary>
        /// Il valore di Iffi.
        /// </summary>
        public double Iffi {
            get => mdIffi;
            set {
                mdIffi = value;
                OnPropertyChanged("Iffi");
            }
        }

        /// <summary>
        /// Il valore di r.
        /// </summary>
        public double r {
            get => mdR;
            set {
                mdR = value;
                OnPropertyChanged("r");
            }
        }

        /// <summary>
        /// Il valore di rfi.
        /// </summary>
        public double rfi {
            get => mdRfi;
            set {
                mdRfi = value;
                OnPropertyChanged("rfi");
            }
        }

        /// <summary>
        /// Il valore di zp.
        /// </summary>
        public double zp {
            get => mdZp;
            set {
                mdZp = value;
                OnPropertyChanged("zp");
            }
        }

        /// <summary>
        /// Il valore di zpfi.
        /// </summary>
        public double zpfi {
            get => mdZpfi;
            set {
                mdZpfi = value;
                OnPropertyChanged("zpfi");
            }
        }
    }
}
