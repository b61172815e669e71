using System;

namespace A
{
    /// <summary>
    /// Input form opened by the main window's third input opener (MainWindow.kui); the main window
    /// listens to RN to learn that the project data changed.
    /// </summary>
    public class CT : CD
    {
        public new event EventHandler RN;

        public CT(IApplication owner) : base(owner)
        {
        }
    }
}
