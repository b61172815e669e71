/*
 * Holds the parameters of one line element attached to a cell: length L, Rho, Eps, a temperature,
 * a span count, an OHEWLink flag and a section count, with its ports in NetsLinePorts. The cell
 * appears both as the IDCell int and as the NetsCell object, and setting one does not update the
 * other.
 */
namespace XGSLabData.db
{
    using System;
    using System.Collections.Generic;

    public class NetsLine : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDCell;
        private double _L;
        private double _Rho;
        private double _Eps;
        private double _Temp;
        private int _Span;
        private bool _OHEWLink;
        private int _NSection;

        /// <summary>
        /// Ports start as an empty set, so a new line can take ports without a null check.
        /// </summary>
        public NetsLine()
        {
            this.NetsLinePorts = new HashSet<NetsLinePorts>();
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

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

        public double Temp
        {
            get => _Temp;
            set => SetProperty(ref _Temp, value);
        }

        /// <summary>
        /// An int with no range check, so zero or negative spans are stored as given.
        /// </summary>
        public int Span
        {
            get => _Span;
            set => SetProperty(ref _Span, value);
        }

        /// <summary>
        /// A new line starts with this flag false, since the constructor does not set it.
        /// </summary>
        public bool OHEWLink
        {
            get => _OHEWLink;
            set => SetProperty(ref _OHEWLink, value);
        }

        /// <summary>
        /// A section count that defaults to 0 on a new line. Nothing here ties it to the number of
        /// ports or result rows.
        /// </summary>
        public int NSection
        {
            get => _NSection;
            set => SetProperty(ref _NSection, value);
        }

        public virtual NetsCell NetsCell { get; set; }

        public virtual ICollection<NetsLinePorts> NetsLinePorts { get; set; }
    }
}
