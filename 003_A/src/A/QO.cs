namespace A
{
	/// <summary>
	/// Capacity section of the IZ report (added when the Capacity module is selected). What it
	/// shows is in no file: building it throws, which IZ reports as a failed section.
	/// </summary>
	public class QO : QZ
	{
		public QO()
		{
		}

		public QO(IApplication owner) : base(owner)
		{
		}

		// The section's content (which data, which tables or graphs) is in no file.
		public override void O(object data) => throw new System.NotSupportedException();
	}
}
