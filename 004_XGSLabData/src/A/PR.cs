using System.IO;

namespace A
{
    /// <summary>
    /// Plain text file output. QAX writes its lock file through it (alias SPW). Partial, so that
    /// other parts can add their own PR members beside this one.
    /// </summary>
    public static partial class PR
    {
        /// <summary>Writes the text to the file, replacing what it held.</summary>
        public static void O(string fileName, string text)
        {
            File.WriteAllText(fileName, text);
        }
    }
}
