using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using XGSLabData;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Drawing helpers. Points and entities are kept in metres; with the flag set they are shown
    /// in feet: FN converts a stored point for the drawing, CN a drawn point back to metres, UN a
    /// point or an entity for the drawing.
    /// </summary>
    public static partial class YSN
    {
        public static Point3D FN(Point3D point, bool toFeet)
        {
            return new Point3D(UnitConverter.MetersToFeet(point.X, !toFeet), UnitConverter.MetersToFeet(point.Y, !toFeet), UnitConverter.MetersToFeet(point.Z, !toFeet));
        }

        public static Point3D CN(Point3D point, bool fromFeet)
        {
            return new Point3D(UnitConverter.FeetToMeters(point.X, !fromFeet), UnitConverter.FeetToMeters(point.Y, !fromFeet), UnitConverter.FeetToMeters(point.Z, !fromFeet));
        }

        public static Point3D UN(Point3D point, bool toFeet)
        {
            return FN(point, toFeet);
        }

        /// <summary>
        /// The conductor as a line in stored units, from its start to its end point, or from the end
        /// to the start when reversed is set (a symbol is anchored at its line's start point, so the
        /// end site's symbol is built on the reversed line).
        /// </summary>
        public static Line O(Conductors conductor, bool reversed)
            => LineOf(conductor.ly_Xs, conductor.ly_Ys, conductor.ly_Zs, conductor.ly_Xe, conductor.ly_Ye, conductor.ly_Ze, reversed);

        /// <summary>The line from the start to the end point, or from the end to the start when reversed.</summary>
        private static Line LineOf(double xs, double ys, double zs, double xe, double ye, double ze, bool reversed)
        {
            Point3D start = new Point3D(xs, ys, zs);
            Point3D end = new Point3D(xe, ye, ze);
            return reversed ? new Line(end, start) : new Line(start, end);
        }

        /// <summary>True when the two points lie within the tolerance of each other.</summary>
        public static bool O(Point3D a, Point3D b, double tolerance)
        {
            return a.DistanceTo(b) <= tolerance;
        }

        /// <summary>The conductor whose segment passes nearest the point (null for an empty list).</summary>
        public static Conductors O(List<Conductors> conductors, Point3D point)
        {
            Conductors nearest = null;
            double best = double.MaxValue;
            foreach (Conductors c in conductors)
            {
                double dx = c.ly_Xe - c.ly_Xs, dy = c.ly_Ye - c.ly_Ys, dz = c.ly_Ze - c.ly_Zs;
                double len2 = dx * dx + dy * dy + dz * dz;
                double t = len2 > 0 ? ((point.X - c.ly_Xs) * dx + (point.Y - c.ly_Ys) * dy + (point.Z - c.ly_Zs) * dz) / len2 : 0;
                t = Math.Max(0, Math.Min(1, t));
                double ex = c.ly_Xs + t * dx - point.X, ey = c.ly_Ys + t * dy - point.Y, ez = c.ly_Zs + t * dz - point.Z;
                double d = ex * ex + ey * ey + ez * ez;
                if (d < best)
                {
                    best = d;
                    nearest = c;
                }
            }
            return nearest;
        }

        /// <summary>Scales the entity itself (about the origin) and returns it.</summary>
        public static T UN<T>(T entity, bool toFeet) where T : Entity
        {
            if (toFeet)
                entity.Scale(Point3D.Origin, UnitConverter.MetersToFeet(1.0, false));
            return entity;
        }

        /// <summary>
        /// The points of a result table with one point per row, x, y, z in the first three columns
        /// (the shield results' points, active points and shield points, whose rows
        /// AC_SHIELD_ADV.SavePointsAsOBJ writes as x,y,z).
        /// </summary>
        public static IEnumerable<Point3D> O(float[,] points)
        {
            for (int i = 0; i < points.GetLength(0); i++)
            {
                yield return new Point3D(points[i, 0], points[i, 1], points[i, 2]);
            }
        }

        /// <summary>
        /// The vectors of a result table with one vector per row (the shield points' normals, which
        /// SavePointsAsOBJ writes after each point as x,y,z).
        /// </summary>
        public static IEnumerable<Vector3D> kzc(float[,] normals)
        {
            for (int i = 0; i < normals.GetLength(0); i++)
            {
                yield return new Vector3D(normals[i, 0], normals[i, 1], normals[i, 2]);
            }
        }

        /// <summary>
        /// The segment as a line in stored units, from its start to its end point, or reversed, as
        /// O(Conductors, bool) makes a conductor's line (MainWindow.Closures turns the segments into lines so).
        /// </summary>
        public static Line O(Segments segment, bool reversed)
            => LineOf(segment.ly_Xs, segment.ly_Ys, segment.ly_Zs, segment.ly_Xe, segment.ly_Ye, segment.ly_Ze, reversed);
        // The drawing helpers the CAD manager and its windows call.

        /// <summary>Scales each entity for the drawing (UN) and keeps it in the list (the manager's entity conversion).</summary>
        public static void O(List<Entity> entities, bool toFeet)
        {
            foreach (Entity entity in entities)
            {
                UN(entity, toFeet);
            }
        }

        /// <summary>Converts the equipment entities for the drawing (the manager's equipment conversion).</summary>
        public static void O(List<Entity> entities)
        {
            // How the equipment entities are converted is in no file.
            throw new NotSupportedException("YSN.O(List<Entity>): the equipment conversion is in no file.");
        }

        /// <summary>The layers of the project drawing's entities in the given units (the manager's drawing file conversion).</summary>
        public static void O(List<Entity> entities, linearUnitsType units, out devDept.Eyeshot.LayerKeyedCollection layers)
        {
            // Which layers the drawing file's entities are given is in no file.
            throw new NotSupportedException("YSN.O(List<Entity>, linearUnitsType, out LayerKeyedCollection): the drawing file's layers are in no file.");
        }

        /// <summary>The project drawing's entities converted from one unit to another (the manager's drawing file conversion).</summary>
        public static List<Entity> O(List<Entity> entities, linearUnitsType from, linearUnitsType to, devDept.Eyeshot.LayerKeyedCollection layers)
        {
            // How the drawing file's entities are converted with their layers is in no file.
            throw new NotSupportedException("YSN.O(List<Entity>, linearUnitsType, linearUnitsType, ...): the drawing file's conversion is in no file.");
        }

        /// <summary>The entity stored in a stream of the native drawing format (the manager's image records),
        /// read as ModelDesign.LoadDrawingFromStream reads a drawing; null when it can't be read.</summary>
        public static Entity O(System.IO.Stream stream, devDept.Serialization.contentType content)
        {
            var reader = new devDept.Eyeshot.Translators.ReadFile(stream, new devDept.Serialization.FileSerializer(content));
            reader.DoWork();
            return reader.Result && reader.Entities.Length > 0 ? reader.Entities[0] : null;
        }

        /// <summary>The segments of a drawn path (a catenary) as lines, from its first vertex to its last,
        /// or from the last to the first when reversed is set (as O(Conductors, bool)).</summary>
        public static List<Line> O(LinearPath path, bool reversed)
        {
            var lines = new List<Line>();
            Point3D[] v = path.Vertices;
            for (int i = 0; i + 1 < v.Length; i++)
            {
                lines.Add(new Line(v[i], v[i + 1]));
            }
            if (reversed)
            {
                lines.Reverse();
                lines = lines.ConvertAll(l => new Line(l.EndPoint, l.StartPoint));
            }
            return lines;
        }

        /// <summary>Whether a conductor symbol stands at its conductor's start (the symbol windows' start flag; its label is SiteS then).</summary>
        public static bool O(ConductorSymbols symbol)
        {
            // Which ConductorSymbols.Side value means the conductor's start is in no file.
            throw new NotSupportedException("YSN.O(ConductorSymbols): which symbol side is the start is in no file.");
        }
    }
}
