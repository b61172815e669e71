/*
 * Holds one set of parameters as a plain mutable object: keys, a name, a TypeLc code, three groups
 * of doubles, flags and counts prefixed lc_p_, lc_mf_ and lc_ef_, and an Enabled switch. Every
 * setter passes its backing field by reference to SetProperty, inherited from
 * NotifyPropertyChangedBase, so each assignment from outside goes through that one method. No
 * setter checks its value, so negative lengths, zero steps or a minimum above its maximum are
 * stored as given.
 */
namespace XGSLabData.db
{
    /// <summary>
    /// Parametri del Lightning_Counter
    /// </summary>
    public class PpvLc : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The empty constructor leaves every field at its language default: 0 for numbers, false
        /// for flags and null for Name. A fresh instance therefore has ID 0 and Enabled false until
        /// a caller sets them.
        /// </summary>
        int _ID;
        int _IDProject;
        int _TypeLc;
        string _Name;
        double _lc_p_x2d;
        double _lc_p_y2d;
        double _lc_p_alfa;
        double _lc_p_len;
        double _lc_p_step;
        bool _lc_p_SCL;
        bool _lc_p_flag_utus;
        bool _lc_p_flag_ustuss;
        int _lc_p_num_inj;
        double _lc_p_Vmax;
        double _lc_p_Vmin;
        double _lc_mf_x2d;
        double _lc_mf_y2d;
        double _lc_mf_z2d;
        double _lc_mf_alfa;
        double _lc_mf_beta;
        double _lc_mf_len;
        double _lc_mf_step;
        double _lc_mf_Bmax;
        double _lc_mf_Bmin;
        double _lc_ef_x2d;
        double _lc_ef_y2d;
        double _lc_ef_z2d;
        double _lc_ef_alfa;
        double _lc_ef_beta;
        double _lc_ef_len;
        double _lc_ef_step;
        double _lc_ef_Emax;
        double _lc_ef_Emin;
        double _lc_p_z2d;
        bool _Enabled;

        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public PpvLc()
        {
        }

        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        /// <summary>
        /// TypeLc is a plain int, and no enum or range check limits which codes it holds.
        /// </summary>
        public int TypeLc { get => _TypeLc; set { SetProperty(ref _TypeLc, value); } }

        public string Name { get => _Name; set { SetProperty(ref _Name, value); } }

        public double lc_p_x2d { get => _lc_p_x2d; set { SetProperty(ref _lc_p_x2d, value); } }

        public double lc_p_y2d { get => _lc_p_y2d; set { SetProperty(ref _lc_p_y2d, value); } }

        public double lc_p_alfa { get => _lc_p_alfa; set { SetProperty(ref _lc_p_alfa, value); } }

        /// <summary>
        /// lc_p_len and lc_p_step are stored independently, and nothing here derives a count from
        /// them; a zero step is accepted.
        /// </summary>
        public double lc_p_len { get => _lc_p_len; set { SetProperty(ref _lc_p_len, value); } }

        public double lc_p_step { get => _lc_p_step; set { SetProperty(ref _lc_p_step, value); } }

        public bool lc_p_SCL { get => _lc_p_SCL; set { SetProperty(ref _lc_p_SCL, value); } }

        public bool lc_p_flag_utus { get => _lc_p_flag_utus; set { SetProperty(ref _lc_p_flag_utus, value); } }

        /// <summary>
        /// Expression-bodied setters like this one behave the same as the block-bodied ones around
        /// them: both only call SetProperty.
        /// </summary>
        public bool lc_p_flag_ustuss { get => _lc_p_flag_ustuss; set => SetProperty(ref _lc_p_flag_ustuss, value); }

        public int lc_p_num_inj { get => _lc_p_num_inj; set => SetProperty(ref _lc_p_num_inj, value); }

        /// <summary>
        /// Vmax and Vmin are independent fields with no ordering enforced between them, and the
        /// same holds for Bmax/Bmin and Emax/Emin below.
        /// </summary>
        public double lc_p_Vmax { get => _lc_p_Vmax; set { SetProperty(ref _lc_p_Vmax, value); } }

        public double lc_p_Vmin { get => _lc_p_Vmin; set { SetProperty(ref _lc_p_Vmin, value); } }
        /// <summary>
        /// The lc_mf_ group has x, y and z values and two values, alfa and beta, whereas the lc_p_
        /// group has only alfa.
        /// </summary>
        public double lc_mf_x2d { get => _lc_mf_x2d; set { SetProperty(ref _lc_mf_x2d, value); } }
        public double lc_mf_y2d { get => _lc_mf_y2d; set => SetProperty(ref _lc_mf_y2d, value); }
        public double lc_mf_z2d { get => _lc_mf_z2d; set { SetProperty(ref _lc_mf_z2d, value); } }
        public double lc_mf_alfa { get => _lc_mf_alfa; set => SetProperty(ref _lc_mf_alfa, value); }
        public double lc_mf_beta { get => _lc_mf_beta; set { SetProperty(ref _lc_mf_beta, value); } }
        public double lc_mf_len { get => _lc_mf_len; set => SetProperty(ref _lc_mf_len, value); }
        public double lc_mf_step { get => _lc_mf_step; set { SetProperty(ref _lc_mf_step, value); } }
        public double lc_mf_Bmax { get => _lc_mf_Bmax; set { SetProperty(ref _lc_mf_Bmax, value); } }
        public double lc_mf_Bmin { get => _lc_mf_Bmin; set => SetProperty(ref _lc_mf_Bmin, value); }
        public double lc_ef_x2d { get => _lc_ef_x2d; set => SetProperty(ref _lc_ef_x2d, value); }
        public double lc_ef_y2d { get => _lc_ef_y2d; set => SetProperty(ref _lc_ef_y2d, value); }
        public double lc_ef_z2d { get => _lc_ef_z2d; set { SetProperty(ref _lc_ef_z2d, value); } }
        public double lc_ef_alfa { get => _lc_ef_alfa; set { SetProperty(ref _lc_ef_alfa, value); } }
        public double lc_ef_beta { get => _lc_ef_beta; set { SetProperty(ref _lc_ef_beta, value); } }
        public double lc_ef_len { get => _lc_ef_len; set => SetProperty(ref _lc_ef_len, value); }
        public double lc_ef_step { get => _lc_ef_step; set => SetProperty(ref _lc_ef_step, value); }
        public double lc_ef_Emax { get => _lc_ef_Emax; set { SetProperty(ref _lc_ef_Emax, value); } }
        public double lc_ef_Emin { get => _lc_ef_Emin; set { SetProperty(ref _lc_ef_Emin, value); } }
        /// <summary>
        /// lc_p_z2d has the lc_p_ prefix but is declared after the lc_ef_ group; only its name ties
        /// it to lc_p_x2d and lc_p_y2d.
        /// </summary>
        public double lc_p_z2d { get => _lc_p_z2d; set { SetProperty(ref _lc_p_z2d, value); } }
        /// <summary>
        /// Per abilitare o meno il contribute del fulmine alla simulazione
        /// </summary>
        public bool Enabled { get => _Enabled; set { SetProperty(ref _Enabled, value); } }
    }
}
