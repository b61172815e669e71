using System;
using System.IO;
using System.Threading;

namespace A
{
    /// <summary>
    /// File helpers of the project storage (Project). Part 003 has its own helpers class VL with other
    /// members under the same names (NN(string) shows a message there, O(string) asks a question).
    /// </summary>
    public static class VLData
    {
        /// <summary>Deletes the files in the folder whose names end with the suffix.</summary>
        public static void NN(string folder, string suffix)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "*" + suffix))
                File.Delete(file);
        }

        /// <summary>
        /// Retries a delete that failed: lets finalizers release the file, waits, deletes again.
        /// Returns whether the file is gone.
        /// </summary>
        public static bool NN(string fileName)
        {
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(500);
                File.Delete(fileName);
            }
            catch (Exception) { }
            return !File.Exists(fileName);
        }

        /// <summary>Who holds a project: user and machine, written into the lock file.</summary>
        public static string JN()
        {
            return Environment.UserName + "@" + Environment.MachineName;
        }

        /// <summary>Number of files in the folder and its subfolders (0 for a missing folder).</summary>
        public static float O(string folder)
        {
            if (!Directory.Exists(folder)) return 0f;
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Length;
        }
    }
}
