/*
 * Converts between XglLayer objects and their names so a property grid can show a layer as text
 * and pick one from the static Layers collection. ConvertTo writes the layer's Name, and
 * ConvertFrom looks that name up in Layers. Duplicate names resolve to the first match, and an
 * unknown name or an unset Layers gives null.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace XglLibrary.Classes
{
    /// <summary>
    /// Shows a layer in a property grid by its name and offers the layers of the shared list
    /// (set by the draw box when it loads its layers) to choose from.
    /// </summary>
    public class LayerConverter : TypeConverter
    {
        public static XglLayerCollection Layers { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => Layers != null;

        /// <summary>
        /// True marks the offered layers as the only allowed values, not suggestions.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Layers can be null here only in a call made when GetStandardValuesSupported is
            // false.
            return new StandardValuesCollection(Layers?.ToList());
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The comparison is case-sensitive and ordinal, so "layer1" does not find "Layer1".
            if (value is string name) return Layers?.FirstOrDefault(l => l.Name == name);
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is XglLayer layer) return layer.Name;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
