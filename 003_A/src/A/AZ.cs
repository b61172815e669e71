namespace A
{
	/// <summary>
	/// Design / protective earth conductors section of the IZ report (added for the Design module,
	/// and for the protective earth conductors module when ECCData_IEE holds rows). What it shows
	/// is in no file: building it throws, which IZ reports as a failed section.
	/// </summary>
	public class AZ : QZ
	{
		public AZ()
		{
		}

		public AZ(IApplication owner) : base(owner)
		{
		}

		// The section's content (which data, which tables or graphs) is in no file.
		public override void O(object data) => throw new System.NotSupportedException();
	}
}
