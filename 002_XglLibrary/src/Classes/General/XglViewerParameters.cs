using System.Drawing;

namespace XglLibrary.Classes.General
{
	/// <summary>
	/// Display switches for the viewer; all parts are shown by default while Enabled and
	/// EnableHoverLine start false.
	/// </summary>
	public class XglViewerParameters
	{
		/// <summary>
		/// If true viewer is enabled
		/// </summary>
		public bool Enabled { get; set; }
		/// <summary>
		/// If true draw a straight line from ray origin to vertex or draw a rectangle on edge limits
		/// </summary>
		public bool EnableHoverLine { get; set; }

		public bool ShowMesh { get; set; } = true;

		public bool ShowGradation { get; set; } = true;

		public bool ShowAxes { get; set; } = true;

		public bool ShowAreaCalc { get; set; } = true;

		public bool ShowPlant { get; set; } = true;

		public bool ShowBackground { get; set; } = true;

		public bool ShowGrid { get; set; } = true;

		/// <summary>
		/// Opacity for the area calculation overlay, 0.6 meaning 60 percent opaque.
		/// </summary>
		public float AreaCalcAlpha { get; set; } = 0.6f;
		public Color AreaColor { get; set; } = Color.Aquamarine;

	}
}
