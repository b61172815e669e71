using System;
using System.Data;
using System.IO;
using System.Linq;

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
        /// Writes the table as delimited text: a line of column captions, then one line per row,
        /// the cells joined by the separator.
        /// </summary>
        public static void O(DataTable table, string fileName, char separator)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                writer.WriteLine(string.Join(separator.ToString(), table.Columns.Cast<DataColumn>().Select(c => c.Caption)));
                foreach (DataRow row in table.Rows)
                {
                    writer.WriteLine(string.Join(separator.ToString(), row.ItemArray.Select(v => Convert.ToString(v))));
                }
            }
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
