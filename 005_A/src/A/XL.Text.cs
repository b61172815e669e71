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
    }
}
