using System;
using System.ComponentModel;
using System.Globalization;
using System.Numerics;
using PRIROBEXLibrary.Ext;

namespace XGSLab.Classes
{
    /// <summary>
    /// Shows a complex value in the property grid as "re + j im" (or "re - j im"), with the format
    /// of the property's precision attribute when it has one.
    /// </summary>
    public class XgslComplexCnv : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Complex c)
            {
                var precision = context?.PropertyDescriptor?.Attributes[typeof(FormatAttribute)] as FormatAttribute;
                string format = precision?.Format ?? "g6";
                culture = culture ?? CultureInfo.CurrentCulture;
                return c.Real.ToString(format, culture) + (c.Imaginary < 0 ? " - j" : " + j") + Math.Abs(c.Imaginary).ToString(format, culture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
