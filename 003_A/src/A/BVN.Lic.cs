using System.Collections.Generic;

namespace A
{
	public static partial class BVN
	{
		/// <summary>
		/// The licence's check of a soil model's layer count (MainWindow.InitProject on load, MainWindow.SaveAndRun before a soil
		/// analysis, DebugProject): true when a licence is present and the layers are within its
		/// layer limit (AQX.Layers: 2, 3 or the multilayer count of its edition). It refuses
		/// whenever the licence refuses; the callers go back without a message of their own.
		/// </summary>
		public static bool kxm(IApplication ig, int layers)
		{
			return ig.PrLic != null && ig.PrLic.LicensePresent && layers <= ig.PrLic.Layers;
		}

		/// <summary>
		/// Caption of the main window's licence item (aea) for the modules that show it (MainWindow.CN):
		/// the name of the licence's edition.
		/// </summary>
		public static string kxa(IApplication ig)
		{
			return ig.PrLic.VersionName();
		}

		/// <summary>
		/// Caption of the main window's licence item (aea) when it is always shown (MainWindow.UN): the
		/// name of the licence's edition, as kxa.
		/// </summary>
		public static string kxe(IApplication ig)
		{
			return ig.PrLic.VersionName();
		}
	}
}
