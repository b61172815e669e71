using System;

namespace A
{
	/// <summary>
	/// The coding of the licence codes the licence form takes from the user (PJX's "clear start
	/// files" link): AN opens the code the user enters (machine key and payload, '|'-separated),
	/// O opens the payload. The coding is in no file: both throw, and the form then shows its
	/// "invalid code" message.
	/// </summary>
	public static class EV
	{
		public static string AN(string code)
		{
			// The coding of the licence codes is in no file.
			throw new NotSupportedException("The coding of the licence codes is in no file.");
		}

		public static string O(string payload)
		{
			// The coding of the licence codes is in no file.
			throw new NotSupportedException("The coding of the licence codes is in no file.");
		}
	}
}
