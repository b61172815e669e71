/*
 * Stores five integer selections for one project, TSV, CS, EC, Shield and EMEffects, beside the ID
 * and IDProject keys; each setter calls SetProperty, and each value is 0 until set.
 */
namespace XGSLabData.db
{
    public class RefSelection : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _TSV;
        int _CS;
        int _EC;
        int _Shield;
        int _EMEffects;

        public RefSelection()
        {
        }
        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        /// <summary>
        /// No enum or range limits which integers these five properties accept.
        /// </summary>
        public int TSV { get => _TSV; set => SetProperty(ref _TSV, value); }

        public int CS { get => _CS; set { SetProperty(ref _CS, value); } }

        public int EC { get => _EC; set { SetProperty(ref _EC, value); } }

        public int Shield { get => _Shield; set => SetProperty(ref _Shield, value); }

        public int EMEffects { get => _EMEffects; set { SetProperty(ref _EMEffects, value); } }
    }
}
