namespace A
{
	/// <summary>
	/// A build switch of the program (QL.O): On lifts the element limit of a calculation (XGSLab
	/// XW.IsCalculationAllowed: "with this switch on, the element limit does not apply") and marks
	/// the build as the internal one (XW.kum: O equal to 1, as a debugger attached); the licence
	/// form and the about box print it beside the release. This build is not that one: Off.
	/// </summary>
	public static class QL
	{
		public static readonly PF O = PF.Off;
	}

	/// <summary>The states of the build switch QL.O; On is 1, as XW.kum compares it.</summary>
	public enum PF
	{
		Off = 0,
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
