/*
 * Holds one record of three ints and thirteen doubles, with no logic beyond storing them. Each
 * setter passes its value and a ref to its backing field to SetProperty from
 * NotifyPropertyChangedBase, and each getter returns the field directly, so the class does no
 * checks of its own on ranges, signs or zero.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    public class StrokeCurrent : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _n;
        double _h;
        double _d;
        double _Vc;
        double _E0;
        double _Rc;
        double _l;
        double _R0;
        double _RcTot;
        double _Zs;
        double _bil;
        double _cfo;
        double _Is;
        double _F;
        /// <summary>
        /// The constructor is empty, so n and every double start at 0 until a caller sets them; a
        /// record that was never filled in cannot be told apart from one set to all zeros.
        /// </summary>
        public StrokeCurrent()
        {
        }

        public int ID
        {
            get => _ID;
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        public int IDProject
        {
            get => _IDProject;
            set
            {
                SetProperty(ref _IDProject, value);
            }
        }

        /// <summary>
        /// n is the only int among the values besides ID and IDProject, so it holds whole numbers
        /// only; a fractional value must be rounded by the caller before it is set.
        /// </summary>
        public int n
        {
            get => _n;
            set
            {
                SetProperty(ref _n, value);
            }
        }

        public double h
        {
            get => _h;
            set
            {
                SetProperty(ref _h, value);
            }
        }

        public double d
        {
            get => _d;
            set
            {
                SetProperty(ref _d, value);
            }
        }

        public double Vc
        {
            get => _Vc;
            set
            {
                SetProperty(ref _Vc, value);
            }
        }

        public double E0
        {
            get => _E0;
            set
            {
                SetProperty(ref _E0, value);
            }
        }

        public double Rc
        {
            get => _Rc;
            set
            {
                SetProperty(ref _Rc, value);
            }
        }

        public double l
        {
            get => _l;
            set
            {
                SetProperty(ref _l, value);
            }
        }

        public double R0
        {
            get => _R0;
            set
            {
                SetProperty(ref _R0, value);
            }
        }

        /// <summary>
        /// RcTot is set on its own; nothing here keeps it in step with Rc or R0 when those change.
        /// </summary>
        public double RcTot
        {
            get => _RcTot;
            set
            {
                SetProperty(ref _RcTot, value);
            }
        }

        public double Zs
        {
            get => _Zs;
            set
            {
                SetProperty(ref _Zs, value);
            }
        }

        public double bil
        {
            get => _bil;
            set
            {
                SetProperty(ref _bil, value);
            }
        }

        public double cfo
        {
            get => _cfo;
            set
            {
                SetProperty(ref _cfo, value);
            }
        }

        public double Is
        {
            get => _Is;
            set
            {
                SetProperty(ref _Is, value);
            }
        }

        public double F
        {
            get => _F;
            set
            {
                SetProperty(ref _F, value);
            }
        }
    }
}
