namespace A
{
	/// <summary>
	/// A build switch of the program (QL.O): On lifts the element limit of a calculation (XGSLab
	/// MainWindow.IsCalculationAllowed: "with this switch on, the element limit does not apply") and marks
	/// the build as the internal one (MainWindow.kum: O equal to 1, as a debugger attached); the licence
	/// form and the about box print its number beside the release, and the about box compares it
	/// with the published release's number. This build is not the switched one and its number is
	/// in no file: O is 0 (not On; printed and compared as "0").
	/// </summary>
	public static class QL
	{
		public static readonly PF O = default(PF);
	}

	/// <summary>The build switch QL.O: On is 1, as MainWindow.kum compares it; other values have no name.</summary>
	public enum PF
	{
		On = 1
	}
}

namespace XGSLab
{
	/// <summary>The build switch A.QL under the name the XGSLab half of the main window uses.</summary>
	public static class QL
	{
		public static A.PF O => A.QL.O;
	}
}
