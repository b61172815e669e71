namespace A
{
	/// <summary>
	/// A section of the VZ report (added after RO, in the order EZ, CZ, UZ). What it shows is in
	/// no file: building it throws, which VZ reports as a failed section.
	/// </summary>
	public class CZ : QZ
	{
		public CZ()
		{
		}

		public CZ(IApplication owner) : base(owner)
		{
		}

		// The section's content (which data, which tables or graphs) is in no file.
		public override void O(object data) => throw new System.NotSupportedException();
	}
}
