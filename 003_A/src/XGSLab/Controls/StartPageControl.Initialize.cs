using A;

namespace XGSLab.Controls
{
    public partial class StartPageControl
    {
        /// <summary>
        /// Binds the page to the application (and its open project) and lists the recent projects
        /// of its history in the left panel.
        /// </summary>
        public void Initialize(IApplication app)
        {
            _app = app;
            _project = app?.Project;
            if (_app?.HistoryFiles == null)
                return;
            RefreshMenuHistory();
        }
    }
}
