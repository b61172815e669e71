using System.Collections.Generic;
using VeldaVik;
using XGSLabData.db;

namespace A
{
	/// <summary>
	/// The licence check a calculation command passes before it runs (MainWindow.Commands, MainWindow.kuk): the licence it
	/// is handed must be present and valid, and the model must fit its limits, the active elements
	/// within SizeLimit and the network cells within CountLimit (the limits MainWindow.Windows and MainWindow.SaveAndRun test the
	/// same way). It refuses whenever the licence refuses.
	/// </summary>
	public class ZJX
	{
		/// <summary>
		/// True when the licence allows the run. Otherwise <paramref name="error"/> holds the reason
		/// (the licence's own messages, or the limit text) and nothing is shown here; the callers
		/// show it (silent is passed on to them as it is).
		/// </summary>
		public bool O(Translator strings, GsDataEntities ctx, AQX licence, int elementCount, int cellCount, bool silent, ref string error)
		{
			if (licence == null || !licence.LicensePresent || !licence.LicValid)
			{
				List<string> messages = licence?.Messages ?? new List<string>();
				error = messages.Count > 0 ? string.Join("\n", messages) : strings.O(GDN.O(28524), new object[] { licence?.Version, licence?.SizeLimit });
				return false;
			}
			if (elementCount > licence.SizeLimit)
			{
				error = strings.O(GDN.O(28524), new object[] { licence.Version, licence.SizeLimit });
				return false;
			}
			if (cellCount > licence.CountLimit)
			{
				error = strings.O("STR_EXC_NET_SIZE_SUB");
				return false;
			}
			error = "";
			return true;
		}
	}
}
