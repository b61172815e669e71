/*
 * Builds triangle meshes that carry a scalar per vertex. The mesh comes either from a rectangular
 * grid of GridNode samples, refined by bilinear interpolation, or from scattered points taken four
 * at a time as quads. It also cuts triangles with a horizontal plane to get contour segments. The
 * ScalarMesh constructor chosen decides the mode, and Build dispatches to BuildFromGrid or
 * BuildFromPoints. Both builders pass every triangle corner through AddVertex, so the vertex,
 * value and index lists stay aligned until Mesh and Nodevalues or FlaggedValues are set. Two
 * Newtonsoft.Json converters write doubles and Point3D coordinates as en-US formatted strings, and
 * the second namespace holds serializable property bags for geometry records.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using XGSLabGlobals.Enums;
using Newtonsoft.Json;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Newtonsoft.Json.Linq;
using System.Linq;
using ValvoZa.Classes.Graphic;
using XglCadLibrary.Entities;
using System.Drawing;

namespace A
{
    /// <summary>
    /// Holds either gridded input (gridInfo and gridNodes) or scatteredPoints, set by different
    /// constructors and never both; Mesh and Nodevalues or FlaggedValues stay null until a Build
    /// run gets past its early returns.
    /// </summary>
    internal class ScalarMesh : KL
    {
        private bool isGridded = false;
        private Mesh mesh;
        private List<double> nodeValues;
        /// <summary>
        /// Filled instead of nodeValues when the grid holds DSN nodes; entry k pairs the scalar and
        /// Flag of Mesh vertex k.
        /// </summary>
        private List<(double value, uint flag)> flaggedValues;
        private readonly ResultAreaFrame gridInfo;
        /// <summary>
        /// Coarse samples indexed [row, col]: moving to row + 1 steps StepWidth along Y, and moving
        /// to col + 1 steps StepLength along X.
        /// </summary>
        private readonly GridNode[,] gridNodes;
        private readonly IBN settings;
        /// <summary>
        /// Null for the gridded constructor; the scattered constructor pairs source.Points[i] with
        /// source.Values[i] for each point index.
        /// </summary>
        private readonly List<VBN> scatteredPoints;

        internal ScalarMesh(IBN settings, ResultAreaFrame gridInfo, GridNode[,] gridNodes)
        {
            this.settings = settings;
            this.gridInfo = gridInfo;
            this.gridNodes = gridNodes;
            IsGridded = true;
        }

        internal ScalarMesh(IBN settings, PointRGB_Value source)
        {
            this.settings = settings;
            IsGridded = false;

            scatteredPoints = new List<VBN>(source.Points.Count);
            for (int i = 0; i < source.Points.Count; i++)
                scatteredPoints.Add(new VBN((Point3D)source.Points[i], source.Values[i]));
        }

        public IBN Settings => settings;

        internal bool IsGridded
        {
            get => isGridded;
            private set => isGridded = value;
        }

        internal bool IsScattered => !IsGridded;

        internal Mesh Mesh
        {
            get => mesh;
            private set => mesh = value;
        }

        internal List<double> Nodevalues
        {
            get => nodeValues;
            private set => nodeValues = value;
        }

        internal List<(double value, uint flag)> FlaggedValues
        {
            get => flaggedValues;
            private set => flaggedValues = value;
        }

        /// <summary>
        /// Decided from node [0, 0] alone: the lifted comparison gives false when gridNodes is null
        /// (the scattered case) or has no rows, and when it is true the builders treat every node
        /// as a DSN.
        /// </summary>
        private bool HasFlags => gridNodes?.GetLength(0) > 0 && gridNodes[0, 0] is DSN;

        /// <summary>
        /// In scattered mode with no points this returns false and leaves Mesh null; message is
        /// handed unchanged to whichever builder runs.
        /// </summary>
        internal bool Build(string message = "")
        {
            if (IsGridded)
                return BuildFromGrid(message);

            var points = new List<Point3D>(scatteredPoints.Count);
            for (int i = 0; i < scatteredPoints.Count; i++)
                points.Add((Point3D)scatteredPoints[i]);

            if (scatteredPoints.Any())
                return BuildFromPoints(points, scatteredPoints.Select(point => (double)point.Value).ToList(), message);
            else
                return false;
        }

        /// <summary>
        /// Refines each coarse cell into a finer grid of interpolated nodes, then triangulates
        /// every fine cell as a four-triangle fan whose vertex Z comes from settings.ValueToHeight.
        /// </summary>
        private bool BuildFromGrid(string message = "")
        {
            if (settings == null)
                return false;

            List<Point3D> vertices = new List<Point3D>();
            List<IndexTriangle> triangles = new List<IndexTriangle>();

            // FrazL and FrazW scale the subdivision by step size relative to the longer side of
            // the area: with FrazL 100, StepLength 2 and maxSize 50, the result is 100*2/50 = 4
            // fine steps per cell along its length, and Ceiling lifts any positive fraction to at
            // least 1.
            double maxSize = Math.Max(gridInfo.Length, gridInfo.Width);
            int lengthDivisions = (int)Math.Ceiling(settings.FrazL * gridInfo.StepLength / maxSize);
            int widthDivisions = (int)Math.Ceiling(settings.FrazW * gridInfo.StepWidth / maxSize);
            // Neighbouring cells share their boundary fine nodes, hence (n - 1) * divisions + 1: 3
            // coarse rows with 4 divisions give 9 fine rows.
            int rowCount = (gridNodes.GetLength(0) - 1) * widthDivisions + 1;
            int columnCount = (gridNodes.GetLength(1) - 1) * lengthDivisions + 1;

            GridNode[,] fineNodes = new GridNode[rowCount, columnCount];

            float stepWidth = (float)gridInfo.StepWidth;
            float stepLength = (float)gridInfo.StepLength;

            // Stays 0 for the whole run unless HasFlags is true.
            uint flag = 0;

            for (int row = 0; row < gridNodes.GetLength(0) - 1; row++)
            {
                for (int col = 0; col < gridNodes.GetLength(1) - 1; col++)
                {
                    float baseValue = (float)gridNodes[row, col].Scalar;

                    // Finite-difference slopes along X and Y, computed from corner [row, col]
                    // toward its two neighbours.
                    float slopeLength = (float)(gridNodes[row, col + 1].Scalar - gridNodes[row, col].Scalar) / stepLength;
                    float slopeWidth = (float)(gridNodes[row + 1, col].Scalar - gridNodes[row, col].Scalar) / stepWidth;
                    // The mixed term makes the patch bilinear: at dx = stepLength and dy =
                    // stepWidth the formula gives v00 + (v01 - v00) + (v10 - v00) + (v00 + v11 -
                    // v01 - v10) = v11, so all four corner values are reproduced.
                    float twist = (float)(gridNodes[row, col].Scalar + gridNodes[row + 1, col + 1].Scalar - (gridNodes[row, col + 1].Scalar + gridNodes[row + 1, col].Scalar)) / (stepLength * stepWidth);
                    // Every fine node of a cell takes the Flag of the cell's [row, col] corner;
                    // flags are copied, not interpolated.
                    if (HasFlags)
                        flag = (gridNodes[row, col] as DSN)?.Flag ?? 0;

                    for (int i = 0; i <= widthDivisions; i++)
                    {
                        for (int j = 0; j <= lengthDivisions; j++)
                        {
                            // i steps along the width (Y) and j along the length (X), both running
                            // 0..divisions inclusive, so each shared cell edge is generated by
                            // both neighbouring cells.
                            float dy = i * (stepWidth / widthDivisions);
                            float dx = j * (stepLength / lengthDivisions);

                            float value = baseValue + slopeLength * dx + slopeWidth * dy + twist * dx * dy;

                            float x = (float)(gridNodes[row, col].X + dx);
                            float y = (float)(gridNodes[row, col].Y + dy);

                            int fineRow = row * widthDivisions + i;
                            int fineCol = col * lengthDivisions + j;

                            GridNode node;

                            if (HasFlags)
                                node = new DSN(fineRow, fineCol, x, y, value, flag);
                            else
                                node = new GridNode(fineRow, fineCol, x, y, value);

                            // The first write wins, so nodes on a shared edge come from the cell
                            // with the lower row or column, including its flag. The bounds check
                            // keeps indices inside fineNodes.
                            if (fineRow < fineNodes.GetLength(0) && fineCol < fineNodes.GetLength(1) && fineNodes[fineRow, fineCol] == null)
                                fineNodes[fineRow, fineCol] = node;
                        }
                    }
                }
            }

            // A List<object> because it holds doubles or (double, uint) tuples depending on
            // HasFlags; it is cast to the matching typed list at the end.
            List<object> values = new List<object>();
            List<uint> indices = new List<uint>();

            try
            {
                UBN lookup = new UBN();
                // Index of the last fine row that still starts a cell, because each cell also
                // reads row + 1.
                int lastRow = fineNodes.GetLength(0) - 2;

                base.XN(lastRow, 0, message);
                for (int row = 0; row < fineNodes.GetLength(0) - 1; row++)
                {
                    for (int col = 0; col < fineNodes.GetLength(1) - 1; col++)
                    {
                        // Corner naming: 00 is (row, col), 10 is (row + 1, col), 11 is (row + 1,
                        // col + 1) and 01 is (row, col + 1).
                        GridNode node00 = fineNodes[row, col];
                        // The vertex Z is the value mapped through settings.ValueToHeight, while the raw
                        // value travels with the vertex.
                        double height = settings.ValueToHeight(node00.Scalar);

                        VBN vertex00;
                        if (HasFlags)
                            vertex00 = new VBN(node00.X, node00.Y, height, new ValueTuple<double, uint>(node00.Scalar, (node00 as DSN).Flag));
                        else
                            vertex00 = new VBN(node00.X, node00.Y, height, node00.Scalar);

                        GridNode node10 = fineNodes[row + 1, col];
                        height = settings.ValueToHeight(node10.Scalar);

                        VBN vertex10 = null;
                        if (HasFlags)
                            vertex10 = new VBN(node10.X, node10.Y, (float)height, new ValueTuple<double, uint>(node10.Scalar, (node10 as DSN).Flag));
                        else
                            vertex10 = new VBN(node10.X, node10.Y, (float)height, node10.Scalar);

                        GridNode node11 = fineNodes[row + 1, col + 1];
                        height = settings.ValueToHeight(node11.Scalar);

                        VBN vertex11 = null;
                        if (HasFlags)
                            vertex11 = new VBN(node11.X, node11.Y, (float)height, new ValueTuple<double, uint>(node11.Scalar, (node11 as DSN).Flag));
                        else
                            vertex11 = new VBN(node11.X, node11.Y, (float)height, node11.Scalar);

                        GridNode node01 = fineNodes[row, col + 1];
                        height = settings.ValueToHeight(node01.Scalar);

                        VBN vertex01 = null;
                        if (HasFlags)
                            vertex01 = new VBN(node01.X, node01.Y, (float)height, new ValueTuple<double, uint>(node01.Scalar, (node01 as DSN).Flag));
                        else
                            vertex01 = new VBN(node01.X, node01.Y, (float)height, node01.Scalar);

                        // The centre averages the four corner positions and scalars, so corner
                        // values 1, 2, 3 and 6 give 3. In the flagged case it takes node01's flag.
                        float centerX = (float)((node00.X + node10.X + node11.X + node01.X) / 4.0f);
                        float centerY = (float)((node00.Y + node10.Y + node11.Y + node01.Y) / 4.0f);
                        float centerValue = (float)((node00.Scalar + node10.Scalar + node11.Scalar + node01.Scalar) / 4.0f);
                        height = settings.ValueToHeight(centerValue);

                        VBN center = null;
                        if (HasFlags)
                            center = new VBN(centerX, centerY, (float)height, new ValueTuple<double, uint>(centerValue, (node01 as DSN).Flag));
                        else
                            center = new VBN(centerX, centerY, (float)height, centerValue);

                        // Twelve calls emit the triangles (centre, 00, 10), (centre, 10, 11),
                        // (centre, 11, 01) and (centre, 01, 00) as consecutive index triples, and
                        // the lookup lets repeated corners map to an index already stored.
                        AddVertex(vertices, indices, values, center, lookup);
                        AddVertex(vertices, indices, values, vertex00, lookup);
                        AddVertex(vertices, indices, values, vertex10, lookup);
                        AddVertex(vertices, indices, values, center, lookup);
                        AddVertex(vertices, indices, values, vertex10, lookup);
                        AddVertex(vertices, indices, values, vertex11, lookup);
                        AddVertex(vertices, indices, values, center, lookup);
                        AddVertex(vertices, indices, values, vertex11, lookup);
                        AddVertex(vertices, indices, values, vertex01, lookup);
                        AddVertex(vertices, indices, values, center, lookup);
                        AddVertex(vertices, indices, values, vertex01, lookup);
                        AddVertex(vertices, indices, values, vertex00, lookup);
                    }

                    // base.XN is called with the fine row extent and the current row on every
                    // tenth row and on lastRow.
                    if (row % 10 == 0 || row == lastRow)
                        base.XN(fineNodes.GetLength(0) - 1, row, message);
                }

                // Each triple is added in reverse order, so triangles get the opposite winding to
                // the emission order above; indices always grows in groups of three here.
                for (int i = 0; i < indices.Count; i += 3)
                    triangles.Add(new IndexTriangle((int)indices[i + 2], (int)indices[i + 1], (int)indices[i]));
            }
            catch (Exception ex)
            {
                // Any failure inside the triangulation becomes an ApplicationException carrying
                // only the prefixed message, without the original exception attached.
                throw new ApplicationException("DbHandler.Mgp : " + ex.Message);
            }
            // The argument-free base.XN call is reached only when no exception was thrown.
            base.XN();
            Mesh = new Mesh(vertices, triangles);
            // values is cast to the list type matching HasFlags, the same test that decided what
            // AddVertex stored.
            if (HasFlags)
               FlaggedValues = values.Cast<ValueTuple<double, uint>>().ToList();
            else
                Nodevalues = values.Cast<double>().ToList();

            // Both the list and Mesh were just assigned non-null values, so reaching this line
            // returns true; false comes only from the null settings check at the top.
            return ((HasFlags ? FlaggedValues != null : Nodevalues != null) && Mesh != null) ? true : false;
        }

        /// <summary>
        /// Adds an index for one triangle corner. When lookup.O(vertex, out existingIndex) returns
        /// false, the vertex is appended and registered through lookup.O(index, vertex); otherwise
        /// the returned index is reused.
        /// </summary>
        private void AddVertex(List<Point3D> vertices, List<uint> indices, List<object> values, VBN vertex, UBN lookup)
        {
            if (!lookup.O(vertex, out uint existingIndex))
            {
                // The new index is the vertex count before the append, which keeps vertices,
                // values and registered indices in step: values[k] is the value of vertices[k].
                uint index = (uint)vertices.Count;
                indices.Add(index);
                vertices.Add((Point3D)vertex);
                values?.Add(vertex.Value);
                lookup.O(index, vertex);
            }
            else
                indices.Add(existingIndex);
        }

        /// <summary>
        /// Treats the input as consecutive quads of four points each and splits every quad into two
        /// triangles. Vertex Z is each point's own Z, not a ValueToHeight result.
        /// </summary>
        private bool BuildFromPoints(List<Point3D> points, List<double> values, string message = "")
        {
            List<Point3D[]> quads = new List<Point3D[]>();

            Point3D[] quad = new Point3D[4];

            List<double[]> quadValues = new List<double[]>();
            double[] currentValues = new double[4];

            int count = 0;

            foreach (Point3D point in points)
            {
                // A fresh array is started at each multiple of four, so a quad already added to
                // quads is not overwritten by later points.
                if (count % 4 == 0)
                {
                    quad = new Point3D[4];
                    currentValues = new double[4];
                }

                quad[count % 4] = new Point3D(point.X, point.Y, point.Z);
                // values is read by the running point counter, so values[k] belongs to points[k].
                currentValues[count % 4] = values[count];


                // A quad is kept only once its fourth corner arrives, so leftover points are
                // dropped: 10 points give 2 quads, and the last 2 points are ignored.
                if (count % 4 == 3)
                {
                    quads.Add(quad);
                    quadValues.Add(currentValues);
                }
                count++;
            }

            List<object> vertexValues = new List<object>();
            List<uint> indices = new List<uint>();

            UBN lookup = new UBN();
            List<Point3D> vertices = new List<Point3D>();
            List<IndexTriangle> triangles = new List<IndexTriangle>();

            int quadIndex = 0;
            base.XN(quads.Count, 0, message);

            foreach (Point3D[] corners in quads)
            {
                VBN vertex0 = new VBN(corners[0], quadValues[quadIndex][0]);
                VBN vertex1 = new VBN(corners[1], quadValues[quadIndex][1]);
                VBN vertex2 = new VBN(corners[2], quadValues[quadIndex][2]);
                VBN vertex3 = new VBN(corners[3], quadValues[quadIndex][3]);

                // Each quad becomes triangles (0, 1, 2) and (2, 3, 0), which relies on the corners
                // being listed in order around the quad.
                AddVertex(vertices, indices, vertexValues, vertex0, lookup);
                AddVertex(vertices, indices, vertexValues, vertex1, lookup);
                AddVertex(vertices, indices, vertexValues, vertex2, lookup);
                AddVertex(vertices, indices, vertexValues, vertex2, lookup);
                AddVertex(vertices, indices, vertexValues, vertex3, lookup);
                AddVertex(vertices, indices, vertexValues, vertex0, lookup);

                quadIndex++;

                // base.XN is called after every 100th quad and after the final one.
                if (((quadIndex % 100 != 0) && (quadIndex < quads.Count)))
                    continue;

                base.XN(quads.Count, quadIndex, message);
            }

            for (int i = 0; i < indices.Count; i += 3)
                triangles.Add(new IndexTriangle((int)indices[i + 2], (int)indices[i + 1], (int)indices[i]));

            // With fewer than four points no quad forms, so this assigns an empty mesh and still
            // returns true.
            Nodevalues = vertexValues.Cast<double>().ToList();
            Mesh = new Mesh(vertices, triangles);
            base.XN();

            return (Nodevalues != null && Mesh != null) ? true : false;
        }

        /// <summary>
        /// Cuts each triangle with the horizontal plane Z = level and returns one coloured line per
        /// triangle that the plane crosses.
        /// </summary>
        internal static List<XglLine> GetContourLines(List<Point3D[]> triangles, double level, Color color)
        {
            List<XglLine> lines = new List<XglLine>();
            foreach (var triangle in triangles)
            {
                double centerX = (triangle[0].X + triangle[1].X + triangle[2].X) / 3.0;
                double centerY = (triangle[0].Y + triangle[1].Y + triangle[2].Y) / 3.0;
                // With a vertical normal, the centroid's X and Y do not change the plane, so only
                // level matters.
                Point3D planePoint = new Point3D(centerX, centerY, level);
                Point3D normal = new Point3D(0, 0, 1);
                Point3D[] segment = IntersectPlane(triangle, normal, planePoint);

                if (segment != null)
                {
                    Point3D start = segment[0];
                    Point3D end = segment[1];
                    // The line goes on the LevelContours layer with colorMethodType.byLayer, while
                    // color is also stored on the entity.
                    XglLine line = new XglLine(start, end) { LayerName = XglAreaLayers.LevelContours.ToString(), ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byLayer, Color = color };
                    lines.Add(line);
                }
            }
            return lines;
        }

        /// <summary>
        /// Returns the two points where the plane crosses the triangle's edges, or null when all
        /// three vertices lie on the same side.
        /// </summary>
        private static Point3D[] IntersectPlane(Point3D[] triangle, Point3D normal, Point3D planePoint)
        {
            double nx, ny, nz, offset, length;
            double[] distances = new double[3];
            Point3D first = new Point3D();
            Point3D second = new Point3D();

            // The distances use the normalized normal while offset uses the raw one; the two match
            // for the unit normal GetContourLines passes.
            length = Math.Sqrt(normal.X * normal.X + normal.Y * normal.Y + normal.Z * normal.Z);
            nx = normal.X / length;
            ny = normal.Y / length;
            nz = normal.Z / length;
            offset = -(normal.X * planePoint.X + normal.Y * planePoint.Y + normal.Z * planePoint.Z);

            distances[0] = nx * triangle[0].X + ny * triangle[0].Y + nz * triangle[0].Z + offset;
            distances[1] = nx * triangle[1].X + ny * triangle[1].Y + nz * triangle[1].Z + offset;
            distances[2] = nx * triangle[2].X + ny * triangle[2].Y + nz * triangle[2].Z + offset;

            // A vertex lying exactly on the plane counts as non-negative, so a triangle touching
            // the plane from above returns null.
            if ((distances[0] >= 0.0 && distances[1] >= 0.0 && distances[2] >= 0.0) || (distances[0] < 0.0 && distances[1] < 0.0 && distances[2] < 0.0))
                return null;

            // Finds the vertex whose sign differs from both others and interpolates along its two
            // edges with P - d * (Q - P) / (dQ - d), the linear zero crossing: a lone vertex at Z
            // 0 with d = -2 and an edge end at Z 4 with d = 2 give fraction 0.5 and Z 2.
            if (Math.Sign(distances[0]) != Math.Sign(distances[1]) && Math.Sign(distances[0]) != Math.Sign(distances[2]))
            {
                first.X = triangle[0].X - distances[0] * (triangle[2].X - triangle[0].X) / (distances[2] - distances[0]);
                first.Y = triangle[0].Y - distances[0] * (triangle[2].Y - triangle[0].Y) / (distances[2] - distances[0]);
                first.Z = triangle[0].Z - distances[0] * (triangle[2].Z - triangle[0].Z) / (distances[2] - distances[0]);
                second.X = triangle[0].X - distances[0] * (triangle[1].X - triangle[0].X) / (distances[1] - distances[0]);
                second.Y = triangle[0].Y - distances[0] * (triangle[1].Y - triangle[0].Y) / (distances[1] - distances[0]);
                second.Z = triangle[0].Z - distances[0] * (triangle[1].Z - triangle[0].Z) / (distances[1] - distances[0]);

                return new[] { first, second };
            }

            if (Math.Sign(distances[1]) != Math.Sign(distances[0]) && Math.Sign(distances[1]) != Math.Sign(distances[2]))
            {
                first.X = triangle[1].X - distances[1] * (triangle[2].X - triangle[1].X) / (distances[2] - distances[1]);
                first.Y = triangle[1].Y - distances[1] * (triangle[2].Y - triangle[1].Y) / (distances[2] - distances[1]);
                first.Z = triangle[1].Z - distances[1] * (triangle[2].Z - triangle[1].Z) / (distances[2] - distances[1]);
                second.X = triangle[1].X - distances[1] * (triangle[0].X - triangle[1].X) / (distances[0] - distances[1]);
                second.Y = triangle[1].Y - distances[1] * (triangle[0].Y - triangle[1].Y) / (distances[0] - distances[1]);
                second.Z = triangle[1].Z - distances[1] * (triangle[0].Z - triangle[1].Z) / (distances[0] - distances[1]);

                return new[] { first, second };
            }

            // Math.Sign gives 0 for a vertex on the plane. For distances (0, 0, -1) vertex 2 is
            // the lone one, and the interpolation lands exactly on vertices 0 and 1, returning
            // that edge.
            if (Math.Sign(distances[2]) != Math.Sign(distances[0]) && Math.Sign(distances[2]) != Math.Sign(distances[1]))
            {
                first.X = triangle[2].X - distances[2] * (triangle[0].X - triangle[2].X) / (distances[0] - distances[2]);
                first.Y = triangle[2].Y - distances[2] * (triangle[0].Y - triangle[2].Y) / (distances[0] - distances[2]);
                first.Z = triangle[2].Z - distances[2] * (triangle[0].Z - triangle[2].Z) / (distances[0] - distances[2]);
                second.X = triangle[2].X - distances[2] * (triangle[1].X - triangle[2].X) / (distances[1] - distances[2]);
                second.Y = triangle[2].Y - distances[2] * (triangle[1].Y - triangle[2].Y) / (distances[1] - distances[2]);
                second.Z = triangle[2].Z - distances[2] * (triangle[1].Z - triangle[2].Z) / (distances[1] - distances[2]);

                return new[] { first, second };
            }

            return null;
        }
    }

    /// <summary>
    /// Handles double and double?. ReadJson hands existingValue back unchanged, so only the writing
    /// side shapes the JSON.
    /// </summary>
    public class DoubleStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(double) || objectType == typeof(double?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return existingValue;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var doubleValue = (double)value;
            // The en-US culture fixes the decimal separator as a period whatever the thread
            // culture is, and writing a string makes the number a quoted JSON string, so 1.5 is
            // written as "1.5".
            writer.WriteValue(doubleValue.ToString(CultureInfo.GetCultureInfo("en-US")));
        }
    }

    /// <summary>
    /// Maps Point3D to a three-element JSON array [X, Y, Z].
    /// </summary>
    public class Point3DConverter : JsonConverter<Point3D>
    {
        public override Point3D ReadJson(JsonReader reader, Type objectType, Point3D existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Anything other than an array of exactly three elements, including a null token, ends
            // in JsonSerializationException.
            if (reader.TokenType == JsonToken.StartArray)
            {
                JArray array = JArray.Load(reader);
                if (array.Count == 3)
                {
                    double x = array[0].Value<double>();
                    double y = array[1].Value<double>();
                    double z = array[2].Value<double>();
                    return new Point3D(x, y, z);
                }
            }
            throw new JsonSerializationException("Expected an array with 3 elements for Point3D.");
        }

        public override void WriteJson(JsonWriter writer, Point3D value, JsonSerializer serializer)
        {
            // Coordinates are written as en-US strings rather than JSON numbers, matching
            // DoubleStringConverter.
            writer.WriteStartArray();
            writer.WriteValue(value.X.ToString(CultureInfo.GetCultureInfo("en-US")));
            writer.WriteValue(value.Y.ToString(CultureInfo.GetCultureInfo("en-US")));
            writer.WriteValue(value.Z.ToString(CultureInfo.GetCultureInfo("en-US")));
            writer.WriteEndArray();
        }
    }
}

namespace XGSLab.Classes.Xgl
{
    /// <summary>
    /// These records have public parameterless constructors and settable properties, so serializers
    /// can create and fill them. This one is a circle given by its plane, centre point and radius.
    /// </summary>
    [Serializable]
    public class CircleInfos
    {
        public CircleInfos() { }

        public PlaneEquation PlaneEquation { get; set; }

        public Pnt3D Center { get; set; }

        public double Radius { get; set; }
    }

    /// <summary>
    /// An arc defined by three points: start, a point along the arc and end.
    /// </summary>
    [Serializable]
    public class ArcInfos
    {
        public ArcInfos() { }

        public Pnt3D Start { get; set; }
        public Pnt3D Mid { get; set; }
        public Pnt3D End { get; set; }
    }

    [Serializable]
    public class LineInfos
    {
        public LineInfos() { }

        public Pnt3D Start { get; set; }
        public Pnt3D End { get; set; }
    }

    /// <summary>
    /// A catenary stored as its two end points plus the A value, with no derived data.
    /// </summary>
    [Serializable]
    public class CatenaryInfos
    {
        public CatenaryInfos() { }

        public Pnt3D Start { get; set; }
        public Pnt3D End { get; set; }
        public double A { get; set; }
    }

    /// <summary>
    /// Lines starts as an empty list rather than null, so a new instance can be appended to
    /// directly.
    /// </summary>
    [Serializable]
    public class PolyInfos
    {
        public PolyInfos() { }

        public List<LineInfos> Lines { get; set; } = new List<LineInfos>();
    }

    /// <summary>
    /// Label defaults to an empty string, while SymbolType stays null until set.
    /// </summary>
    [Serializable]
    public class SymbolInfos
    {
        public SymbolInfos() { }

        public string SymbolType { get; set; }
        public string Label { get; set; } = "";
        public Pnt3D Anchor { get; set; }
        public double RotationAngleXY { get; set; }
        public double RotationPitch { get; set; }
        public int LinkedIdCad { get; set; }
        public int LinkedIdCond { get; set; }
    }

    [Serializable]
    public class ConnectionInfos
    {
        public ConnectionInfos() { }

        public Pnt3D Start { get; set; }
        public Pnt3D End { get; set; }

        public int From { get; set; }
        public int FromStart { get; set; }

        public int To { get; set; }
        public int ToStart { get; set; }
    }

    /// <summary>
    /// A serializable mirror of Point3D: each conversion copies X, Y and Z into a new object, so
    /// later edits to one do not reach the other.
    /// </summary>
    [Serializable]
    public class Pnt3D
    {
        public Pnt3D() { }

        public Pnt3D(Point3D Pnt) { X = Pnt.X; Y = Pnt.Y; Z = Pnt.Z; }

        public Pnt3D(double _X, double _Y, double _Z) { X = _X; Y = _Y; Z = _Z; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3D ToPoint3D() => new Point3D(X, Y, Z);

        /// <summary>ToPoint3D under the name CadManager's loaders call it by.</summary>
        public Point3D O() => ToPoint3D();
    }

    /// <summary>
    /// Alpha, Beta and Gamma are float while every size is double, and the Color and EdgeColor
    /// strings stay null unless assigned.
    /// </summary>
    [Serializable]
    public class ShapeInfos
    {
        public ShapeInfos() { }

        public string Name { get; set; }
        public int ShapeParts { get; set; }
        public int ShapeType { get; set; }
        public Pnt3D Location { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double Height { get; set; }
        public double Radius { get; set; }
        public float Alpha { get; set; }
        public float Beta { get; set; }
        public float Gamma { get; set; }
        public string Color { get; set; }
        public string EdgeColor { get; set; }
        public double X1 { get; set; }
        public double X2 { get; set; }
        public bool Visible { get; set; }
        public int Division { get; set; }
        public bool IsSoilPart { get; set; }
        public string Stream { get; set; }
    }
}
