namespace XGSLabData.db
{
    /// <summary>
    /// Link between a conductor (IdCond) and a CAD entity (IdCad), with an int Side telling which
    /// side of the conductor it belongs to.
    /// </summary>
    public class ConductorSymbols : NotifyPropertyChangedBase
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        private int _IdCond;

        public int IdCond
        {
            get { return _IdCond; }
            set
            {
                SetProperty(ref _IdCond, value);
            }
        }

        private int _IdCad;

        public int IdCad
        {
            get { return _IdCad; }
            set
            {
                SetProperty(ref _IdCad, value);
            }
        }

        /// <summary>
        /// Stored as a plain int with no check, so values outside those the callers use are kept as
        /// given.
        /// </summary>
        private int _Side;
        public int Side
        {
            get { return _Side; }
            set { SetProperty(ref _Side, value); }
        }

        // Members the callers use that the table lacked
        /// <summary>Conductor the symbol belongs to (IdCond = Conductors.ID).</summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IdCond")] public virtual Conductors Conductors { get; set; }
        // The CAD record of the conductor the symbol is joined to (the CAD manager's save writes it).
        public int LinkedIdCad { get; set; }
    }
}
