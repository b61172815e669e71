using System;
using System.ComponentModel;
using System.Globalization;

namespace PRIROBEXLibrary.Classes.Graphics3D
{
    /// <summary>Shows a <see cref="Point3D"/> in a property grid as one line that opens into X, Y, Z.</summary>
    public class Point3DConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Point3D p)
                return p.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
