/*
 * Holds one impedance element attached to a cell: an integer Symbol, an RLC text value and its
 * ports, which start as an empty set.
 */
namespace XGSLabData.db
{
    using System.Collections.Generic;

    public class NetsLongImp : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDCell;
        private int _Symbol;
        private string _RLC;

        public NetsLongImp()
        {
            this.NetsLongImpPorts = new HashSet<NetsLongImpPorts>();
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

        /// <summary>
        /// A plain int with no range check; any value, 0 included, is stored.
        /// </summary>
        public int Symbol
        {
            get => _Symbol;
            set => SetProperty(ref _Symbol, value);
        }

        /// <summary>
        /// Free text with no format check here. Null and the empty string are both accepted, and
        /// changing from one to the other raises an event.
        /// </summary>
        public string RLC
        {
            get => _RLC;
            set => SetProperty(ref _RLC, value);
        }

        public virtual NetsCell NetsCell { get; set; }

        public virtual ICollection<NetsLongImpPorts> NetsLongImpPorts { get; set; }
    }
}
