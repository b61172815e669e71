using System;

namespace A
{
    /// <summary>
    /// The limits window the main window opens when a standard is chosen (MainWindow.AN(Standard)) and
    /// the project panel closes when its reference combo is left. Its content is in no file.
    /// </summary>
    public class YD : CD
    {
        public YD(IApplication app) : base(app)
        {
        }

        /// <summary>Loads the window's data before it is shown.</summary>
        public void RN()
        {
            // What the limits window shows is in no file.
            throw new NotSupportedException("YD.RN: the limits window's data is in no file.");
        }

        /// <summary>Sets the window up after it is shown.</summary>
        public void IN()
        {
            // What the limits window shows is in no file.
            throw new NotSupportedException("YD.IN: the limits window's data is in no file.");
        }
    }
}
