/*
 * Lets a property grid edit float values as text. ConvertFrom passes floats through and parses
 * strings, and ConvertTo renders a float with the format string from the property's attribute when
 * the grid supplies a property descriptor, otherwise with the culture's default.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace XglLibrary.Classes.Format
{
    /// <summary>
    /// Shows float properties as text, using the format from a FormattedFloatFormatString
    /// attribute on the property when one is present (the float twin of FormattedDoubleConverter).
    /// </summary>
    public class FormattedFloatConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(float);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || destinationType == typeof(float);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is float) return value;
            // An unparsable string makes float.Parse throw, and a null culture falls back to the
            // current culture.
            if (value is string s) return float.Parse(s, culture ?? CultureInfo.CurrentCulture);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is float f)
            {
                // Without a context or descriptor, fs is null and plain ToString is used. Only the
                // first matching attribute counts: with "F2", 1.5f becomes "1.50".
                var fs = context?.PropertyDescriptor?.Attributes.OfType<FormattedFloatFormatString>().FirstOrDefault();
                return fs != null ? f.ToString(fs.FormatString, culture) : f.ToString(culture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
