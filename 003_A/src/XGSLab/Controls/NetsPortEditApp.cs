using System.Windows.Forms;
using A;

namespace XGSLab.Controls
{
    /// <summary>
    /// The application's helper NetsPortEdit calls as moApp.U: O translates the control, as its
    /// twins NetsCableEdit and NetsHybridEdit do with moApp.Translator.Translate(this); S saves the
    /// project, as their SaveChanges do with YB.O(moApp, false).
    /// </summary>
    public class NetsPortEditApp
    {
        private readonly IApplication app;

        public NetsPortEditApp(IApplication app)
        {
            this.app = app;
        }

        public void O(Control control) => app.Translator.Translate(control);

        public void S(bool flag) => YB.O(app, flag);
    }
}
