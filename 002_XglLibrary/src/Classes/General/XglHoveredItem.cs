using GlmNet;
namespace XglLibrary.Classes.General
{
	/// <summary>
	/// Hovered objects
	/// </summary>
	public class XglHoveredItem
	{
		/// <summary>
		/// Entity pointer
		/// </summary>
		public XglDrawObject Item { get; set; }

		/// <summary>
		/// Distance from ray origin to intersection point
		/// </summary>
		public float Distance { get; set; }

		/// <summary>
		/// If true this object is nearest to ray origin
		/// </summary>
		public bool Nearest { get; set; }

		/// <summary>
		/// Intersection point
		/// </summary>
		public vec3 Point { get; set; }

		/// <summary>
		/// Distance a to intersection point
		/// </summary>
		public float D1 { get; set; }

		/// <summary>
		/// Distance b to intersection point
		/// </summary>
		public float D2 { get; set; }

		/// <summary>
		/// Distance c to intersection point
		/// </summary>
		public float D3 { get; set; }
	}
}
