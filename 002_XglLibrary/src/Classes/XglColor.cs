/*
 * Stores a colour as float R, G, B and A channels and converts to and from System.Drawing.Color
 * and a GlmNet vec4.
 */
using System;
using System.Drawing;

namespace XglLibrary.Classes
{
    [Serializable]
    public class XglColor
    {
        #region PUBLIC PROPERTIES
        public float R { get; set; }
        public float G { get; set; }
        public float B { get; set; }
        public float A { get; set; }
        #endregion PUBLIC PROPERTIES

        #region CLASS CONSTRUCTOR
        public XglColor() { }

        /// <summary>
        /// Each byte channel is divided by 255, e.g. 255 becomes 1.0 and 128 becomes about 0.502.
        /// Alpha is taken as given.
        /// </summary>
        public XglColor(Color color, float a = 1)
        {
            R = color.R / 255F;
            G = color.G / 255F;
            B = color.B / 255F;
            A = a;
        }
        #endregion CLASS CONSTRUCTOR
        /// <summary>
        /// Only R, G and B are compared, with exact float equality; A is ignored.
        /// </summary>
        public bool Equals(XglColor col)
        {
            return ( R == col.R && G == col.G && B == col.B);
        }
        /// <summary>
        /// Channels are scaled by 255 and truncated, e.g. 0.502 gives 128. Values outside 0–1 make
        /// Color.FromArgb throw.
        /// </summary>
        public Color GetColor(bool append_alpha = true)
        {
            if (append_alpha)
                return Color.FromArgb((int)(A * 255.0f), (int)(R * 255.0f), (int)(G * 255.0f), (int)(B * 255.0f));
            else
                return Color.FromArgb((int)(R * 255.0f), (int)(G * 255.0f), (int)(B * 255.0f));
        }

        public GlmNet.vec4 Vec4()
        {
            return new GlmNet.vec4(R, G, B, A);
        }
    }
}
