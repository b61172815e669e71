using System;
using System.Globalization;

namespace A
{
    /// <summary>Number texts for labels, legends and tooltips.</summary>
    public static partial class XL
    {
        /// <summary>The value rounded to the given number of decimals, as text.</summary>
        public static string O<T>(T value, int decimals) where T : IConvertible
        {
            return Math.Round(value.ToDouble(CultureInfo.CurrentCulture), decimals).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>A label padded to the given width, so the values after it line up.</summary>
        public static string O(string text, int width)
        {
            return text.PadRight(width);
        }

        /// <summary>The value written with a .NET number format.</summary>
        public static string O<T>(T value, string format) where T : IFormattable
        {
            return value.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The enum member named by the text (CadManager reads a symbol's type back from the name its
        /// infos were saved with).
        /// </summary>
        public static T O<T>(string name) where T : struct
        {
            return (T)Enum.Parse(typeof(T), name);
        }

        /// <summary>
        /// The values of a single-precision series as doubles (RPN scales a force component's
        /// values, kept as floats, into the double list its graph draws).
        /// </summary>
        public static System.Collections.Generic.List<double> O(System.Collections.Generic.List<float> values)
        {
            return values.ConvertAll(v => (double)v);
        }

        /// <summary>
        /// Shows a list of messages as one block, after the given heading when there is one (HG and
        /// the gap step show the CAD manager's errors this way when a change fails; QJN shows them
        /// as one block with VL.NN).
        /// </summary>
        public static void O(System.Collections.Generic.List<string> messages, string heading)
        {
            string text = string.Join(Environment.NewLine, messages ?? new System.Collections.Generic.List<string>());
            VL.NN(string.IsNullOrEmpty(heading) ? text : heading + Environment.NewLine + text);
        }
    }
}
