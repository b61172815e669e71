using System;

namespace A
{
    // YSN members the main window calls with the application object (a file of their own,
    // since YSN.cs builds without IApplication); each throws NotSupportedException, saying which rule is missing.
    public static partial class YSN
    {
        /// <summary>The step MainWindow.Closures runs on the project after the anchor debug calculation, before it reads the point cloud's scale.</summary>
        public static void O(IApplication app)
        {
            // What this step builds is in no file.
            throw new NotSupportedException("YSN.O(IApplication): the step after the anchor debug calculation is in no file.");
        }
    }
}
