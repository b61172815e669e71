/*
 * Holds one element row of a project. It carries int keys to the project, electrode, reference and
 * zone, start and end coordinates ly_xs to ly_ze, cs_ and dv_ values, and el_ values split into
 * _Re and _Im parts. Enabled and CMain complete the row. Each property returns its private field
 * and assigns through SetProperty of the base class. Apart from that, the only logic is the copy
 * path: the copy constructor clones the source with MemberwiseClone and passes the clone to
 * CopyPropertiesTo, with the new instance as the target.
 */
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    public class Elements : NotifyPropertyChangedBase
    {
        #region Fields

        /// <summary>
        /// These are the backing fields, one for each property below. All are value types except
        /// _Tag and _SiteName, so a new instance has zeros, false and two null strings.
        /// </summary>
        private int _ID;
        private int _IDProject;
        private int _IDElectrode;
        private int _w;
        private int _S_Source;
        private int _S;
        private int _C;
        private int _idx;
        private int _se;
        private string _Tag;
        private string _SiteName;
        private int _IDRef;
        private int _IDZone;
        private double _ly_xs;
        private double _ly_ys;
        private double _ly_zs;
        private double _ly_xe;
        private double _ly_ye;
        private double _ly_ze;
        private double _cs_d_m;
        private double _cs_tc_m;
        private double _cs_deq_m;
        private double _dv_l;
        private double _el_V_Re;
        private double _el_V_Im;
        private double _el_Ee_Re;
        private double _el_Ee_Im;
        private double _el_E_Re;
        private double _el_E_Im;
        private double _el_I_Re;
        private double _el_I_Im;
        private double _el_J_Re;
        private double _el_J_Im;
        private double _el_Je_Re;
        private double _el_Je_Im;
        private double _el_Z_Re;
        private double _el_Z_Im;
        private double _el_Zt_Re;
        private double _el_Zt_Im;
        private double _el_Zl_Re;
        private double _el_Zl_Im;
        private double _el_dKsr;
        private double _el_dKur;
        private double _el_dKsi;
        private double _el_dKui;
        private bool _Enabled;
        private int _CMain;

        #endregion

        #region Constructors

        public Elements() { }
        /// <summary>
        /// Copies another into this new instance by way of Clone. A null another throws
        /// NullReferenceException at the Clone call.
        /// </summary>
        public Elements(Elements another)
        {
            var newEntity = another.Clone() as Elements;
            newEntity.CopyPropertiesTo(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Makes a shallow copy with MemberwiseClone; every field declared in this class is a value
        /// type or a string, so the copy shares no state with the source that could change.
        /// </summary>
        public object Clone() => MemberwiseClone();

        #endregion

        #region Properties

        /// <summary>
        /// Each property returns its field and assigns through SetProperty of the base class.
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
        /// <summary>
        /// Links to other rows are stored only as int keys. Nothing in this class checks that the
        /// referenced row exists, and a new instance holds 0 in each key.
        /// </summary>
        public int IDElectrode
        {
            get => _IDElectrode;
            set => SetProperty(ref _IDElectrode, value);
        }
        public int w
        {
            get => _w;
            set => SetProperty(ref _w, value);
        }
        public int S_Source
        {
            get => _S_Source;
            set => SetProperty(ref _S_Source, value);
        }
        public int S
        {
            get => _S;
            set => SetProperty(ref _S, value);
        }
        public int C
        {
            get => _C;
            set => SetProperty(ref _C, value);
        }
        public int idx
        {
            get => _idx;
            set => SetProperty(ref _idx, value);
        }
        public int se
        {
            get => _se;
            set => SetProperty(ref _se, value);
        }
        /// <summary>
        /// Tag and SiteName have no initial value, so a new instance returns null for both until
        /// they are set.
        /// </summary>
        public string Tag
        {
            get => _Tag;
            set => SetProperty(ref _Tag, value);
        }
        public string SiteName
        {
            get => _SiteName;
            set => SetProperty(ref _SiteName, value);
        }
        public int IDRef
        {
            get => _IDRef;
            set => SetProperty(ref _IDRef, value);
        }
        public int IDZone
        {
            get => _IDZone;
            set => SetProperty(ref _IDZone, value);
        }
        /// <summary>
        /// The start point is ly_xs, ly_ys and ly_zs, and the end point is ly_xe, ly_ye and ly_ze.
        /// The class keeps the six values independent and recalculates nothing when one changes.
        /// </summary>
        public double ly_xs
        {
            get => _ly_xs;
            set => SetProperty(ref _ly_xs, value);
        }
        public double ly_ys
        {
            get => _ly_ys;
            set => SetProperty(ref _ly_ys, value);
        }
        public double ly_zs
        {
            get => _ly_zs;
            set => SetProperty(ref _ly_zs, value);
        }
        public double ly_xe
        {
            get => _ly_xe;
            set => SetProperty(ref _ly_xe, value);
        }
        public double ly_ye
        {
            get => _ly_ye;
            set => SetProperty(ref _ly_ye, value);
        }
        public double ly_ze
        {
            get => _ly_ze;
            set => SetProperty(ref _ly_ze, value);
        }
        public double cs_d_m
        {
            get => _cs_d_m;
            set => SetProperty(ref _cs_d_m, value);
        }
        public double cs_tc_m
        {
            get => _cs_tc_m;
            set => SetProperty(ref _cs_tc_m, value);
        }
        public double cs_deq_m
        {
            get => _cs_deq_m;
            set => SetProperty(ref _cs_deq_m, value);
        }
        public double dv_l
        {
            get => _dv_l;
            set => SetProperty(ref _dv_l, value);
        }
        /// <summary>
        /// From here on, each el_ quantity is stored as a _Re and an _Im double, each with its own
        /// setter. Nothing keeps a pair consistent, so both halves have to be assigned when a value
        /// changes.
        /// </summary>
        public double el_V_Re
        {
            get => _el_V_Re;
            set => SetProperty(ref _el_V_Re, value);
        }
        public double el_V_Im
        {
            get => _el_V_Im;
            set => SetProperty(ref _el_V_Im, value);
        }
        public double el_Ee_Re
        {
            get => _el_Ee_Re;
            set => SetProperty(ref _el_Ee_Re, value);
        }
        public double el_Ee_Im
        {
            get => _el_Ee_Im;
            set => SetProperty(ref _el_Ee_Im, value);
        }
        public double el_E_Re
        {
            get => _el_E_Re;
            set => SetProperty(ref _el_E_Re, value);
        }
        public double el_E_Im
        {
            get => _el_E_Im;
            set => SetProperty(ref _el_E_Im, value);
        }
        public double el_I_Re
        {
            get => _el_I_Re;
            set => SetProperty(ref _el_I_Re, value);
        }
        public double el_I_Im
        {
            get => _el_I_Im;
            set => SetProperty(ref _el_I_Im, value);
        }
        public double el_J_Re
        {
            get => _el_J_Re;
            set => SetProperty(ref _el_J_Re, value);
        }
        public double el_J_Im
        {
            get => _el_J_Im;
            set => SetProperty(ref _el_J_Im, value);
        }
        public double el_Je_Re
        {
            get => _el_Je_Re;
            set => SetProperty(ref _el_Je_Re, value);
        }
        public double el_Je_Im
        {
            get => _el_Je_Im;
            set => SetProperty(ref _el_Je_Im, value);
        }
        public double el_Z_Re
        {
            get => _el_Z_Re;
            set => SetProperty(ref _el_Z_Re, value);
        }
        public double el_Z_Im
        {
            get => _el_Z_Im;
            set => SetProperty(ref _el_Z_Im, value);
        }
        public double el_Zt_Re
        {
            get => _el_Zt_Re;
            set => SetProperty(ref _el_Zt_Re, value);
        }
        public double el_Zt_Im
        {
            get => _el_Zt_Im;
            set => SetProperty(ref _el_Zt_Im, value);
        }
        public double el_Zl_Re
        {
            get => _el_Zl_Re;
            set => SetProperty(ref _el_Zl_Re, value);
        }
        public double el_Zl_Im
        {
            get => _el_Zl_Im;
            set => SetProperty(ref _el_Zl_Im, value);
        }
        /// <summary>
        /// The four el_dK values below are separate doubles set on their own, like the pairs above.
        /// </summary>
        public double el_dKsr
        {
            get => _el_dKsr;
            set => SetProperty(ref _el_dKsr, value);
        }
        public double el_dKur
        {
            get => _el_dKur;
            set => SetProperty(ref _el_dKur, value);
        }
        public double el_dKsi
        {
            get => _el_dKsi;
            set => SetProperty(ref _el_dKsi, value);
        }
        public double el_dKui
        {
            get => _el_dKui;
            set => SetProperty(ref _el_dKui, value);
        }
        /// <summary>
        /// Enabled is a plain bool here, unlike the bool? Enabled of Connections, so it cannot be
        /// null and a new element starts with false.
        /// </summary>
        public bool Enabled
        {
            get => _Enabled;
            set => SetProperty(ref _Enabled, value);
        }
        /// <summary>
        /// CMain is a plain int with no check on its value, and it starts at 0 in a new instance.
        /// </summary>
        public int CMain
        {
            get => _CMain;
            set => SetProperty(ref _CMain, value);
        }

        #endregion
    }
}
