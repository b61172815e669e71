/*
 * DWN gathers transformer windings into parallel lists, where entry i of Windings, Groups, KWind
 * and bReverse_Windings all describe the same winding.
 */
using System.Collections.Generic;

using XGSLab.Classes;

using XGSLabGlobals.Enums;

namespace A
{
	public class DWN
	{
		public DWN()
		{
			Windings = new List<TransfWindings>();
			KWind = new List<double>();
			Groups = new List<int>();
			bReverse_Windings = new List<bool>();
			iDimConnectionMatrix = 0;
			PhasesNumber = 0;
		}

		public List<TransfWindings> Windings { get; set; }
		public List<int> Groups { get; set; }
		public List<double> KWind { get; set; }
		public List<bool> bReverse_Windings { get; set; }
		public int iDimConnectionMatrix { get; set; }
		public int PhasesNumber { get; set; }

		/// <summary>
		/// Appends one winding to every list together, so the lists stay the same length. It adds
		/// the winding's dimension to the running connection-matrix size and keeps the largest
		/// phase count. For example, adding (dimension 3, 3 phases) and then (3, 1) gives 6 and 3.
		/// </summary>
		public void O(TransfWindings winding, int group, int dimension, double kWind, int phases, bool reverse = false)
		{
			Windings.Add(winding);
			Groups.Add(group);
			KWind.Add(kWind);
			bReverse_Windings.Add(reverse);
			iDimConnectionMatrix += dimension;
			PhasesNumber = System.Math.Max(phases, PhasesNumber);
		}
	}
}
