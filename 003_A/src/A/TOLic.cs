using System;
using VeldaVik;

namespace A
{
	/// <summary>
	/// The trial ("time-out", TO) licence the main window checks after the licence itself when the
	/// licence has its trial on (AQX.TOEnable; MainWindow.CheckSpecificLicenses): its status O is Good only
	/// while the licence is present and valid, its trial is on and today lies within the trial
	/// window (AQX.TODateStart plus AQX.TODays days, in the short date format AQX.InitTimeOut
	/// writes). Anything else, and with no key present, is not Good.
	/// </summary>
	public class TOLic
	{
		/// <summary>Status of the last check (MainWindow.VF); not Good until a check passes.</summary>
		public OQX O { get; private set; } = OQX.O;

		/// <summary>Checks the trial of the given licence and keeps the status in O.</summary>
		public void Check(AQX licence)
		{
			O = OQX.O;
			if (licence == null || !licence.LicensePresent || !licence.LicValid || !licence.TOEnable)
				return;
			if (!DateTime.TryParse(licence.TODateStart, out DateTime start) || !int.TryParse(licence.TODays, out int days))
				return;
			DateTime today = DateTime.Today;
			if (today >= start.Date && today <= start.Date.AddDays(days))
				O = OQX.Good;
		}
	}
}
