/*
 * A DoubleConverter override: only a double-to-string conversion on a property carrying
 * FormatAttribute is changed, and everything else goes to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using PRIROBEXLibrary.Ext;

namespace PRIROBEXLibrary.Classes.Formatters
{
    /// <summary>Shows a double with the format of the property's <see cref="FormatAttribute"/>.</summary>
    public class FormatedDouble : DoubleConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null context or descriptor leaves format null and sends the call to the base; a
            // null culture means the current culture.
            var format = context?.PropertyDescriptor?.Attributes[typeof(FormatAttribute)] as FormatAttribute;
            if (destinationType == typeof(string) && value is double d && format != null)
                return d.ToString(format.Format, culture ?? CultureInfo.CurrentCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
