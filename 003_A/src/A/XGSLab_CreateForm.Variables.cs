/*
 * Builds geometry and legend content for the calculation form. CreatePoints turns a builder's
 * point list into markers for RefreshRegionBindings. FindConductorLine and CreateRectangle serve
 * the region double-click. They find the conductor under the cursor and build a rectangle across
 * it, sized from the current Ac, which is then passed to XglDrawBox_OnChangeEntities.
 * RefreshLegend rebuilds the legend from the settings colours and labels each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DevExpress.Utils.Extensions;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XglCadLibrary.Entities;
using PRIROBEXLibrary.Enums;
using Color = System.Drawing.Color;

namespace A
{
	public partial class QJN
	{
		/// <summary>
		/// Line points with fewer than HFX.WN entries become spheres with radius 1/16 of
		/// lineBuilder.Step; for example, Step 2 gives radius 0.125. The spheres are numbered by
		/// ParentID from 0. Every other case, including all region points, becomes one PointCloud.
		/// Markers are coloured by layer, so the looked-up colour only applies to the spheres' own
		/// colour.
		/// </summary>
		private List<Entity> CreatePoints(List<Point3D> points, bool isLine = false)
		{
            List<Entity> entities = new List<Entity>();
			Color color = diy.CadManager.AllLayers.FirstOrDefault(layer => layer.Name == XglCadLayers.XglPPV.ToString())?.Color ?? Color.Red;
			double radius = XglGlobalVars.XglArrowBaseSize;
			if (isLine)
			{
				radius = 0.0625 * this.lineBuilder.Step;
			}
			int parentId = 0;
			bool selectable = (diy.Module == XGSLabModule.JzBusbarMiner);
			// With a null list the ?. comparison is false, so the else branch gets the null list.
			if (isLine && points?.Count < HFX.WN)
			{
				points.ForEach(delegate(Point3D point)
				{
					entities.Add(new XglSphere(point, radius, color)
					{
						ParentID = parentId++,
						Selectable = selectable
					});
				});
			}
			else
			{
				entities.Add(new PointCloud(points));
			}
			foreach (Entity entity in entities)
			{
				entity.LayerName = XglCadLayers.XglPPV.ToString();
				entity.ColorMethod = colorMethodType.byLayer;
			}
			return entities;
		}
		/// <summary>
		/// Conductors match on IdCad equal to the entity's SourceID. A Line uses the first match,
		/// and a LinearPath uses the match that YSN.O picks for the point. Any other entity gives
		/// false.
		/// </summary>
		private bool FindConductorLine(Entity entity, Point3D point, out Line line)
		{
            List<Conductors> list = null;
			line = null;
            IXglEntity xglEntity = entity as IXglEntity;
			if (xglEntity != null)
			{
				list = (from conductor in this.conductors
                       where conductor.IdCad == xglEntity.SourceID
                       select conductor).ToList<Conductors>();
				if (entity is Line)
				{
					if (list != null && list.Any<Conductors>())
					{
						Conductors first = list.First<Conductors>();
						line = first == null ? null : YSN.O(first, false);
					}
				}
				else if (entity is LinearPath)
				{
					Conductors nearest = YSN.O(list, point);
					line = nearest == null ? null : YSN.O(nearest, false);
				}
			}
			return line != null;
		}
		/// <summary>
		/// The plane through point normal to the line meets the line at the foot of the
		/// perpendicular, which becomes the rectangle's centre. Length lies along the line and
		/// width across it. Values come from CurrentAc for T, M or EF; other result types give
		/// null.
		/// </summary>
		private Entity CreateRectangle(Line line, Point3D point)
		{
			Plane plane = new Plane(point, new Vector3D(line.StartPoint, line.EndPoint));
			Point3D intersection = null;
			if (!Utility.LinePlaneIntersection(line.StartPoint, line.EndPoint, plane.Equation, out intersection))
			{
				return null;
			}
			PpvAc ac = this.CurrentAc;
			double length, width;
			switch (this.resultType)
			{
				case EnumPPRes.T:
					length = (double)ac.ac_p_len;
					width = (double)ac.ac_p_width;
					break;
				case EnumPPRes.M:
					length = (double)ac.ac_mf_len;
					width = (double)ac.ac_mf_width;
					break;
				case EnumPPRes.EF:
					length = (double)ac.ac_ef_len;
					width = (double)ac.ac_ef_width;
					break;
				default:
					return null;
			}
			Vector3D[] array = new Vector3D[3];
			array[2] = (Vector3D)line.Direction.Clone();
			// A line that is not parallel to Z is flattened, so the rectangle lies horizontal. A
			// vertical line keeps its direction, and the X axis is used for the cross axis because
			// a cross product with Z would be zero.
			if (Vector3D.Cross(array[2], Vector3D.AxisZ).Length > 0.0)
			{
				array[2].Z = 0.0;
			}
			array[2].Normalize();
			array[0] = Vector3D.Cross(array[2], Vector3D.AxisZ);
			if (array[2] == Vector3D.AxisZ || array[2] == Vector3D.AxisMinusZ)
			{
				array[0] = Vector3D.Cross(array[2], Vector3D.AxisX);
			}
			array[1] = Vector3D.Cross(array[2], array[0]);
			((IEnumerable<Vector3D>)array).ForEach(vector => vector.Normalize());
			Point3D[] array2 = new Point3D[5];
			// For example, a line along +X with centre (0,0,0), width 2 and length 4 gives an
			// across axis of (0,-1,0) and a first corner of (-2,1,0). The fifth corner repeats the
			// first to close the outline.
			array2[0] = intersection - 0.5 * width * array[0] - 0.5 * length * array[2];
			array2[1] = intersection + 0.5 * width * array[0] - 0.5 * length * array[2];
			array2[2] = intersection + 0.5 * width * array[0] + 0.5 * length * array[2];
			array2[3] = intersection - 0.5 * width * array[0] + 0.5 * length * array[2];
			array2[4] = intersection - 0.5 * width * array[0] - 0.5 * length * array[2];
			for (int int_ = 0; int_ < array2.Length; int_++)
			{
				array2[int_] = YSN.FN(array2[int_], !this.IsMeters);
			}
			XglRectangle XglRectangle_ = new XglRectangle(array2, 0);
			XglRectangle_.LayerName = XglCadLayers.XglPPV.ToString();
			XglRectangle_.ColorMethod = colorMethodType.byEntity;
			return XglRectangle_;
		}
		/// <summary>
		/// A new JBN is built on each call. The colour scale runs from the TSV conductor fill, to
		/// grey, to blue, to the MFM fill, and each setting falls back to orange when its key is
		/// missing.
		/// </summary>
		private void RefreshLegend()
		{
            this.legend = new JBN(diy);
			string Caption = (this.isRegion ? ((MainApplication)diy).O.O("Label.RegionCalc") : ((MainApplication)diy).O.O("Label.LinearCalc")).ToUpper();
            IBN header = new IBN
            {
                Caption = Caption,
                ShowGradation = true,
                ShowMesh = true
            };
			Color color = Color.Orange;
			if (diy.Settings.LayerColors.ContainsKey("Settings_Predef_MFM_Fill"))
			{
				color = ColorText.AN(diy.Settings.LayerColors["Settings_Predef_MFM_Fill"]);
			}
			Color color2 = Color.Gray;
			Color color3 = Color.Orange;
			if (diy.Settings.LayerColors.ContainsKey("Settings_Predef_TSV_Cond_Fill"))
			{
				color3 = ColorText.AN(diy.Settings.LayerColors["Settings_Predef_TSV_Cond_Fill"]);
			}
			ColorScale colorRange = new ColorScale(new Color[]
			{
				color3,
				color2,
				Color.Blue,
				color
			}, 4);
			List<object> listObjects = new List<object>();
			listObjects.Add(this.isRegion ? ((MainApplication)diy).O.O("Label.RegionCalc") : ((MainApplication)diy).O.O("Label.LinearCalc"));
			listObjects.Add(((MainApplication)diy).O.O("Label.MaterialMesh"));
			listObjects.Add(this.isRegion ? ((MainApplication)diy).O.O("Label.RegionMesh") : ((MainApplication)diy).O.O("Label.LineMesh"));
			listObjects.Add(((MainApplication)diy).O.O("Label.Gradation"));
			ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
			this.legend.O(new FBN(this.drawBox, header, default(ColorCode), colorRange, new Font("Verdana", 12f), false, units == ProjectUnits.Millimeters, null, this.graph, XglResultExport.CsvSave, listObjects, this.drawBox.Parameters.ShowGrid, this.RN));
		}
	}
}
