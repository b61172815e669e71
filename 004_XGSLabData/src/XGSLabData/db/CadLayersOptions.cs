/*
 * Record that ties a project (IDProject) and a layer (IDLayer) to one integer option, FragmLev,
 * with every setter routed through the base SetProperty. Nothing limits FragmLev, so any int,
 * including a negative one, is stored.
 */
namespace XGSLabData.db
{
    public class CadLayersOptions : NotifyPropertyChangedBase
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref _ID, value); }
        }

        private int _IDProject;
        public int IDProject
        {
            get { return _IDProject; }
            set { SetProperty(ref _IDProject, value); }
        }

        private int _IDLayer;
        public int IDLayer
        {
            get { return _IDLayer; }
            set { SetProperty(ref _IDLayer, value); }
        }

        private int _FragmLev;
        public int FragmLev
        {
            get { return _FragmLev; }
            set { SetProperty(ref _FragmLev, value); }
        }
    }
}
