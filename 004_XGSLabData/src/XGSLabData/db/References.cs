/*
 * Describes one reference entry keyed by IDRef rather than ID, and unlike the other classes here
 * it has no IDProject; values pass through SetProperty unchecked.
 */
namespace XGSLabData.db
{
    /// <summary>
    /// Riferimenti Normativi
    /// </summary>
    public class References : NotifyPropertyChangedBase
    {
        int _IDRef;
        string _Description;
        bool _Expired;
        int? _Order;

        public References()
        {
        }

        public int IDRef { get => _IDRef; set => SetProperty(ref _IDRef, value); }

        public string Description { get => _Description; set { SetProperty(ref _Description, value); } }

        public bool Expired { get => _Expired; set => SetProperty(ref _Expired, value); }

        /// <summary>
        /// Order is nullable, so null marks an entry with no position set, which is different from
        /// 0.
        /// </summary>
        public int? Order { get => _Order; set { SetProperty(ref _Order, value); } }
    }
}
