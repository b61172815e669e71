using System.Drawing;

namespace A
{
	/// <summary>
	/// The licence form's images (PJX's logo). The images are not in the sources: the logo is
	/// none (null), so the picture stays empty.
	/// </summary>
	internal static class BJX
	{
		internal static Image XGSLab_NewLogo => null;
	}
}
