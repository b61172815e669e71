/*
 * Serializable pair of lists, Points and Values, both created empty; nothing here ties their
 * lengths or orders together.
 */
using devDept.Geometry;
using System;
using System.Collections.Generic;

namespace ValvoZa.Classes.Graphic
{
	[Serializable]
	public class PointRGB_Value
	{
		public List<PointRGB> Points { get; set; }

		public List<double> Values { get; set; }

		public PointRGB_Value()
		{
			Points = new List<PointRGB>();
			Values = new List<double>();
		}
	}
}
