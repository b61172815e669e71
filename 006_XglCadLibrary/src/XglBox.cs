using XglCadLibrary.Controls;
using TalsaFen.ModelGl;
using System.Drawing;



namespace XglCadLibrary
{
    /// <summary>
    /// Info box with a filled background
    /// </summary>
    public class XglBox : XglInfo
    {
        #region Private Fields
        private Color mBackColor;
        private Size mSize;
        #endregion	

        #region Constructors and Initialization
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dbox"></param>
        /// <param name="position"></param>
        /// <param name="size"></param>
        /// <param name="color"></param>
        public XglBox(XglDrawBox dbox, Point position, Size size, Color color)
            : base(dbox, position)
        {
            mSize = size;
            mBackColor = color;

            this.Items.Add(new XglInfoBackBoxItem(new Point(0, 0), size.Height, size.Width, color));

            dbox.Infos.Add(this);
        }
        #endregion	
    }
}
