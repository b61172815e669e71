/*
 * Holds a named limits record: zone, project, an integer Type, a set of el_ doubles and integers,
 * a soil library ID and hs. Each of these writes through the base class's SetProperty. X, Y and
 * LimitsSelection are plain auto-properties that bypass SetProperty, and zone is a read-only view
 * of IDZone. The constructors cover an empty record, a name-only record, a copy, and a copy with a
 * new position and selection.
 */
using System;
using System.Data.SqlServerCe;
using PRIROBEXLibrary.Classes;
using A;

namespace XGSLabData.db
{
    public class Limits : NotifyPropertyChangedBase
    {
        #region Members ...

        private int _ID;
        private int _IDZone;
        private int _IDProject;
        private string _Name;
        private int _Type;
        private double  _el_tf;
        private double _el_rsh;
        private double _el_rgl;
        private double _el_bw;
        private double _el_Utp;
        private double _el_Usp;
        private double _el_Ustp;
        private double _el_Ussp;
        private double _el_Ustp_cov;
        private double _el_Ussp_cov;
        private double _el_Bdng;
        private double _el_Bwrn;
        private double _el_Edng;
        private double _el_Ewrn;
        private int _el_Cond;
        private int _el_BodyRes;
        private int _el_FibCurr;
        private int _IDLibSoil;

        private double _hs;
        #endregion

        #region Constructors ...

        public Limits()
        {

        }

        /// <summary>
        /// The chained copy constructor runs first. X, Y and LimitsSelection are assigned
        /// afterwards, so these arguments win over whatever the copy set.
        /// </summary>
        public Limits(Limits another, double x, double y, int limitsSel)
            : this(another)
        {
            X = x; Y = y;
            LimitsSelection = limitsSel;
        }

        /// <summary>
        /// Only Name is set. All numeric members keep their defaults of 0.
        /// </summary>
        public Limits(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Shallow-clones another, so a null argument throws, then passes the clone and this to
        /// EntityHelper.CopyPropertiesTo.
        /// </summary>
        public Limits(Limits another)
        {
            Limits _newPar = another.Clone() as Limits;
            EntityHelper.CopyPropertiesTo(_newPar, this);
        }

        #endregion

        #region NoDB-Properties ...
        /// <summary>
        /// X, Y and LimitsSelection are auto-properties and do not go through SetProperty, unlike
        /// the members in the Properties region.
        /// </summary>
        public double X { get; set; }

        public double Y { get; set; }
        public int LimitsSelection { get; set; }

        #endregion

        #region Properties ...

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so Name is shared with the original, and X, Y and
        /// LimitsSelection are copied along with the other fields.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Passes the same KFX.O argument as the ID setters in the other entity classes.
                SetProperty<int>(ref _ID, value, KFX.O(158160));
            }
        }
        public int IDZone
        {
            get
            {
                return _IDZone;
            }
            set
            {
                // zone reads this value, so any change here shows up through zone as well.
                SetProperty<int>(ref _IDZone, value, KFX.O(160231));
            }
        }
        public int IDProject
        {
            get
            {
                return _IDProject;
            }
            set
            {
                SetProperty<int>(ref _IDProject, value, KFX.O(160126));
            }
        }
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                SetProperty<string>(ref _Name, value, KFX.O(1798));
            }
        }
        /// <summary>
        /// Type is a plain int, and the setter accepts any value.
        /// </summary>
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetProperty<int>(ref _Type, value, KFX.O(160059));
            }
        }
        public double el_tf
        {
            get
            {
                return _el_tf;
            }
            set
            {
                SetProperty<double>(ref _el_tf, value, KFX.O(161461));
            }
        }
        public double el_rsh
        {
            get
            {
                return _el_rsh;
            }
            set
            {
                SetProperty<double>(ref _el_rsh, value, KFX.O(161472));
            }
        }
        public double el_rgl
        {
            get
            {
                return _el_rgl;
            }
            set
            {
                SetProperty<double>(ref _el_rgl, value, KFX.O(161485));
            }
        }
        public double el_bw
        {
            get
            {
                return _el_bw;
            }
            set
            {
                SetProperty<double>(ref _el_bw, value, KFX.O(161498));
            }
        }
        public double el_Utp
        {
            get
            {
                return _el_Utp;
            }
            set
            {
                SetProperty<double>(ref _el_Utp, value, KFX.O(161509));
            }
        }
        public double el_Usp
        {
            get
            {
                return _el_Usp;
            }
            set
            {
                SetProperty<double>(ref _el_Usp, value, KFX.O(161522));
            }
        }
        public double el_Ustp
        {
            get
            {
                return _el_Ustp;
            }
            set
            {
                SetProperty<double>(ref _el_Ustp, value, KFX.O(161535));
            }
        }
        public double el_Ussp
        {
            get
            {
                return _el_Ussp;
            }
            set
            {
                SetProperty<double>(ref _el_Ussp, value, KFX.O(161550));
            }
        }
        public double el_Ustp_cov
        {
            get
            {
                return _el_Ustp_cov;
            }
            set
            {
                SetProperty<double>(ref _el_Ustp_cov, value, KFX.O(161565));
            }
        }
        public double el_Ussp_cov
        {
            get
            {
                return _el_Ussp_cov;
            }
            set
            {
                SetProperty<double>(ref _el_Ussp_cov, value, KFX.O(161588));
            }
        }
        public double el_Bdng
        {
            get
            {
                return _el_Bdng;
            }
            set
            {
                SetProperty<double>(ref _el_Bdng, value, KFX.O(161611));
            }
        }
        public double el_Bwrn
        {
            get
            {
                return _el_Bwrn;
            }
            set
            {
                SetProperty<double>(ref _el_Bwrn, value, KFX.O(161626));
            }
        }
        public double el_Edng
        {
            get
            {
                return _el_Edng;
            }
            set
            {
                SetProperty<double>(ref _el_Edng, value, KFX.O(161641));
            }
        }
        public double el_Ewrn
        {
            get
            {
                return _el_Ewrn;
            }
            set
            {
                SetProperty<double>(ref _el_Ewrn, value, KFX.O(161656));
            }
        }
        /// <summary>
        /// el_Cond, el_BodyRes and el_FibCurr are stored as ints. The setters accept any integer,
        /// with no range check.
        /// </summary>
        public int el_Cond
        {
            get
            {
                return _el_Cond;
            }
            set
            {
                SetProperty<int>(ref _el_Cond, value, KFX.O(161671));
            }
        }
        public int el_BodyRes
        {
            get
            {
                return _el_BodyRes;
            }
            set
            {
                SetProperty<int>(ref _el_BodyRes, value, KFX.O(161686));
            }
        }
        public int el_FibCurr
        {
            get
            {
                return _el_FibCurr;
            }
            set
            {
                SetProperty<int>(ref _el_FibCurr, value, KFX.O(161707));
            }
        }
        public int IDLibSoil
        {
            get
            {
                return _IDLibSoil;
            }
            set
            {
                // IDLibSoil passes KFX.O(11955).
                SetProperty<int>(ref _IDLibSoil, value, KFX.O(11955));
            }
        }        
        public double hs
        {
            get
            {
                return _hs;
            }
            set
            {
                // hs passes KFX.O(11974), the same argument as SoilParameter.hs.
                SetProperty<double>(ref _hs, value, KFX.O(11974));
            }
        }

        /// <summary>The limit's soil zone (IDZone) under the name BVN.ResultScaling's limits lookup reads it; not stored.</summary>
        public int zone => IDZone;


        #endregion
    }
}
