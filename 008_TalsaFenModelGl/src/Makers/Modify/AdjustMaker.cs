/*
 * Joins two picked curves at a corner, trimming each at their intersection or, when they don't
 * cross, extending one until it does. SessionParameters stores the picks in selEntities/selPoints,
 * and ModifyEntity and Preview pass those slots to the static AdjustEntities, which returns the
 * entities to remove and to add. With First set, only the first curve is rebuilt.
 */
using devDept.Eyeshot;
using System.Drawing;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace TalsaFen.ModelGl.Makers.Modify
{
	public class AdjustMaker : ModifyMaker
	{
		protected bool First;

		/// <summary>
		/// Slot 0 holds the first pick and slot 1 the second, each paired with the clicked point
		/// that decides which part of that curve is kept.
		/// </summary>
		protected Entity[] selEntities = new Entity[2];
		protected Point3D[] selPoints = new Point3D[2];

		public AdjustMaker(bool repeat, bool first = false)
			: base(repeat, false, new InputSession(InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleSelectionEntity))
		{
			First = first;
			Description = A.BN.DESC_Adjust;
		}

		public override void Reset()
		{
			base.Reset();
			selEntities[0] = null;
			selEntities[1] = null;
			selPoints[0] = null;
			selPoints[1] = null;
		}

		public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
		{
			bool result = true;

			if (e.SelectedEntities.Count > 0)
				if (e.SelectedEntities[0] is ICurve)
				{
					// ParamCounter is the index of the current pick step, 0 or 1, so each pick
					// fills its own slot.
					selEntities[e.ParamCounter] = e.SelectedEntities[0];
					selPoints[e.ParamCounter] = new Point3D(e.Point.X, e.Point.Y, e.Point.Z);
				}
				else
					result = false;
			else
				result = false;

			return result;
		}

		protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
		{
			md.Entities.ClearSelection();
			if (selEntities[0] != null)
				if (selEntities[1] != null)
					return AdjustEntities(selEntities[0], selPoints[0], selEntities[1], selPoints[1], First, false);
			return (null, null);
		}

		/// <summary>
		/// Both lists stay empty when either entity is null, either is not a curve, or both are the
		/// same entity. applySwap only reverses the order of toAdd before returning.
		/// </summary>
		public static (List<Entity> toRemove, List<Entity> toAdd) AdjustEntities(Entity firstEntity, Point3D firstPt, Entity secondEntity, Point3D secondPt, bool first, bool applySwap = true)
		{
			List<Entity> toRemove = new List<Entity>();
			List<Entity> toAdd = new List<Entity>();
			List<Entity> reversed = new List<Entity>();
			if (firstEntity != null)
				if (secondEntity != null)
					if (firstEntity is ICurve && secondEntity is ICurve && firstEntity != secondEntity)
					{
						toRemove.Add(firstEntity);
						if (!first)
							toRemove.Add(secondEntity);
						// The curves don't cross, so ExtendMaker is tried with them in one order
						// and then in the other.
						if (Utility.Intersection(firstEntity as ICurve, secondEntity as ICurve).Length == 0)
						{
							var (item, extended) = ExtendMaker.ExtendEntity(secondEntity, firstEntity, firstPt);
							if (extended.Count == 0)
							{
								(item, extended) = ExtendMaker.ExtendEntity(firstEntity, secondEntity, secondPt);
								// The curve names are swapped only when both curves are replaced,
								// so the following steps test extended[0] against, and trim at
								// secondPt, the other curve.
								if (!first)
								{
									Entity entity = secondEntity;
									secondEntity = firstEntity;
									firstEntity = entity;
									Point3D swapPt = secondPt;
									secondPt = firstPt;
									firstPt = swapPt;
								}
							}
							if (extended.Count > 0)
								if (Utility.Intersection(extended[0] as ICurve, secondEntity as ICurve).Length != 0)
								{
									toAdd.Add(extended[0]);
									if (!first)
										toAdd.AddRange(TrimAtIntersection(secondEntity as ICurve, extended[0] as ICurve, secondPt));
								}
								else
								{
									// Otherwise the first curve is extended and trimmed against
									// that extension, and the earlier extension is used if this
									// trim yields nothing.
									var (item2, otherExtended) = ExtendMaker.ExtendEntity(firstEntity, secondEntity, secondPt);
									if (otherExtended.Count > 0)
									{
										List<Entity> trimmedFirst = TrimAtIntersection(firstEntity as ICurve, otherExtended[0] as ICurve, firstPt);
										if (trimmedFirst.Count > 0)
											toAdd.AddRange(trimmedFirst);
										else
											toAdd.Add(extended[0]);
										if (!first)
											toAdd.Add(otherExtended[0]);
									}
								}
						}
						else
						{
							List<Entity> trimmed = TrimAtIntersection(firstEntity as ICurve, secondEntity as ICurve, firstPt);
							if (trimmed.Count > 0)
								toAdd.AddRange(trimmed);
							else
								toAdd.Add(firstEntity.Clone() as Entity);
							if (!first)
							{
								trimmed = TrimAtIntersection(secondEntity as ICurve, firstEntity as ICurve, secondPt);
								if (trimmed.Count > 0)
									toAdd.AddRange(trimmed);
								else
									toAdd.Add(secondEntity.Clone() as Entity);
							}
						}
						// With nothing to add, nothing is removed either, so a failed adjust
						// leaves the model as it was.
						if (toAdd.Count == 0)
							toRemove.Clear();
					}
			if (applySwap)
			{
				for (int i = toAdd.Count - 1; i >= 0; i--)
				{
					reversed.Add(toAdd[i]);
				}
				return (toRemove, reversed);
			}
			return (toRemove, toAdd);
		}

		/// <summary>
		/// Splits the curve at every point where it meets other and keeps only the piece whose
		/// index SplitNearestEnd gives for pickPoint. The list is empty if the split fails.
		/// </summary>
		private static List<Entity> TrimAtIntersection(ICurve curve, ICurve other, Point3D pickPoint)
		{
			List<Entity> piece = new List<Entity>();
			Point3D[] intersections = Utility.Intersection(curve, other);
			List<Point3D> intersectionList = new List<Point3D>();
			for (int i = 0; i < intersections.Length; i++)
			{
				intersectionList.Add(intersections[i]);
			}
			(List<Point3D>, int) tuple = TrimPartMaker.SplitNearestEnd(curve, intersectionList, pickPoint);
			List<Point3D> splitPoints = tuple.Item1;
			int pieceIndex = tuple.Item2;
			if (curve.SplitBy(splitPoints, out var results))
			{
				for (int j = 0; j < results.Count(); j++)
					if (j == pieceIndex)
						piece.Add(results[j] as Entity);
			}
			return piece;
		}

		internal override void Preview(ModelDesign md, ModelViewport vp, Point3D point, System.Drawing.Point mouseLocation)
		{
			md.TempEntities.Clear();
			Entity entity = md.NearEntity();
			if (entity != null)
				if (selEntities[0] != null)
					if (selPoints[0] != null)
					{
						// The entity under the cursor stands in for the second pick and the cursor
						// position for its point, so the result shows before the click.
						var (item, toAdd) = AdjustEntities(selEntities[0], selPoints[0], entity, point, First, false);
						foreach (Entity item2 in toAdd)
						{
							Entity entity2 = item2;
							if (item2 is ICurve)
								entity2 = (item2 as ICurve).ConvertToLinearPath(0.01);
							entity2.Selectable = false;
							md.TempEntities.Add(entity2, md.Maker.PreviewColor);
						}
						md.Invalidate();
					}
		}
	}
}
