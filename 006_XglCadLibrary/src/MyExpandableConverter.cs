/*
 * A property-grid converter that keeps an object expandable into its sub-properties but shows an
 * empty string as its collapsed value.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace XglCadLibrary
{
    public class MyExpandableConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                        object value, System.Type destType)
        {
            // Only conversion to string is overridden; every other target type goes to
            // ExpandableObjectConverter.
            if (destType == typeof(string))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
