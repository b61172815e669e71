using System.IO;

namespace A
{
    /// <summary>
    /// File-name check and plain text file writing used before exports, save-as and lock files.
    /// </summary>
    public static class PR
    {
        /// <summary>Writes the text to the file, creating or replacing it.</summary>
        public static void O(string fileName, string text)
        {
            File.WriteAllText(fileName, text);
        }

        /// <summary>
        /// True when the name (the part after the last folder separator) holds a character a file
        /// name can't hold; the message is shown as a warning when showMessage is set.
        /// </summary>
        public static bool O(string fileName, string message, bool showMessage)
        {
            string name = fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            bool invalid = name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
            if (invalid && showMessage)
            {
                VL.AN(message);
            }
            return invalid;
        }
    }
}
