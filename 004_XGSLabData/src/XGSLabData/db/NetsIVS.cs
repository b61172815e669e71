/*
 * Ties an IVS record to a cell through both IDCell and NetsCell, and owns its ports, which start
 * as an empty set.
 */
namespace XGSLabData.db
{
    using System.Collections.Generic;

    public class NetsIVS : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDCell;

        public NetsIVS()
        {
            this.NetsIVSPorts = new HashSet<NetsIVSPorts>();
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

        public virtual NetsCell NetsCell { get; set; }

        public virtual ICollection<NetsIVSPorts> NetsIVSPorts { get; set; }
    }
}
