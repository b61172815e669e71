/*
 * Plain data holder for one legend entry: a colour, its text and an alignment flag, which default
 * to Color.Empty, an empty string and false.
 */
using System.Drawing;

namespace XglCadLibrary
{
    public class XglLegendItem
    {
        private Color _color = Color.Empty;
        private string _text = string.Empty;
        /// <summary>
        /// Read and written only through AlignText; no member of this class acts on it.
        /// </summary>
        private bool _alignText;

        public XglLegendItem()
        {
        }

        public Color Color
        {
            get { return (_color); }
            set { _color = value; }
        }

        public string Text
        {
            get { return (_text); }
            set { _text = value; }
        }

        public bool AlignText
        {
            get { return (_alignText); }
            set { _alignText = value; }
        }
    }
}
