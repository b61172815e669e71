/*
 * Runs the shared input and preview flow for two-curve corner operations. It collects an optional
 * length and two curve picks, then hands them to ChFilBaseEntities, which subclasses override to
 * build the result. Here that method returns empty lists, so this class alone changes nothing.
 * Reset clears the picks and the nSelect counter but keeps Length.
 */
using devDept.Eyeshot;
using System;
using System.Drawing;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace TalsaFen.ModelGl.Makers.Modify
{
	// Neu dat gia tri khac 0 thi len thang buoc chon doi tuong
	public class ChFilBaseMaker : ModifyMaker
	{
		protected double Length;

		/// <summary>
		/// Counts the curves picked so far and indexes the next free slot in selEntities and
		/// selPoints.
		/// </summary>
		protected int nSelect;

		protected Entity[] selEntities = new Entity[2];
		protected Point3D[] selPoints = new Point3D[2];

		public ChFilBaseMaker(bool repeat, double length = 0)
			: base(repeat, false, CreateSession(length))
		{
			Length = length;
		}

		private static InputSession CreateSession(double length)
		{
			// A length of 0 puts a DoubleValue step in front of the two picks, so the user is
			// asked for the length.
			if (length == 0)
				return new InputSession(InputSession.InputParamsType.DoubleValue, InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleSelectionEntity);
			else
				return new InputSession(InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleSelectionEntity);
		}

		public override void Reset()
		{
			base.Reset();
			// When FirstExe is false, the session drops the length step, so later runs reuse the
			// Length already entered.
			if (!FirstExe)
				InSession = new InputSession(InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleSelectionEntity);
			nSelect = 0;
			selEntities[0] = null;
			selEntities[1] = null;
			selPoints[0] = null;
			selPoints[1] = null;
		}

		public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
		{
			bool result = true;

			// The length step and the pick steps are told apart by ParamType, not by position, and
			// any other type is rejected.
			if (e.ParamType == InputSession.InputParamsType.DoubleValue)
				Length = e.DoubleValue;
			else if (e.ParamType == InputSession.InputParamsType.SingleSelectionEntity)
			{
				if (e.SelectedEntities.Count > 0)
				{
					if (e.SelectedEntities[0] is ICurve)
					{
						selEntities[nSelect] = e.SelectedEntities[0];
						selPoints[nSelect] = new Point3D(e.Point.X, e.Point.Y, e.Point.Z);
						nSelect++;
					}
					else
						result = false;
				}
				else
					result = false;
			}
			else
				result = false;

			return result;
		}

		protected override void SetModifyProperties(List<Entity> toRemove, List<Entity> toAdd, EntityProperties curProperties)
		{
			// This applies only to two originals and three new entities. Index 0 takes the current
			// properties, index 1 copies the first original and index 2 copies the second.
			if (toRemove.Count == 2)
				if (toAdd.Count == 3)
				{
					var firstProp = new EntityProperties(toRemove[1]);
					var secondProp = new EntityProperties(toRemove[0]);
					firstProp.AssignToEntity(toAdd[2]);
					secondProp.AssignToEntity(toAdd[1]);
					curProperties.AssignToEntity(toAdd[0]);
				}
		}

		protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
		{
			if (selEntities[0] != null)
				if (selEntities[1] != null)
					if (selPoints[0] != null)
						if (selPoints[1] != null)
							return ChFilBaseEntities(selEntities[0], selPoints[0], selEntities[1], selPoints[1], Length);
			return (null, null);
		}

		protected virtual (List<Entity> toRemove, List<Entity> toAdd) ChFilBaseEntities(Entity firstEntity, Point3D firstPt, Entity secondEntity, Point3D secondPt, double len)
		{
			return (new List<Entity>(), new List<Entity>());
		}

		internal override void Preview(ModelDesign md, ModelViewport vp, Point3D point, System.Drawing.Point mouseLocation)
		{
			md.TempEntities.Clear();
			if (nSelect > 0)
			{
				// For a pick box of 5 pixels, halfSize is 2, so the 5-pixel square spans 2 pixels
				// either side of the cursor.
				int halfSize = (md.PickBoxSize - 1) / 2;
				Rectangle pickArea = new Rectangle(md.MouseLocation.X - halfSize, md.MouseLocation.Y - halfSize, md.PickBoxSize, md.PickBoxSize);
				md.GetCrossingEntities(pickArea, true, out var indices, true);
				// The preview runs only when exactly one entity lies under the box, and that
				// entity is used as the second pick.
				if (indices.Count() == 1)
				{
					Entity entity = md.Entities[(indices)[0]];
					var (item, toAdd) = ChFilBaseEntities(selEntities[0], selPoints[0], entity, point, Length);
					foreach (Entity added in toAdd)
					{
						Entity preview = added;
						if (added is ICurve)
						{
							preview = (added as ICurve).ConvertToLinearPath(0.01);
						}
						preview.Selectable = false;
						md.TempEntities.Add(preview, md.Maker.PreviewColor);
					}
					md.Invalidate();
				}
			}
		}
	}
}
