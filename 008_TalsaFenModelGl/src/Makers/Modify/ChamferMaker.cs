/*
 * Cuts the corner between two picked curves with a straight line of the given length.
 * AdjustMaker.AdjustEntities first makes clones of the curves meet, then Curve.Chamfer builds the
 * line. The result lists the line followed by both adjusted curves.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;

namespace TalsaFen.ModelGl.Makers.Modify
{
	public class ChamferMaker : ChFilBaseMaker
	{
		public ChamferMaker(bool repeat, double length = 0)
			: base(repeat, length)
		{
			Description = A.BN.DESC_Chamfer;
			InfoRequest = A.BN.INFO_Length;
		}

		protected override (List<Entity> toRemove, List<Entity> toAdd) ChFilBaseEntities(Entity firstEntity, Point3D firstPt, Entity secondEntity, Point3D secondPt, double len)
		{
			return ChamferEntities(firstEntity, firstPt, secondEntity, secondPt, len);
		}

		private static (List<Entity> toRemove, List<Entity> toAdd) ChamferEntities(Entity firstEntity, Point3D firstPt, Entity secondEntity, Point3D secondPt, double length)
		{
			List<Entity> toRemove = new List<Entity>();
			List<Entity> toAdd = new List<Entity>();
			if (firstEntity is ICurve && secondEntity is ICurve && firstEntity != secondEntity)
			{
				// Working on clones leaves the originals intact if any later step fails.
				Entity entity = firstEntity.Clone() as Entity;
				Entity entity2 = secondEntity.Clone() as Entity;
				var (item, adjusted) = AdjustMaker.AdjustEntities(entity, firstPt, entity2, secondPt, false, false);
				if (adjusted.Count == 2 && adjusted[0] is ICurve && adjusted[1] is ICurve)
				{
					// The four combinations of the first two flags are tried in order. The first
					// that succeeds is used, and if none do, empty lists are returned.
					if (Curve.Chamfer(adjusted[0] as ICurve, adjusted[1] as ICurve, length, false, false, true, true, out Line chamferLine))
					{
						toAdd.Add(chamferLine);
					}
					else if (Curve.Chamfer(adjusted[0] as ICurve, adjusted[1] as ICurve, length, false, true, true, true, out chamferLine))
					{
						toAdd.Add(chamferLine);
					}
					else if (Curve.Chamfer(adjusted[0] as ICurve, adjusted[1] as ICurve, length, true, false, true, true, out chamferLine))
					{
						toAdd.Add(chamferLine);
					}
					else if (Curve.Chamfer(adjusted[0] as ICurve, adjusted[1] as ICurve, length, true, true, true, true, out chamferLine))
					{
						toAdd.Add(chamferLine);
					}
					else
					{
						return (toRemove, toAdd);
					}
					toAdd.Add(adjusted[0]);
					toAdd.Add(adjusted[1]);
					// The originals are removed only once a chamfer line exists, in the order that
					// SetModifyProperties reads them.
					toRemove.Add(firstEntity);
					toRemove.Add(secondEntity);
				}
			}
			return (toRemove, toAdd);
		}
	}
}
