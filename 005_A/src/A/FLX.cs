/*
 * Mutable 2D point with X and Y doubles, used for line and label positions by NetworkLine and XLX.
 */
namespace A
{
	public class FLX
	{
		private double x;

		private double y;

		public double X
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}

		public double Y
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
			}
		}

		public FLX()
		{
		}

		public FLX(double X, double Y)
		{
			this.X = X;
			this.Y = Y;
		}
	}
}
