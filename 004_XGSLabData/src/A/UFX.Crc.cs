namespace A
{
	using System;
	using System.Globalization;

	/// <summary>
	/// misc6: the value helpers of the library row checksums (UFX.7): each value goes in rounded to
	/// a whole number ("its rounded values") and joined as invariant text.
	/// </summary>
	public static partial class UFX
	{
		/// <summary>
		/// A value rounded to the nearest whole number. A value outside the int range throws, so the
		/// row's builder gives "" (its catch).
		/// </summary>
		public static int O(this double value)
		{
			return Convert.ToInt32(Math.Round(value));
		}

		/// <summary>The text of a whole number, as the builders join it before coding the bytes.</summary>
		public static string O(this int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
