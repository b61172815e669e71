using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using XglCadLibrary.Controls;

namespace A
{
    /// <summary>
    /// JBN's members that its other partial held (that part is in no file): the text blocks of the
    /// legend written from their callers and from the text overload of AddInfoToBox, and the
    /// content builders, whose contents are in no file.
    /// </summary>
    public partial class JBN
    {
        /// <summary>
        /// Places a block of lines (titles, markers) as one text, as the text overload does.
        /// </summary>
        private void AddInfoToBox(XglDrawBox DBox, Point point, List<string> lines, bool topTitle = true, int order = 0)
        {
            AddInfoToBox(DBox, point, string.Join(Environment.NewLine, lines), topTitle, order);
        }

        /// <summary>
        /// Places a block of label/value columns (the builders return a label list and a value
        /// list): one row per label with its value beside it, as one text through the text
        /// overload (the first flag is its top alignment), and returns the number of rows, which
        /// the callers use to stack the next block (16 pixels a row). What the two other flags
        /// change in the layout is shown nowhere, so they are not used.
        /// </summary>
        private int AddInfoToBox(XglDrawBox DBox, Point point, List<List<string>> columns, bool topTitle, bool secondFlag, bool thirdFlag, int order)
        {
            List<string> labels = columns.Count > 0 ? columns[0] : new List<string>();
            List<string> rows = new List<string>();
            for (int i = 0; i < labels.Count; i++)
            {
                IEnumerable<string> cells = columns.Select(column => i < column.Count ? column[i] : "");
                rows.Add(string.Join(" ", cells).TrimEnd());
            }
            AddInfoToBox(DBox, point, rows, topTitle, order);
            return rows.Count;
        }

        // The builders below held the legend's contents in JBN's other partial, which is in no file.

        private List<List<string>> BuildValuesInfo() => throw new NotSupportedException("JBN.BuildValuesInfo: the legend's value rows are in no file.");

        private List<string> VerticalTitles() => throw new NotSupportedException("JBN.VerticalTitles: the legend's vertical titles are in no file.");

        private List<List<string>> BuildTeamList(bool value) => throw new NotSupportedException("JBN.BuildTeamList: the legend's team rows are in no file.");

        private List<List<string>> BuildShieldInfo() => throw new NotSupportedException("JBN.BuildShieldInfo: the legend's shield rows are in no file.");

        private void AddScanValues(ref List<string> list, ref List<string> list2) => throw new NotSupportedException("JBN.AddScanValues: the legend's scan rows are in no file.");
    }
}
