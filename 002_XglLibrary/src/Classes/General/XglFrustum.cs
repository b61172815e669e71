/*
 * Stores a rectangle with near and far values, formats them to two decimals, and offers a helper
 * that fits a width and height to an aspect ratio.
 */
using System.Drawing;

namespace XglLibrary.Classes.General
{
    public class XglFrustum
    {
        private RectangleF _size;

        public bool Fixed { get; set; }

        public RectangleF Size
        {
            get => this._size;
            set => this._size = value;
        }

        public float Near { get; set; }
        public float Far { get; set; }

        public XglFrustum()
        {
        }

        public XglFrustum(RectangleF size, float near, float far)
        {
            Size = size;
            Near = near;
            Far = far;
        }

        public override string ToString()
        {
            return string.Format("x={0:n2}; y={1:n2}; w={2:n2}; h={3:n2}; n={4:n2}; f={5:n2};", Size.X, Size.Y, Size.Width, Size.Height, Near, Far);
        }

        /// <summary>
        /// Starts from w and h and changes at most one of them: when w &gt;= h it keeps height = w
        /// / ar only if that is below w, else sets width = ar * h; when h &gt; w it always sets
        /// width = ar * h. E.g. w=800, h=600, ar=2 gives height 400; ar=0.5 gives width 300.
        /// </summary>
        public void GetWHKeepingAspectRatio(float w, float h, float ar, out float width, out float height)
        {
            width = w;
            height = h;
            if (w >= h)
            {
                float h1 = w / ar;
                if (h1 < w)
                {
                    height = h1;
                }
                else
                {
                    width = ar * h;
                }
            }
            else
            {
                width = ar * h;
            }
        }
    }
}
