using System;
using System.Globalization;

namespace A
{
    public static partial class XL
    {
        /// <summary>
        /// Axis label text: the value written with the given number of decimals (XEX's axis
        /// scales pass their decimals setting); a count below zero gives none.
        /// </summary>
        public static string AN<T>(T value, int decimals) where T : IFormattable
        {
            return value.ToString("F" + Math.Max(0, decimals), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A text cut to the given length with a mark appended when it is longer, as the start page
        /// shortens its entries (text.Length &lt; 50 ? text : text.Substring(0, 50) + mark).
        /// </summary>
        public static string AN(string text, int length, string mark)
        {
            return text.Length < length ? text : text.Substring(0, length) + mark;
        }

        /// <summary>
        /// The label of a result point's alias (CEX's point labels, BVN's reference text; MainWindow.Closures
        /// compares it with an element's SiteName). How an alias turns into that text is in no file.
        /// </summary>
        public static string FN(string alias)
        {
            // The alias-to-label rule is in no file.
            throw new NotSupportedException();
        }

        /// <summary>The Base64 text of an image record's Infos (the CAD manager's image entities).</summary>
        public static string EN(string infos)
        {
            // How an image record's Infos is stored is in no file.
            throw new NotSupportedException("XL.EN(string): the image record's text format is in no file.");
        }
    }
}
