/*
 * Holds the parameters of one hybrid element attached to a cell: length L, Rho, Eps, three
 * temperatures, pipe values, a link flag and a span count, with its ports kept in NetsHybridPorts.
 * The cell is referenced twice, as the IDCell int and as the NetsCell object. Nothing here keeps
 * the two in step, so setting NetsCell leaves IDCell unchanged.
 */
namespace XGSLabData.db
{
    using System;
    using System.Collections.Generic;

    public class NetsHybrid : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDCell;
        private double _L;
        private double _Rho;
        private double _Eps;
        private double _linTemp;
        private bool _linOHEWLink;
        private double _cabTemp;
        private double _cabPipe_d;
        private double _cabPipe_x;
        private double _cabPipe_z;
        private double _conTemp;
        private int _Span;

        /// <summary>
        /// Ports start as an empty set so they can be added right after construction.
        /// </summary>
        public NetsHybrid()
        {
            this.NetsHybridPorts = new HashSet<NetsHybridPorts>();
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

        /// <summary>
        /// A non-nullable int, so a hybrid always carries a cell number, which is 0 when unset.
        /// </summary>
        public int IDCell
        {
            get => _IDCell;
            set => SetProperty(ref _IDCell, value);
        }

        public double L
        {
            get => _L;
            set => SetProperty(ref _L, value);
        }

        public double Rho
        {
            get => _Rho;
            set => SetProperty(ref _Rho, value);
        }

        public double Eps
        {
            get => _Eps;
            set => SetProperty(ref _Eps, value);
        }

        /// <summary>
        /// The lin, cab and con groups are all stored on every hybrid, with no rule that only one
        /// group applies at a time.
        /// </summary>
        public double linTemp
        {
            get => _linTemp;
            set => SetProperty(ref _linTemp, value);
        }

        /// <summary>
        /// A new hybrid starts with this flag false, since the constructor leaves it alone.
        /// </summary>
        public bool linOHEWLink
        {
            get => _linOHEWLink;
            set => SetProperty(ref _linOHEWLink, value);
        }

        public double cabTemp
        {
            get => _cabTemp;
            set => SetProperty(ref _cabTemp, value);
        }

        public double cabPipe_d
        {
            get => _cabPipe_d;
            set => SetProperty(ref _cabPipe_d, value);
        }

        public double cabPipe_x
        {
            get => _cabPipe_x;
            set => SetProperty(ref _cabPipe_x, value);
        }

        public double cabPipe_z
        {
            get => _cabPipe_z;
            set => SetProperty(ref _cabPipe_z, value);
        }

        public double conTemp
        {
            get => _conTemp;
            set => SetProperty(ref _conTemp, value);
        }

        /// <summary>
        /// An int with no range check, so a span of 0 or below is stored as given.
        /// </summary>
        public int Span
        {
            get => _Span;
            set => SetProperty(ref _Span, value);
        }

        public virtual NetsCell NetsCell { get; set; }

        public virtual ICollection<NetsHybridPorts> NetsHybridPorts { get; set; }
    }
}
