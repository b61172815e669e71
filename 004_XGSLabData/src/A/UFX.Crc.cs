namespace A
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using XGSLabData.db;

	/// <summary>
	/// The value helpers of the library row checksums (UFX.CrcCodes.cs): each value goes in rounded to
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

		/// <summary>
		/// Runs the CrcCode on all missing or empty soils (the soil builder O(LibSoils)), as NN, XN ...
		/// run the other libraries' builders and the main window runs them all in a row (MainWindow.Distribution); the
		/// readable copy (GsDataEntityHelper.AddDefaultLibMaterials(entities, force)) does the same
		/// for the soils. Can be forced on all items if force is set to true. No default for force:
		/// UFX.AN(ctx) is UFX.CalcParameters.cs's region lookup.
		/// </summary>
		public static void AN(GsDataEntities entities, bool force)
		{
			try
			{
				List<LibSoils> soils = entities.LibSoils.Local.ToList();

				foreach (LibSoils soil in soils)
				{
					if (soil.CrcCode == "" || soil.CrcCode == null || force)
						soil.CrcCode = O(soil);
				}
			}
			catch (Exception ex)
			{
				VL.O("UFX.AN(GsDataEntities, bool)", ex, null);
				throw;
			}
		}
	}
}
