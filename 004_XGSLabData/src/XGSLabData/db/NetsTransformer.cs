/*
 * Ties a two-winding transformer to a cell through IDCell and NetsCell, stores a Code string and
 * keeps its ports, which start as an empty set.
 */
namespace XGSLabData.db
{
    using System.Collections.Generic;

    public class NetsTransformer : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDCell;
        private string _Code;

        public NetsTransformer()
        {
            this.NetsTransformerPorts = new HashSet<NetsTransformerPorts>();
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
        /// Free text with no format check here; null is accepted.
        /// </summary>
        public string Code
        {
            get => _Code;
            set => SetProperty(ref _Code, value);
        }

        public virtual NetsCell NetsCell { get; set; }

        public virtual ICollection<NetsTransformerPorts> NetsTransformerPorts { get; set; }
    }
}
