/*
 * Builds the soil zone entities for the model's zone view and keeps them in SoilZones. These are
 * lines converted from the boundaries that XEX.O returns for the model's zone points, the Cloud of
 * a DJX surface over those points, and one text label per zone. Construction and Refresh rerun the
 * whole build, which replaces both lists and records for IsActive whether there were at least two
 * zone points. Lines lying along the volume's outer edges are dropped, and the remaining line ends
 * are snapped together before the cloud and labels are appended. IntersectsZoneLines tests other
 * entities against the lines that remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Triangulation;
using devDept.Geometry;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public class TZN
    {
        private readonly IApplication model;
        private bool noTransform;
        private bool hasZones;
        private List<Entity> soilZones;
        private List<Point3D> zonePoints;

        public TZN(IApplication model, bool useTransform = true)
        {
            this.model = model;
            this.noTransform = !useTransform;
            this.hasZones = this.BuildSoilZones();
        }

        public bool IsActive => IsZoneViewActive();

        public List<Entity> SoilZones
        {
            get => soilZones;
            private set => soilZones = value;
        }

        public List<Point3D> XglZonePoints
        {
            get => zonePoints;
            private set => zonePoints = value;
        }

        private bool BuildSoilZones()
        {
            var zoneItems = YB.ksm(model);
            var points = BVN.O(zoneItems);

            var regions = XEX.O(points);
            var volume = YB.krs(model);
            var bounds = new PlotArea(0, 0, 5000, 5000);
            var boundaries = XEX.O(points, regions, volume, bounds, 1e-08);

            // Both lists are replaced rather than cleared, so a list fetched before a Refresh
            // keeps the old entities.
            this.XglZonePoints = new List<Point3D>();
            this.SoilZones = new List<Entity>();
            points.ForEach(this.AddZonePoint);
            boundaries.ForEach(this.AddZoneLine);
            this.SoilZones.ForEach(entity => entity.ColorMethod = colorMethodType.byEntity);
            // Edge removal runs before snapping, so no end is snapped onto a line that is about to
            // be dropped. Both steps run before the cloud and labels are appended, so they see
            // only the zone lines and points added above.
            this.RemoveBoundaryLines(volume);
            this.SnapLineEnds(40);
            var surface = new DJX();

            surface.XN(this.XglZonePoints.Cast<Point3D>().ToList(), (List<Vector3D>)null, 5f);
            this.SoilZones.AddRange(surface.Cloud);
            this.AddZoneLabels(zoneItems);
            // True with two or more zone points, whatever lines are left.
            return points.Count > 1;
        }

        public void Refresh()
        {
            this.hasZones = this.BuildSoilZones();
        }

        /// <summary>
        /// Only the Line entities in SoilZones are tested, and the first intersection found returns
        /// true. A null SoilZones gives false, and so does an entity that is neither a LinearPath
        /// nor a Line.
        /// </summary>
        public bool IntersectsZoneLines(Entity entity)
        {
            var lines = this.SoilZones?.Where(e => e is Line)?.Cast<Line>()?.ToList();
            if (lines == null) return false;
            foreach (var line in lines)
            {
                if (entity is LinearPath)
                {
                    if (line.IntersectWith((LinearPath)entity, 0, true).Any()) return true;
                    continue;
                }

                if (entity is Line)
                {
                    if (line.IntersectWith((Line)entity, 0, true).Any()) return true;
                    continue;
                }


            }
            return false;

        }

        /// <summary>
        /// Walks backward so that RemoveAt does not shift entries still to be visited. A line is
        /// removed when its ends share an X within tolerance and its start X is within tolerance of
        /// xMin or xMax, or the same holds for Y against yMin or yMax. With a tolerance of 0.01 and
        /// an xMin of 0, a line from (0.005, 3) to (0.002, 9) is removed. Only the start point is
        /// compared with the edge.
        /// </summary>
        private void RemoveBoundaryLines(ValvoZa.Classes.Graphic.VolumeVisualization volume)
        {
            var xMin = ImperialConversion.XN(volume.xd1, this.noTransform);
            var yMin = ImperialConversion.XN(volume.yd1, this.noTransform);
            var xMax = ImperialConversion.XN(volume.xd2, this.noTransform);
            var yMax = ImperialConversion.XN(volume.yd2, this.noTransform);
            var tolerance = ImperialConversion.XN(HFX.NX, this.noTransform);
            for (int i = this.SoilZones.Count - 1; i >= 0; i--)
            {
                var onBoundary = false;
                if (this.SoilZones[i] is Line line)
                {
                    onBoundary = Math.Abs(line.StartPoint.X - line.EndPoint.X) < tolerance && Math.Abs(line.StartPoint.X - xMin) < tolerance;
                    onBoundary |= Math.Abs(line.StartPoint.X - line.EndPoint.X) < tolerance && Math.Abs(line.StartPoint.X - xMax) < tolerance;
                    onBoundary |= Math.Abs(line.StartPoint.Y - line.EndPoint.Y) < tolerance && Math.Abs(line.StartPoint.Y - yMin) < tolerance;
                    onBoundary |= Math.Abs(line.StartPoint.Y - line.EndPoint.Y) < tolerance && Math.Abs(line.StartPoint.Y - yMax) < tolerance;
                }


                if (onBoundary)
                {
                    this.SoilZones.RemoveAt(i);
                    continue;
                }
            }
        }

        /// <summary>
        /// Works on the same Line objects that SoilZones holds, so moving an end changes the entity
        /// itself. Each end of each line is compared with both ends of every line whose dictionary
        /// entry remains, including its own line. An end closer than the tolerance is moved onto a
        /// clone of that point and marked closed. An entry with both ends closed is dropped when it
        /// is next reached, and the ToList copy allows that removal during the loop.
        /// </summary>
        private void SnapLineEnds(double tolerance = 1)
        {
            tolerance = ImperialConversion.XN(tolerance, this.noTransform);
            var lines = this.SoilZones?.Where(e => e is Line)?.Cast<Line>()?.ToList();
            var openEnds = new Dictionary<int, bool[]>();
            int index = 0;
            lines.ForEach(line => openEnds.Add(index++, new[] { true, true }));  //[0]: start point open; [1]: end point open
            Point3D point = null;
            Point3D other = null;

            for (int i = 0; i < lines.Count; i++)
            {
                for (int ii = 0; ii < 2; ii++)
                {
                    if (ii == 0) { point = lines[i].StartPoint; }
                    else { point = lines[i].EndPoint; }

                    foreach (var entry in openEnds.ToList())
                    {
                        if (!entry.Value[0] && !entry.Value[1])
                        {
                            openEnds.Remove(entry.Key);
                            continue;
                        }

                        other = lines[entry.Key].StartPoint;
                        if (point.DistanceTo(other) < tolerance)
                        {
                            // The clone keeps the two lines from sharing one Point3D object, so
                            // moving one end later leaves the other where it is.
                            lines[entry.Key].StartPoint = point.Clone() as Point3D;
                            openEnds[entry.Key][0] = false;
                        }

                        other = lines[entry.Key].EndPoint;
                        if (point.DistanceTo(other) < tolerance)
                        {
                            lines[entry.Key].EndPoint = point.Clone() as Point3D;
                            openEnds[entry.Key][1] = false;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Labels are placed at each zone's X and Y at zero height and are created hidden and not
        /// selectable. They are added after snapping and edge removal, which therefore never see
        /// them.
        /// </summary>
        private void AddZoneLabels(List<SoilZoneItems> zones)
        {
            var plane = new Plane(Point3D.Origin, Vector3D.AxisX, Vector3D.AxisY);
            var font = XglCadLibrary.XglGlobalVars.XglTahomaFont;
            foreach (var zone in zones)
            {
                var position = YSN.FN(new Point3D(zone.X, zone.Y, 0), this.noTransform);
                var label = new Text(plane, position, zone.name, 20, Text.alignmentType.MiddleCenter, font.Name)
                {
                    Billboard = true,
                    Selectable = false,
                    Visible = false,
                    ColorMethod = colorMethodType.byEntity
                };
                this.SoilZones.Add(label);
            }
        }

        /// <summary>
        /// The layer view must be Volume and the zone view AsPlan, and the last build must have
        /// found at least two zone points.
        /// </summary>
        private bool IsZoneViewActive()
        {
            bool active = model.SoilModelLayer == EnumSoilLayers.Volume;
            active &= model.SoilModelZone == EnumSoilZones.AsPlan;

            return hasZones & active;
        }

        private void AddZonePoint(SoilZonePoint point)
        {
            this.XglZonePoints.Add(YSN.FN(point, this.noTransform));
        }

        private void AddZoneLine(JLX boundary)
        {
            this.SoilZones.Add(YSN.UN(YSN.O(boundary, false), this.noTransform));
        }
    }
}
