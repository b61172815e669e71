using System;

namespace A
{
    /// <summary>
    /// The program's instance registration (IApplication.InstanceManager): the main window's closing
    /// (XGSLab MainWindow.AN on FormClosed) calls O.
    /// </summary>
    public class InstanceManager
    {
        /// <summary>Releases this instance when the main window has closed.</summary>
        public void O()
        {
            // How an instance is registered and released is in no file (no file registers one).
            throw new NotSupportedException("InstanceManager.O(): the release of the program's instance is in no file.");
        }
    }
}
