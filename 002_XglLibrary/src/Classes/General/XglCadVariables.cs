/*
 * Groups object, layer, integer and string lists with a working folder; the lists stay null until
 * assigned.
 */
using System.Collections.Generic;
namespace XglLibrary.Classes.General
{
	public class XglCadVariables
	{
		public List<XglDrawObject> Objects { get; set; }

		public List<XglLayer> Layers { get; set; }

		public List<int> Electrodes { get; set; }

		public List<string> Libraries { get; set; }		
		/// <summary>
		/// working folder
		/// </summary>
		public string WorkingDir { get; set; } = "";
	}
}
