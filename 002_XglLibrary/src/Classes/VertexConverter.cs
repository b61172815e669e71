using System;
using System.ComponentModel;
using System.Globalization;

namespace XglLibrary.Classes
{
    /// <summary>
    /// Shows a vertex in a property grid as "X; Y; Z", expandable to its coordinates.
    /// </summary>
    public class VertexConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is XglVertex v)
                return string.Format(culture, "{0:n3}; {1:n3}; {2:n3}", v.X, v.Y, v.Z);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
