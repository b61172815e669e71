/*
 * Converts double property values to and from text for a property grid, using a format string that
 * can be attached to the property. ConvertFrom passes a double through unchanged and parses a
 * string. ConvertTo yields text only, and finds the FormattedFloatFormatString attribute through
 * the context's PropertyDescriptor when a context is supplied.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using SharpGL.SceneGraph;
using PRIROBEXLibrary.Classes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Convert = System.Convert;
using Point = System.Drawing.Point;
using XglLibrary.Classes.HelpersAndGlobals;
using System.Runtime.Remoting.Messaging;

namespace XglLibrary.Classes
{
    public class FormattedDoubleConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(double);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || destinationType == typeof(double);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is double)
            {
                return value;
            }
            string s = value as string;
            if (s != null)
            {
                // double.Parse(string) uses the current thread culture rather than the culture
                // argument, and it throws FormatException on text that is not a number.
                return double.Parse((string)value);
            }

            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only string output is produced, so any other target type returns null.
            if (destinationType != typeof(string))
            {
                return null;
            }

            if (value is double)
            {
                var pd = context != null ? context.PropertyDescriptor : null;
                if (pd != null)
                {
                    // The format string comes from the property's attribute, so with "F2" the
                    // value 3.14159 is shown as "3.14". Without the attribute the default ToString
                    // is used.
                    var fs = pd.Attributes.OfType<FormattedFloatFormatString>().FirstOrDefault();
                    if (fs != null)
                    {
                        return ((double)value).ToString(fs.FormatString);
                    }
                    else
                    {
                        return ((double)value).ToString();
                    }
                }
                return ((double)value).ToString();
            }

            return null;
        }
    }

    /// <summary>
    /// Marks a property with the format string that FormattedDoubleConverter.ConvertTo applies. It
    /// can only be placed on properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class FormattedFloatFormatString : Attribute
    {
        public string FormatString { get; private set; }
        public FormattedFloatFormatString(string formatString)
        {
            FormatString = formatString;
        }
    }
}
