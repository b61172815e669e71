using System.Drawing;
using System.Drawing.Imaging;

namespace A
{
	public class EU
	{
		/// <summary>
		/// Draws image onto a new bitmap of the same size, which Bitmap(int, int) creates as 32bpp
		/// ARGB, and saves that copy. Any existing file at fileName is deleted before the save.
		/// </summary>
		public static void O(string fileName, Image image, ImageFormat format)
		{
			using (Bitmap bitmap = new Bitmap(image.Width, image.Height))
			{
				System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
				try
				{
					graphics.DrawImage(image, 0, 0, image.Width, image.Height);
				}
				finally
				{
					if (graphics != null)
					{
						graphics.Dispose();
					}
				}
				if (System.IO.File.Exists(fileName))
				{
					System.IO.File.Delete(fileName);
				}
				bitmap.Save(fileName, format);
			}
		}

		/// <summary>
		/// One column of a table of rows as an array (CEX's time charts: each series row holds x in
		/// column 0 and the value in column 1, and the chart reads values[row] beside data[row, 0]).
		/// </summary>
		public static double[] O(double[,] data, int column)
		{
			double[] values = new double[data.GetLength(0)];
			for (int row = 0; row < values.Length; row++)
			{
				values[row] = data[row, column];
			}
			return values;
		}
		/// <summary>An image file loaded for the graph window's background (GraphForm, with 0.1); what the number does is in no file.</summary>
		public static Bitmap O(string fileName, double value)
		{
			throw new System.NotSupportedException("EU.O(string, double): the rule of the background image load is in no file");
		}

		/// <summary>
		/// The image at the given opacity (GraphForm sets the background image "half-strength" with 0.5f): a copy
		/// drawn through a colour matrix whose alpha factor is the opacity.
		/// </summary>
		public static Image O(Image image, float opacity)
		{
			Bitmap bitmap = new Bitmap(image.Width, image.Height);
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorMatrix(new ColorMatrix { Matrix33 = opacity });
				graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			return bitmap;
		}

		/// <summary>Draws the source part (x, y, width, height in pixels) of an image into the target rectangle.</summary>
		public static void O(System.Drawing.Graphics graphics, Image image, Rectangle target, int x, int y, int width, int height)
		{
			graphics.DrawImage(image, target, x, y, width, height, GraphicsUnit.Pixel);
		}
	}
}
