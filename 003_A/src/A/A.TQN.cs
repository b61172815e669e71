/*
 * Caches results of post-processing points under each PpvAc name: scalar meshes (two separate
 * sets, chosen by an efield flag), result-area plane maps and polyline lists. The O overload that
 * takes a result sorts an untyped result into the matching dictionary by its runtime type,
 * replacing any earlier entry under the same name; the parameterless O empties all four. AN
 * reports whether anything drawable is held. UnifyRanges gives every area mesh one shared ZNormMax
 * and checks the filter limits against the combined range. The Find extensions read entries back
 * as object, or null when the name is absent.
 */
using DevExpress.Utils.Extensions;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace A
{
	public class TQN
	{
		private Dictionary<string, ScalarMesh> _areaMesh = new Dictionary<string, ScalarMesh>();

		/// <summary>
		/// Filled instead of AreaMesh when O is called with efield true; IsGridded, AN and
		/// UnifyRanges read only AreaMesh.
		/// </summary>
		private Dictionary<string, ScalarMesh> _areaMeshEfield = new Dictionary<string, ScalarMesh>();

		internal Dictionary<string, ResultAreaFrame> PlaneMaps = new Dictionary<string, ResultAreaFrame>();

		internal Dictionary<string, List<Point3D[]>> Polylines = new Dictionary<string, List<Point3D[]>>();

		internal TQN()
		{
		}

		internal bool IsGridded
		{
			get
			{
				// Only the first mesh in dictionary order is checked; an empty AreaMesh yields a
				// default pair whose Value is null, so the result is false.
				ScalarMesh mesh = AreaMesh.FirstOrDefault().Value;
				return mesh?.IsGridded ?? false;
			}
		}

		internal Dictionary<string, ScalarMesh> AreaMesh
		{
			get
			{
				return _areaMesh;
			}
			set
			{
				_areaMesh = value;
			}
		}

		internal Dictionary<string, ScalarMesh> AreaMeshEfield
		{
			get
			{
				return _areaMeshEfield;
			}
			set
			{
				_areaMeshEfield = value;
			}
		}

		internal void O()
		{
			AreaMesh.Clear();
			AreaMeshEfield.Clear();
			PlaneMaps.Clear();
			Polylines.Clear();
		}

		public bool AN()
		{
			// Polylines and AreaMeshEfield are not counted, so a cache holding only those reports
			// nothing to draw.
			if (!AreaMesh.Any())
			{
				return PlaneMaps.Any();
			}
			return true;
		}

		internal void O(XGSLabData.db.PpvAc ppv, object result, bool efield = false)
		{
			// A null result, or one of any other type, fails all three casts and is ignored.
			ScalarMesh mesh = result as ScalarMesh;
			if (mesh != null)
			{
				Dictionary<string, ScalarMesh> obj = (efield ? AreaMeshEfield : AreaMesh);
				if (obj.ContainsKey(ppv.Name))
				{
					obj[ppv.Name] = mesh;
				}
				else
				{
					obj.Add(ppv.Name, mesh);
				}
				return;
			}
			ResultAreaFrame planeMap = result as ResultAreaFrame;
			if (planeMap != null)
			{
				if (PlaneMaps.ContainsKey(ppv.Name))
				{
					PlaneMaps[ppv.Name] = planeMap;
				}
				else
				{
					PlaneMaps.Add(ppv.Name, planeMap);
				}
				return;
			}
			List<Point3D[]> list = result as List<Point3D[]>;
			if (list != null)
			{
				if (Polylines.ContainsKey(ppv.Name))
				{
					Polylines[ppv.Name] = list;
				}
				else
				{
					Polylines.Add(ppv.Name, list);
				}
			}
		}

		internal bool UnifyRanges()
		{
			// Accumulators start at the opposite extreme so the first mesh replaces them; with no
			// meshes the final check gets minFilter MaxValue and maxFilter MinValue and returns
			// false.
			double num = double.MinValue;
			double num2 = double.MinValue;
			double num3 = double.MaxValue;
			double num4 = double.MinValue;
			double num5 = double.MaxValue;
			double num6 = double.MinValue;
			double num7 = double.MaxValue;
			foreach (string key in AreaMesh.Keys)
			{
				IBN range = AreaMesh[key].Settings;
				if (range.QuantityMax > num2)
				{
					num2 = range.QuantityMax;
				}
				if (range.QuantityMin < num3)
				{
					num3 = range.QuantityMin;
				}
				if (range.ZNormMax > num)
				{
					num = range.ZNormMax;
				}
				if (range.QuantityMaxFilter > num4)
				{
					num4 = range.QuantityMaxFilter;
				}
				if (range.QuantityMinFilter < num5)
				{
					num5 = range.QuantityMinFilter;
				}
				if (range.LabelMax > num6)
				{
					num6 = range.LabelMax;
				}
				if (range.LabelMin < num7)
				{
					num7 = range.LabelMin;
				}
			}
			// Only ZNormMax is written back, so every mesh ends up with the largest one found.
			AreaMesh.Keys.ForEach(delegate(string name)
			{
				AreaMesh[name].Settings.ZNormMax = num;
			});
			return IsFilterWithinRange(num4, num5, num2, num3);
		}

		private bool IsFilterWithinRange(double maxFilter, double minFilter, double max, double min)
		{
			double num = 0.001;
			// Each bound is widened by 0.1% away from zero using the sign of its range end: max 10
			// allows maxFilter up to 10.01, max -10 up to -9.99, and min -5 allows minFilter down
			// to -5.005.
			return minFilter <= maxFilter & maxFilter <= (1.0 + (double)Math.Sign(max) * num) * max & minFilter >= (1.0 - (double)Math.Sign(min) * num) * min;
		}

		internal void SetFilter(double min, double max)
		{
		}

		internal bool TryGetCommonHorizontalZ(out double z)
		{
			z = double.NaN;
			if (!PlaneMaps.Keys.Any())
			{
				return false;
			}
			double firstZ = PlaneMaps.Values.First().OriginAsAbsRef.Z;
			z = firstZ;
			// z keeps the first map's origin Z even when the result is false; true needs every map
			// at exactly that Z with BetaDeg 0.
			return PlaneMaps.Values.All((ResultAreaFrame i) => i.OriginAsAbsRef.Z == firstZ && i.BetaDeg == 0.0);
		}
		/// <summary>
		/// Whether there are results to draw, under the name the map window (EPN) reads it by before it
		/// draws the multi-AC map: AN(), which RPN tests in the same place ("drawing runs only if at least
		/// one point added a mesh").
		/// </summary>
		internal bool a_ => AN();
	}
	internal static class PpvMeshCacheExtensions
	{
		/// <summary>
		/// Returns object so callers cast to the element type; a missing name gives null instead of
		/// a KeyNotFoundException.
		/// </summary>
		internal static object Find(this Dictionary<string, ScalarMesh> source, XGSLabData.db.PpvAc ppv)
		{
			if (source.ContainsKey(ppv.Name))
			{
				return source[ppv.Name];
			}
			return null;
		}

		internal static object Find(this Dictionary<string, GridNode[,]> source, XGSLabData.db.PpvAc ppv)
		{
			if (source.ContainsKey(ppv.Name))
			{
				return source[ppv.Name];
			}
			return null;
		}

		internal static object Find(this Dictionary<string, ResultAreaFrame> source, XGSLabData.db.PpvAc ppv)
		{
			if (source.ContainsKey(ppv.Name))
			{
				return source[ppv.Name];
			}
			return null;
		}

		internal static object Find(this Dictionary<string, List<Point3D[]>> source, XGSLabData.db.PpvAc ppv)
		{
			if (source.ContainsKey(ppv.Name))
			{
				return source[ppv.Name];
			}
			return null;
		}
	}
}
