using System.ComponentModel;
using System.Reflection;

namespace ValvoZa.Classes.Support {
    /// <summary>
    /// Classe che rappresenta i dati di importazione di un elettrodo di un progetto.
    /// </summary>
    public class GSAImportData : INotifyPropertyChanged {
        private int miID;
        private int miIDProject;
        private int miElectrode;
        private int miIdCondLib;
        private int miIdCondType;
        private double mdDeltaz;
        private double mdMinLen;
        private double mdLr;
        private double mdRodL;
        private bool mbBackground;

        /// <summary>
        /// Costruttore predefinito della classe GSAImportData.
        /// </summary>
        public GSAImportData() { }

        /// <summary>
        /// Costruttore della classe GSAImportData con parametri.
        /// </summary>
        /// <param name="iElectrode">Numero dell'elettrodo.</param>
        /// <param name="sLayer">Layer corrente.</param>
        /// <param name="sTag">Tag.</param>
        /// <param name="sTilt">Tilt.</param>
        /// <param name="dDepth">Profondità di seppellimento.</param>
        /// <param name="dMinLength">Lunghezza minima.</param>
        /// <param name="dLr">Lunghezza riferimento.</param>
        /// <param name="iIdCondLib">Id della libreria del conduttore.</param>
        /// <param name="iIdCondType">Tipo dell'id del conduttore.</param>
        /// <param name="iIdCond">Id del conduttore.</param>
        /// <param name="sRodBlockName">L'elemento in un blocco per layer specifico.</param>
        /// <param name="dRodL">Lunghezza dell'elettrodo.</param>
        /// <param name="dKsi">Ks superficie interna.</param>
        /// <param name="dKui">Ku superficie interna.</param>
        /// <param name="dKsr">Ks superficie esterna.</param>
        /// <param name="dKur">Ku superficie esterna.</param>
        /// <param name="bBackground">Background.</param>
        /// <param name="bEnabled">Stato di abilitazione.</param>
        public GSAImportData(int iElectrode, string sLayer, string sTag, int sTilt, double dDepth, double dMinLength, double dLr, int iIdCondLib, int iIdCondType, int iIdCond, string sRodBlockName, double dRodL, double dKsi, double dKui, double dKsr, double dKur, bool bBackground = false, bool bEnabled = true) {
            // The fields are written directly, so construction raises no PropertyChanged events.
            // Field initializers such as Ksi = 1 and Enabled = true run before this body, and the
            // assignments here override them.
            this.miElectrode = iElectrode;
            this.msLayer = sLayer;
            this.msTag = sTag;
            this.miIdCondType = sTilt;
            this.mdDeltaz = dDepth;
            this.mdMinLen = dMinLength;
            this.mdLr = dLr;
            this.miIdCondLib = iIdCondLib;
            this.miIdCondType = iIdCondType;
            this.miIdCond = iIdCond;
            this.msRodBlockName = sRodBlockName;
            this.mdRodL = dRodL;
            this.mdKsi = dKsi;
            this.mdKui = dKui;
            this.mdKsr = dKsr;
            this.mdKur = dKur;
            this.mbBackground = bBackground;
            this.mbEnabled = bEnabled;
        }

        /// <summary>
        /// Evento che viene scatenato quando una proprietà viene modificata.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers receive the property name, which the setters derive at run time.
        /// </summary>
        private void OnPropertyChanged(string pPropertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(pPropertyName));
        }

        /// <summary>
        /// The strings start empty rather than null, so readers of Layer and Tag get an empty value
        /// until they are set.
        /// </summary>
        private string msLayer = "";
        private string msTag = "";
        private int miIdCond = 1;

        /// <summary>
        /// Identificativo.
        /// </summary>
        public int ID {
            get => miID;
            // The name of the running setter, such as "set_ID", has its prefix removed so the
            // event carries "ID". This keeps the reported name tied to the property name.
            set { miID = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Id del progetto.
        /// </summary>
        public int IDProject {
            get => miIDProject;
            set { miIDProject = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Numero dell'elettrodo.
        /// </summary>
        public int Electrode {
            get => miElectrode;
            set { miElectrode = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Layer corrente.
        /// </summary>
        public string Layer {
            get => msLayer;
            set { msLayer = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Tag.
        /// </summary>
        public string Tag {
            get => msTag;
            set { msTag = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Id della libreria del conduttore.
        /// </summary>
        public int IdCondLib {
            get => miIdCondLib;
            set { miIdCondLib = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Id del tipo del conduttore.
        /// </summary>
        public int IdCondType {
            get => miIdCondType;
            set { miIdCondType = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Id del conduttore.
        /// </summary>
        public int IdCond {
            get => miIdCond;
            set { miIdCond = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Profondità di seppellimento.
        /// </summary>
        public double Deltaz {
            get => mdDeltaz;
            set { mdDeltaz = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Lunghezza minima.
        /// </summary>
        public double MinLen {
            get => mdMinLen;
            set { mdMinLen = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Lunghezza riferimento.
        /// </summary>
        public double Lr {
            get => mdLr;
            set { mdLr = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        private string msConductor = "";
        /// <summary>
        /// Conduttore.
        /// </summary>
        public string Conductor {
            get => msConductor;
            set { msConductor = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        private string msCover = "";
        /// <summary>
        /// Rivestimento.
        /// </summary>
        public string Cover {
            get => msCover;
            set { msCover = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        private string msRodBlockName = "";
        /// <summary>
        /// L'elemento in un blocco per layer specifico.
        /// </summary>
        public string RodBlockName {
            get => msRodBlockName;
            set { msRodBlockName = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Lunghezza dell'elettrodo.
        /// </summary>
        public double RodL {
            get => mdRodL;
            set { mdRodL = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// The four Ks and Ku coefficients default to 1 when the parameterless constructor is used.
        /// </summary>
        private double mdKsi = 1;
        /// <summary>
        /// Ks superficie interna.
        /// </summary>
        public double Ksi {
            get => mdKsi;
            set { mdKsi = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        private double mdKui = 1;
        /// <summary>
        /// Ku superficie interna.
        /// </summary>
        public double Kui {
            get => mdKui;
            set { mdKui = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        private double mdKsr = 1;
        /// <summary>
        /// Ks superficie esterna.
        /// </summary>
        public double Ksr {
            get => mdKsr;
            set { mdKsr = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        private double mdKur = 1;
        /// <summary>
        /// Ku superficie esterna.
        /// </summary>
        public double Kur {
            get => mdKur;
            set { mdKur = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// Background.
        /// </summary>
        public bool Background {
            get => mbBackground; set { mbBackground = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

        /// <summary>
        /// A row built with the parameterless constructor starts enabled.
        /// </summary>
        private bool mbEnabled = true;
        /// <summary>
        /// Stato di abilitazione.
        /// </summary>
        public bool Enabled {
            get => mbEnabled;
            set { mbEnabled = value; OnPropertyChanged(MethodBase.GetCurrentMethod().Name.Replace("set_", "")); }
        }

    }
}
