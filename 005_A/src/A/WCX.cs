using System;
using System.Collections.Generic;
using VeldaVik;

namespace A
{
	/// <summary>
	/// The licence server's start files, as the licence form (PJX) and the start check (MainWindow.kuj)
	/// use them: O(licence, out message) checks the files of the licence, O(licence) tells whether
	/// they are current, AN(licence, out message) whether the server's list changed, O(port, key)
	/// downloads them, O(status) brings them up to date, O(code) applies a code the user entered,
	/// agk(port) gives this machine's key. Each check refuses whenever the licence refuses (no
	/// key present: the licence's messages); how the files are checked, fetched and applied is in
	/// no file, so with a licence present those steps throw.
	/// </summary>
	public static class WCX
	{
		public static bool O(AQX licence, out string message)
		{
			if (Refuses(licence, out message))
				return false;
			// How the licence's start files are checked is in no file.
			throw new NotSupportedException("The check of the licence's start files is in no file.");
		}

		public static bool O(AQX licence)
		{
			if (Refuses(licence, out _))
				return false;
			// How the start files are compared with the server's is in no file.
			throw new NotSupportedException("The comparison of the start files with the server's is in no file.");
		}

		public static bool AN(AQX licence, out string message)
		{
			if (Refuses(licence, out message))
				return false;
			// The server's list of start files and its format are in no file.
			throw new NotSupportedException("The licence server's list of start files is in no file.");
		}

		public static void O(int port, string machineKey)
		{
			// The licence server's download protocol is in no file.
			throw new NotSupportedException("The licence server's download protocol is in no file.");
		}

		public static void O(int status)
		{
			// How the start files are brought up to date is in no file.
			throw new NotSupportedException("The update of the start files is in no file.");
		}

		public static void O(string code)
		{
			// How a licence code is applied to the start files is in no file.
			throw new NotSupportedException("How a licence code is applied is in no file.");
		}

		public static string agk(int port)
		{
			// How this machine's key is derived is in no file.
			throw new NotSupportedException("The machine key's rule is in no file.");
		}

		/// <summary>True (with the reason) when the licence refuses: none, no key present, or not valid.</summary>
		private static bool Refuses(AQX licence, out string message)
		{
			message = "";
			if (licence != null && licence.LicensePresent && licence.LicValid)
				return false;
			List<string> messages = licence?.Messages ?? new List<string>();
			message = messages.Count > 0 ? string.Join("\n", messages) : SIX.O(1512);
			return true;
		}
	}
}
