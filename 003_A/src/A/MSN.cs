using System;

namespace A
{
    /// <summary>
    /// The step the main window runs once the start-up project is open (MainWindow.Startup.OnFormLoad, <see cref="HSN.AN"/>)
    /// and once the project is saved on closing (MainWindow.XR's FormClosing, <see cref="HSN.NN"/>).
    /// </summary>
    internal static class MSN
    {
        /// <summary>The two moments the main window calls <see cref="O"/> at.</summary>
        internal enum HSN
        {
            /// <summary>The start: the start-up project is open.</summary>
            AN,
            /// <summary>The close: the project databases are saved.</summary>
            NN
        }

        /// <summary>What is done at start and close is in no file.</summary>
        internal static void O(IApplication app, HSN step)
        {
            // The start/close step's work is in no file.
            throw new NotSupportedException("MSN.O: the main window's start/close step is in no file.");
        }
    }
}
