using System;
using System.Collections.Generic;
using System.IO;

namespace A
{
	/// <summary>
	/// The calculation/licence server settings file (HFX.AN, "Server.ini", in the program's folder
	/// VL.FN(), where the licence form's server address goes too): sections of key=value lines.
	/// O(section, key, value, overwrite) stores a value (only when the key has none yet, unless
	/// overwrite); O(section, key, default) reads it (the default when it has none). The licence form keeps the
	/// licence server's port there (HFX.PL/HFX.GL).
	/// </summary>
	public class YL
	{
		private readonly string path;

		/// <summary>The program id (HFX.O) whose settings these are; the file holds one program's.</summary>
		private readonly int id;

		public YL(string fileName, int id)
		{
			this.path = Path.Combine(VL.FN(), fileName);
			this.id = id;
		}

		/// <summary>The value of key in section, or defaultValue when the file or key has none.</summary>
		public string O(string section, string key, string defaultValue)
		{
			List<string> lines = Read();
			int index = Find(lines, section, key, out _);
			string value = index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
			return value == "" ? defaultValue : value;
		}

		/// <summary>Stores value under key in section: always when overwrite, else only when the key has no value yet.</summary>
		public void O(string section, string key, string value, bool overwrite)
		{
			List<string> lines = Read();
			int index = Find(lines, section, key, out int sectionEnd);
			if (index >= 0)
			{
				if (!overwrite && lines[index].Substring(lines[index].IndexOf('=') + 1).Trim() != "")
					return;
				lines[index] = key + "=" + value;
			}
			else if (sectionEnd >= 0)
			{
				lines.Insert(sectionEnd, key + "=" + value);
			}
			else
			{
				lines.Add("[" + section + "]");
				lines.Add(key + "=" + value);
			}
			File.WriteAllLines(path, lines);
		}

		private List<string> Read()
		{
			return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
		}

		/// <summary>Index of the key's line in the section (-1 if none); sectionEnd: where the section's lines end (-1 if no section).</summary>
		private static int Find(List<string> lines, string section, string key, out int sectionEnd)
		{
			sectionEnd = -1;
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					if (inSection)
						return -1;
					inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
					if (inSection)
						sectionEnd = i + 1;
					continue;
				}
				if (!inSection)
					continue;
				int eq = line.IndexOf('=');
				if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return i;
				if (line != "")
					sectionEnd = i + 1;
			}
			return -1;
		}
	}
}
