using System;
using System.IO;

namespace A
{
    /// <summary>
    /// A text log file: O writes one line. With append false the file is started anew at the
    /// first line this log writes; with append true earlier lines are kept.
    /// </summary>
    public class XV
    {
        private readonly string path;
        private bool append;

        public XV(string path, bool append)
        {
            this.path = path;
            this.append = append;
        }

        public void O(string text)
        {
            using (StreamWriter writer = new StreamWriter(path, append))
                writer.WriteLine(text);
            append = true;
        }

        /// <summary>The folder the log file is in (the licence form's "open log folder" button).</summary>
        public string LogDir => Path.GetDirectoryName(Path.GetFullPath(path));
    }
}
