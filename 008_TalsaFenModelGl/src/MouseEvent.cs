/*
 * Converts a WinForms mouse event into a pixel location plus a MouseButtonClick value that
 * recognizes only the left, right and middle buttons. Location and Button can be set only by the
 * constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System.Linq.Expressions;
using devDept.Eyeshot.Translators;

namespace TalsaFen.ModelGl
{
	public class MouseEvent
	{
		Point location;
		public Point Location
		{
			get { return location; }
			private set { location = value; }
		}

		public int X
		{
			get { return Location.X; }
		}
		public int Y
		{
			get { return Location.Y; }
		}

		MouseButtonClick button;
		public MouseButtonClick Button
		{
			get { return button; }
			private set { button = value; } 
		}

		public MouseEvent( System.Windows.Forms.MouseEventArgs e, ModelDesign md )
		{
			Location = new Point( e.X, e.Y );

			// MouseButtons is a flags enum, so a combined press such as Left|Right matches none of
			// these equality tests. That case, and the X buttons, fall through to None.
			if( e.Button == MouseButtons.None ) {
				Button = MouseButtonClick.None;
			} else if ( e.Button == MouseButtons.Left ) {
				Button = MouseButtonClick.Left;
			} else if ( e.Button == MouseButtons.Right ) {
				Button = MouseButtonClick.Right;
			} else if ( e.Button == MouseButtons.Middle ) {
				Button = MouseButtonClick.Middle;
			} else
				Button = MouseButtonClick.None;

		}
	}
}
