/*
 * Draws onto a caller-supplied Graphics: a rectangle, filled or outlined and optionally with a
 * vertical gradient, and a string placed at a point.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace XglCadLibrary.Utility
{
  public class XglGDI
  {
    public XglGDI()
    {

    }
    
    /// <summary>
    /// 사각형을 그린다.
    /// </summary>
    /// <param name="g"></param>
    /// <param name="rect"></param>
    /// <param name="color"></param>
    /// <param name="fill"></param>
    /// <param name="gradient"></param>
    public void Rectangle(Graphics g, Rectangle rect, Color color, bool fill = true, bool gradient = true)
    {
      Rectangle(g, rect.Location, rect.Size, color, fill, gradient);
    }

    public void Rectangle(Graphics g, Point pTopLeft, Size size, Color color, bool fill = true, bool gradient = true)
    {
      Brush brush = new SolidBrush(color);
      Color lighter;
      if (gradient)
      {
        // Each RGB channel is halved with alpha 255, for example (200,100,50) becomes (100,50,25).
        // The gradient runs vertically from the top edge to top plus height, whatever the x
        // position.
        lighter = Color.FromArgb((int)(color.R * 0.5f), (int)(color.G * 0.5f), (int)(color.B * 0.5f));
        brush = new LinearGradientBrush(new Point(0,pTopLeft.Y), new Point(0, pTopLeft.Y + size.Height), color, lighter);
      }
      if (fill) g.FillRectangle(brush, pTopLeft.X, pTopLeft.Y, size.Width, size.Height);
      else
      {
        // The outline pen is built from the same brush, so the gradient also applies to the
        // border.
        Pen pen = new Pen(brush);
        g.DrawRectangle(pen, pTopLeft.X, pTopLeft.Y, size.Width, size.Height);
      }
    }

    public void Text(Graphics g, Point pTopLeft, string text, Font font, Color textcolor)
    {
      SolidBrush solidFillBrush = new SolidBrush(textcolor);
      g.DrawString(text, font, solidFillBrush, pTopLeft.X, pTopLeft.Y);
      solidFillBrush.Dispose();
    }
  }
}
