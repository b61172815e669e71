using System.Collections.Generic;
using System.Drawing;

namespace A
{
    /// <summary>One band of a colour scale: the values Min..Max drawn in Color.</summary>
    public class KR
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public Color Color { get; set; }

        public KR(double min, double max, Color color)
        {
            Min = min;
            Max = max;
            Color = color;
        }
    }

    /// <summary>
    /// A colour scale: the span min..max cut into one equal band (KR) per colour, lowest band
    /// first. O is the colour of values outside the scale.
    /// </summary>
    public class ColorScale
    {
        public List<KR> Ranges { get; } = new List<KR>();

        public Color O { get; set; } = Color.Empty;

        public ColorScale(double min, double max, Color[] colors)
        {
            double step = colors.Length > 0 ? (max - min) / colors.Length : 0.0;
            for (int i = 0; i < colors.Length; i++)
                Ranges.Add(new KR(min + i * step, min + (i + 1) * step, colors[i]));
        }

        /// <summary>A category scale: the first count colours, band i spanning i..i+1.</summary>
        public ColorScale(Color[] colors, int count)
        {
            for (int i = 0; i < count && i < colors.Length; i++)
                Ranges.Add(new KR(i, i + 1, colors[i]));
        }

        /// <summary>
        /// A scale of the given colours over min..max for a colour code and flagged values (EPN's shield
        /// map, flag categories 0..colours-1). How the code and the values shape the bands is in no file.
        /// </summary>
        public ColorScale(double min, double max, Color[] colors, ColorCode colorCode, object source, List<double> values)
        {
            throw new System.NotSupportedException("ColorScale(min, max, colors, code, source, values): the scale of flagged values is in no file");
        }

        /// <summary>
        /// The colour of a value: the colour of the band that holds it (the top band also holds its upper
        /// end), else O, the colour of values outside the scale (EPN colours the shield solids by it).
        /// </summary>
        public Color AN(double value)
        {
            for (int i = 0; i < Ranges.Count; i++)
            {
                KR range = Ranges[i];
                if (value >= range.Min && (value < range.Max || (i == Ranges.Count - 1 && value == range.Max)))
                    return range.Color;
            }
            return O;
        }

        /// <summary>
        /// The colours of the bands, lowest first: the palette a value mesh is drawn with (EPN's
        /// XglMesh(nodes, triangles, values, palette)). EPN called it O(flag), a name the out-of-scale
        /// colour holds. The palette of the flagged categories (flag true) is in no file.
        /// </summary>
        public List<Color> Palette(bool categories)
        {
            if (categories)
                throw new System.NotSupportedException("ColorScale.Palette(true): the palette of flagged categories is in no file");
            List<Color> colors = new List<Color>();
            foreach (KR range in Ranges)
                colors.Add(range.Color);
            return colors;
        }
    }
}
