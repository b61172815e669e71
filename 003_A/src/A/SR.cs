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
    public class SR
    {
        public List<KR> Ranges { get; } = new List<KR>();

        public Color O { get; set; } = Color.Empty;

        public SR(double min, double max, Color[] colors)
        {
            double step = colors.Length > 0 ? (max - min) / colors.Length : 0.0;
            for (int i = 0; i < colors.Length; i++)
                Ranges.Add(new KR(min + i * step, min + (i + 1) * step, colors[i]));
        }

        /// <summary>A category scale: the first count colours, band i spanning i..i+1.</summary>
        public SR(Color[] colors, int count)
        {
            for (int i = 0; i < count && i < colors.Length; i++)
                Ranges.Add(new KR(i, i + 1, colors[i]));
        }
    }
}
