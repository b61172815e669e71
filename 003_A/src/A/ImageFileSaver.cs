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
			Bitmap bitmap = new Bitmap(image.Width, image.Height);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
			try
			{
				graphics.DrawImage(image, 0, 0);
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
	}
}
