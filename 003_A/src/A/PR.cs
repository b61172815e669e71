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

        /// <summary>
        /// Writes a table of values as delimited text (added for MainWindow's point and matrix exports):
        /// the title, the coordinates header, the coordinates and the values header, each on its
        /// own line as the callers build them (already ending in the list separator), then one
        /// line per table row, each cell followed by the current culture's list separator. The
        /// last flag (true at every caller) is not read: what it chose is not known from its callers.
        /// </summary>
        public static void O(double[,] table, string title, string coordinatesHeader, string coordinates, string valuesHeader, string fileName, bool flag)
        {
            string separator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                writer.WriteLine(title);
                writer.WriteLine(coordinatesHeader);
                writer.WriteLine(coordinates);
                writer.WriteLine(valuesHeader);
                for (int i = 0; i < table.GetLength(0); i++)
                {
                    for (int j = 0; j < table.GetLength(1); j++)
                    {
                        writer.Write(table[i, j].ToString() + separator);
                    }
                    writer.WriteLine();
                }
            }
        }

        /// <summary>
        /// Writes a table of complex values (column 0 the position, column 1 the value) under a
        /// one-line header to a CSV file (A/MainWindow.ResultsExport's nets export). The header names four
        /// columns: the position and three for the value.
        /// </summary>
        public static void O(System.Numerics.Complex[,] table, string header, string fileName)
        {
            // Which three parts of a complex value the columns hold, and in which order, is hidden
            // text (the header's names).
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The six-argument table writer for complex tables (Defines_A_BVN's element exports of the
        /// transient results): the values header names the columns each complex value fills.
        /// </summary>
        public static void O(System.Numerics.Complex[,] table, string title, string coordinatesHeader, string coordinates, string valuesHeader, string fileName)
        {
            // Which parts of a complex value the columns hold, and in which order, is hidden text
            // (the values header's names).
            throw new System.NotSupportedException();
        }
    }
}
