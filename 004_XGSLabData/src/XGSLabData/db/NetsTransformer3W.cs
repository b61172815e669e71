/*
 * Ties a three-winding transformer to a cell through IDCell and NetsCell, stores a Code string and
 * keeps its ports in NetsTransformerPorts3W, which start as an empty set.
 */
namespace XGSLabData.db
{
    using System.Collections.Generic;

    public class NetsTransformer3W : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDCell;
        private string _Code;

        public NetsTransformer3W()
        {
            // Seeded empty so ports can be added to a new transformer without a null check.
            this.NetsTransformerPorts3W = new HashSet<NetsTransformerPorts3W>();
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

        public string Code
        {
            get => _Code;
            set => SetProperty(ref _Code, value);
        }

        public virtual NetsCell NetsCell { get; set; }

        public virtual ICollection<NetsTransformerPorts3W> NetsTransformerPorts3W { get; set; }
    }
}
