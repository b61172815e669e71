using System;

namespace A
{
    /// <summary>
    /// The job behind two ribbon buttons of the main window (MainWindow.ModelCheck's LJ and EJ, on bar items BL and
    /// PL): made for the application object, run through AN or O.
    /// </summary>
    public class OP
    {
        private readonly IApplication app;

        public OP(IApplication app)
        {
            this.app = app;
        }

        public void AN()
        {
            // What the job of the first button does is in no file.
            throw new NotSupportedException();
        }

        public void O()
        {
            // What the job of the second button does is in no file.
            throw new NotSupportedException();
        }
    }
}
