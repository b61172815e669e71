// Stand-in for devDept Eyeshot (devDept.Eyeshot.Entities): meshes, solids, texts, dimensions and block references; real geometry, no drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Geometry;
using devDept.Serialization;

namespace devDept.Eyeshot.Entities
{
    public interface IFace { }

    public enum booleanFailureType { Success, NoIntersection, Failed }

    public class Mesh : Entity, IFace
    {
        public enum natureType { Plain, Smooth, Shaded, ShadedWithMaterial, MulticolorPlain, MulticolorSmooth, RichPlain, RichSmooth }
        public enum edgeStyleType { Free, Sharp, NoSharpEdges, HiddenInvisible, HiddenByMaterial, None }
        public enum normalAveragingType { None, Averaged, AveragedByAngle, AveragedAll }

        public IndexTriangle[] Triangles { get; set; } = new IndexTriangle[0];
        public Vector3D[] Normals { get; set; } = new Vector3D[0];
        public PointF[] TextureCoords { get; set; } = new PointF[0];
        public natureType MeshNature { get; set; } = natureType.Plain;
        public edgeStyleType EdgeStyle { get; set; } = edgeStyleType.Sharp;
        public normalAveragingType NormalAveragingMode { get; set; } = normalAveragingType.None;
        public selectionFilterType SelectionMode { get; set; } = selectionFilterType.Entity;
        public bool LightWeight { get; set; }

        public Mesh() { }
        public Mesh(natureType nature) { MeshNature = nature; }
        public Mesh(int vertexCount, int triangleCount, natureType nature)
        {
            MeshNature = nature;
            Vertices = new Point3D[vertexCount];
            Triangles = new IndexTriangle[triangleCount];
            TextureCoords = new PointF[vertexCount];
        }
        public Mesh(IList<Point3D> vertices, IList<IndexTriangle> triangles) { Vertices = vertices.ToArray(); Triangles = triangles.ToArray(); TextureCoords = new PointF[Vertices.Length]; UpdateBoundingBox(); }
        public Mesh(Mesh another) : this(another, false) { }
        protected Mesh(Mesh another, bool flag) { CopyFrom(another); }
        public Mesh(MeshSurrogate surrogate) : this(surrogate.Vertices ?? new Point3D[0], surrogate.Triangles ?? new IndexTriangle[0]) { surrogate.CopyCommonTo(this); }

        protected override void CopyGeometryFrom(Entity source)
        {
            var m = (Mesh)source;
            Triangles = (IndexTriangle[])m.Triangles.Clone();
            Normals = m.Normals.Select(v => v == null ? null : (Vector3D)v.Clone()).ToArray();
            TextureCoords = (PointF[])m.TextureCoords.Clone();
            MeshNature = m.MeshNature; EdgeStyle = m.EdgeStyle; NormalAveragingMode = m.NormalAveragingMode;
        }

        /// <summary>One triangle per face (index into Triangles).</summary>
        public IndexTriangle[] Faces { get { return Triangles; } }

        /// <summary>Appends the other mesh's vertices and triangles.</summary>
        public void MergeWith(Mesh other, bool weldVertices = false, bool updateNormals = false)
        {
            int off = Vertices.Length;
            Vertices = Vertices.Concat(other.Vertices.Select(p => (Point3D)p.Clone())).ToArray();
            Triangles = Triangles.Concat(other.Triangles.Select(t => new IndexTriangle(t.V1 + off, t.V2 + off, t.V3 + off))).ToArray();
            TextureCoords = TextureCoords.Concat(other.TextureCoords.Length == other.Vertices.Length ? other.TextureCoords : new PointF[other.Vertices.Length]).ToArray();
            UpdateBoundingBox();
        }

        /// <summary>Box from the origin to (width, depth, height).</summary>
        public static Mesh CreateBox(double width, double depth, double height)
        {
            var v = new List<Point3D>();
            for (int i = 0; i < 8; i++) v.Add(new Point3D((i & 1) != 0 ? width : 0, (i & 2) != 0 ? depth : 0, (i & 4) != 0 ? height : 0));
            int[][] quads = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            var t = quads.SelectMany(q => new[] { new IndexTriangle(q[0], q[1], q[2]), new IndexTriangle(q[0], q[2], q[3]) }).ToList();
            return new Mesh(v, t);
        }

        /// <summary>UV sphere centred at the origin.</summary>
        public static Mesh CreateSphere(double radius, int slices, int stacks)
        {
            var v = new List<Point3D>(); var t = new List<IndexTriangle>();
            for (int i = 0; i <= stacks; i++)
            {
                double phi = Math.PI * i / stacks;
                for (int j = 0; j < slices; j++)
                {
                    double th = 2 * Math.PI * j / slices;
                    v.Add(new Point3D(radius * Math.Sin(phi) * Math.Cos(th), radius * Math.Sin(phi) * Math.Sin(th), radius * Math.Cos(phi)));
                }
            }
            for (int i = 0; i < stacks; i++)
                for (int j = 0; j < slices; j++)
                {
                    int a = i * slices + j, b = i * slices + (j + 1) % slices, c = a + slices, d = b + slices;
                    t.Add(new IndexTriangle(a, c, b)); t.Add(new IndexTriangle(b, c, d));
                }
            return new Mesh(v, t);
        }

        /// <summary>Frustum between two points with the given end radii.</summary>
        public static Mesh CreateCone(double radius1, double radius2, Point3D p1, Point3D p2, int slices, natureType nature = natureType.Plain, edgeStyleType edges = edgeStyleType.Sharp)
        {
            var axis = p2 - p1; var pl = new Plane(p1, axis);
            var v = new List<Point3D>(); var t = new List<IndexTriangle>();
            for (int j = 0; j < slices; j++)
            {
                double th = 2 * Math.PI * j / slices;
                var dir = Math.Cos(th) * pl.AxisX + Math.Sin(th) * pl.AxisY;
                v.Add(p1 + radius1 * dir); v.Add(p2 + radius2 * dir);
            }
            for (int j = 0; j < slices; j++)
            {
                int a = 2 * j, b = a + 1, c = (2 * j + 2) % (2 * slices), d = c + 1;
                t.Add(new IndexTriangle(a, c, b)); t.Add(new IndexTriangle(b, c, d));
            }
            return new Mesh(v, t) { MeshNature = nature, EdgeStyle = edges };
        }

        public static Mesh CreateCylinder(double radius, Point3D p1, Point3D p2, int slices) { return CreateCone(radius, radius, p1, p2, slices); }

        /// <summary>Arrow: a rod along the direction then a cone.</summary>
        public static Mesh CreateArrow(Point3D start, Vector3D direction, double rodRadius, double coneLength, double coneRadius, double rodLength, int slices, natureType nature = natureType.Plain, edgeStyleType edges = edgeStyleType.Sharp)
        {
            var d = (Vector3D)direction.Clone(); d.Normalize();
            var rodEnd = start + rodLength * d;
            var m = CreateCylinder(rodRadius, start, rodEnd, slices);
            m.MergeWith(CreateCone(coneRadius, 0, rodEnd, rodEnd + coneLength * d, slices));
            m.MeshNature = nature; m.EdgeStyle = edges;
            return m;
        }

        /// <summary>Fan triangulation of a planar convex outline (closing point dropped).</summary>
        public static Mesh CreatePlanar(IList<Point3D> outline, object holes, natureType nature = natureType.Plain)
        {
            // The holes argument is ignored here, and the outline is fan-triangulated from its
            // first point, so only convex outlines come out right. The real library also
            // triangulates concave outlines and holes.
            var pts = outline.ToList();
            if (pts.Count > 1 && Point3D.Distance(pts[0], pts[pts.Count - 1]) < 1e-12) pts.RemoveAt(pts.Count - 1);
            var t = new List<IndexTriangle>();
            for (int i = 1; i + 1 < pts.Count; i++) t.Add(new IndexTriangle(0, i, i + 1));
            return new Mesh(pts.Select(p => (Point3D)p.Clone()).ToList(), t) { MeshNature = nature };
        }

        public override EntitySurrogate ConvertToSurrogate() { return new MeshSurrogate(this); }
    }

    /// <summary>A boundary representation kept as its vertices, edges and faces.</summary>
    public class Brep : Entity, IFace
    {
        public class Edge { public ICurve Curve { get; set; } }
        public class Face : IFace { public Mesh Tessellation { get; set; } }
        public class Vertex : Point3D { public Vertex(double x, double y, double z) : base(x, y, z) { } }

        public Edge[] Edges { get; set; } = new Edge[0];
        public Face[] Faces { get; set; } = new Face[0];
        public Face[][] Inners { get; set; } = new Face[0][];

        public Brep() { }
        public Brep(Brep another) : this(another, false) { }
        protected Brep(Brep another, bool flag) { CopyFrom(another); }
        public Brep(BrepSurrogate surrogate) { Vertices = surrogate.Vertices ?? new Point3D[0]; surrogate.CopyCommonTo(this); UpdateBoundingBox(); }
        protected override void CopyGeometryFrom(Entity source)
        {
            var b = (Brep)source;
            Edges = b.Edges.Select(e => new Edge { Curve = (ICurve)((Entity)e.Curve)?.Clone() }).ToArray();
            Faces = b.Faces.ToArray(); Inners = b.Inners.Select(f => f.ToArray()).ToArray();
        }
        public override void TransformBy(Transformation t)
        {
            foreach (var e in Edges) (e.Curve as Entity)?.TransformBy(t);
            base.TransformBy(t);
        }
        /// <summary>Keeps the part on the negative side of the plane (vertices beyond it are projected onto it).</summary>
        public booleanFailureType CutBy(Plane plane)
        {
            // Nothing is split in this stub. Vertices beyond the plane are projected onto it,
            // while Edges and Faces are left untouched. The real library performs a true boolean
            // cut that builds new faces.
            if (Vertices.All(p => plane.DistanceTo(p) <= 0)) return booleanFailureType.NoIntersection;
            if (Vertices.All(p => plane.DistanceTo(p) > 0)) return booleanFailureType.Failed;
            Vertices = Vertices.Select(p => plane.DistanceTo(p) > 0 ? plane.ProjectPoint(p) : p).ToArray();
            UpdateBoundingBox();
            return booleanFailureType.Success;
        }
        public override EntitySurrogate ConvertToSurrogate() { return new BrepSurrogate(this); }

        static Brep Prism(IList<Point3D> bottom, Vector3D d)
        {
            var region = new Region(new LinearPath(bottom.Concat(new[] { (Point3D)bottom[0].Clone() }).ToArray()));
            return region.ExtrudeAsBrep(d.X, d.Y, d.Z);
        }
        static List<Point3D> Ring(double r, double z, int n) { return Enumerable.Range(0, n).Select(i => new Point3D(r * Math.Cos(2 * Math.PI * i / n), r * Math.Sin(2 * Math.PI * i / n), z)).ToList(); }
        /// <summary>Box from the origin to (width, depth, height).</summary>
        public static Brep CreateBox(double width, double depth, double height)
        {
            return Prism(new[] { new Point3D(0, 0, 0), new Point3D(width, 0, 0), new Point3D(width, depth, 0), new Point3D(0, depth, 0) }, new Vector3D(0, 0, height));
        }
        /// <summary>Cylinder on the XY plane at the origin, up Z (sides as 32 flat faces).</summary>
        public static Brep CreateCylinder(double radius, double height) { return Prism(Ring(radius, 0, 32), new Vector3D(0, 0, height)); }
        /// <summary>Cone on the XY plane at the origin with its apex on Z.</summary>
        public static Brep CreateCone(double radius, double height)
        {
            // Only vertices and side and base edges are set in this stub, and Faces stays empty.
            // The real library builds a solid with an exact conical surface and a planar base.
            var ring = Ring(radius, 0, 32); var apex = new Point3D(0, 0, height);
            var b = new Brep { Vertices = ring.Concat(new[] { apex }).ToArray() };
            b.Edges = ring.Select((p, i) => new Edge { Curve = new Line((Point3D)p.Clone(), (Point3D)ring[(i + 1) % ring.Count].Clone()) })
                .Concat(ring.Select(p => new Edge { Curve = new Line((Point3D)p.Clone(), (Point3D)apex.Clone()) })).ToArray();
            b.UpdateBoundingBox();
            return b;
        }
        /// <summary>Sphere at the origin (vertices on 16 x 32 parallels and meridians).</summary>
        public static Brep CreateSphere(double radius)
        {
            // Only vertices and a single circle edge are set in this stub, with no faces. The real
            // library builds a solid with an exact spherical surface.
            var m = Mesh.CreateSphere(radius, 32, 16);
            var b = new Brep { Vertices = m.Vertices };
            b.Edges = new[] { new Edge { Curve = new Circle(Point3D.Origin, radius) } };
            b.UpdateBoundingBox();
            return b;
        }
    }

    public class Solid : Brep { }

    public class Text : Entity
    {
        public enum alignmentType { BaselineLeft, BaselineCenter, BaselineRight, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
        public Plane Plane { get; set; } = Plane.XY;
        public Point3D InsertionPoint { get { return Plane.Origin; } set { Plane.Origin = value; } }
        public string TextString { get; set; }
        public double Height { get; set; }
        public alignmentType Alignment { get; set; }
        public string StyleName { get; set; } = "Default";
        public bool Billboard { get; set; }
        public Text(Point3D insertionPoint, string text, double height) : this(Plane.XY, insertionPoint, text, height) { }
        public Text(Plane plane, Point3D insertionPoint, string text, double height)
        {
            Plane = new Plane(insertionPoint, plane.AxisX, plane.AxisY); TextString = text; Height = height;
            UpdateBoundingBox();
        }
        public Text(Plane plane, Point3D insertionPoint, string text, double height, alignmentType alignment) : this(plane, insertionPoint, text, height) { Alignment = alignment; }
        public Text(Plane plane, Point3D insertionPoint, string text, double height, alignmentType alignment, string styleName) : this(plane, insertionPoint, text, height, alignment) { StyleName = styleName; }
        public Text(Plane plane, Point3D insertionPoint, string text, double height, alignmentType alignment, string styleName, bool billboard) : this(plane, insertionPoint, text, height, alignment, styleName) { Billboard = billboard; }
        public Text(Point3D insertionPoint, string text, double height, alignmentType alignment) : this(Plane.XY, insertionPoint, text, height, alignment) { }
        /// <summary>Text at the origin of the XY plane.</summary>
        public Text(string text, string styleName, double height) : this(Plane.XY, Point3D.Origin, text, height) { StyleName = string.IsNullOrEmpty(styleName) ? "Default" : styleName; }
        public Text(Text another) : this(another, false) { }
        protected Text(Text another, bool flag) { CopyFrom(another); }
        protected override void CopyGeometryFrom(Entity source) { Plane = (Plane)((Text)source).Plane.Clone(); }
        public override void TransformBy(Transformation t) { Plane.TransformBy(t); UpdateBoundingBox(); }
        /// <summary>Width estimated at 0.6 x height per character.</summary>
        public double Width { get { return 0.6 * Height * (TextString ?? "").Length; } }
        /// <summary>Corner points of the text box, moved by the alignment.</summary>
        Point3D[] Box()
        {
            // Text extents here come from the 0.6 x height-per-character estimate rather than from
            // font metrics as in the real library, so the box and the center or right alignment
            // offsets are only approximate.
            double w = Width, h = Height, dx = 0, dy = 0;
            string a = Alignment.ToString();
            if (a.EndsWith("Center")) dx = -w / 2; else if (a.EndsWith("Right")) dx = -w;
            if (a.StartsWith("Top")) dy = -h; else if (a.StartsWith("Middle")) dy = -h / 2;
            return new[] { Plane.PointAt(dx, dy), Plane.PointAt(dx + w, dy), Plane.PointAt(dx + w, dy + h), Plane.PointAt(dx, dy + h) };
        }
        protected internal override IEnumerable<Point3D> ExtentPoints() { return Box(); }
        /// <summary>Outline of the text box as one closed path (no font outlines here).</summary>
        public LinearPath[] ConvertToLinearPaths(double tol, object workspace)
        {
            var b = Box();
            return new[] { new LinearPath(b[0], b[1], b[2], b[3], (Point3D)b[0].Clone()) };
        }
    }

    public class MultilineText : Text
    {
        public MultilineText(Plane plane, Point3D insertionPoint, string text, double width, double height, double lineSpaceDistance) : base(plane, insertionPoint, text, height) { RectangleWidth = width; LineSpaceDistance = lineSpaceDistance; }
        public double RectangleWidth { get; set; }
        public double LineSpaceDistance { get; set; }
    }

    public abstract class Dimension : Text
    {
        protected Dimension(Plane plane, Point3D insertionPoint, double textHeight) : base(plane, insertionPoint, "", textHeight) { }
        public Point3D DimLinePosition { get; set; }
    }

    /// <summary>Linear dimension between two points, measured along the plane's X axis... here along the points.</summary>
    public class LinearDim : Dimension
    {
        public Point3D ExtLine1, ExtLine2;
        public LinearDim(Plane plane, Point3D extLine1, Point3D extLine2, Point3D dimLinePosition, double textHeight) : base(plane, Point3D.MidPoint(extLine1, extLine2), textHeight)
        {
            ExtLine1 = extLine1; ExtLine2 = extLine2; DimLinePosition = dimLinePosition;
            // The text is fixed here at construction, with up to three decimals, and does not
            // follow Precision or TextSuffix set later, unlike the real library, where the shown
            // value follows the dimension's precision settings.
            TextString = Point3D.Distance(extLine1, extLine2).ToString("0.###");
            UpdateBoundingBox();
        }
        public double Value { get { return Point3D.Distance(ExtLine1, ExtLine2); } }
        public double ExtLineOffset { get; set; }
        public double ExtLineExt { get; set; }
        public int Precision { get; set; } = 2;
        public string TextSuffix { get; set; }
        protected internal override IEnumerable<Point3D> ExtentPoints() { return new[] { ExtLine1, ExtLine2, DimLinePosition }.Where(p => p != null); }
        public override void TransformBy(Transformation t) { ExtLine1?.TransformBy(t); ExtLine2?.TransformBy(t); DimLinePosition?.TransformBy(t); base.TransformBy(t); }
    }

    public class BlockReference : Entity
    {
        public string BlockName { get; set; }
        public Transformation Transformation { get; set; } = new Transformation();
        /// <summary>Attribute values by tag.</summary>
        public Dictionary<string, AttributeReference> Attributes { get; } = new Dictionary<string, AttributeReference>();
        public BlockReference(string blockName) { BlockName = blockName; }
        public BlockReference(Point3D insPoint, string blockName, double rotationInRadians) : this(insPoint, blockName, 1, 1, 1, rotationInRadians) { }
        public BlockReference(Point3D insPoint, string blockName, double sx, double sy, double sz, double rotationInRadians)
        {
            BlockName = blockName;
            Transformation = new Translation(insPoint.X, insPoint.Y, insPoint.Z) * new Rotation(rotationInRadians, Vector3D.AxisZ) * new Scaling(sx, sy, sz);
        }
        /// <summary>Reference scaled from the block's units to the given ones.</summary>
        public BlockReference(double x, double y, double z, string blockName, linearUnitsType units, BlockKeyedCollection blocks, double rotationInRadians)
            : this(new Point3D(x, y, z), blockName, rotationInRadians)
        {
            var b = blocks[blockName];
            double f = b == null ? 1 : UnitScale.Factor(b.Units, units);
            Transformation = Transformation * new Scaling(f);
        }
        public BlockReference(Transformation t, string blockName) { BlockName = blockName; Transformation = t; }
        public BlockReference(BlockReference another) : this(another, false) { }
        protected BlockReference(BlockReference another, bool flag) { CopyFrom(another); }
        protected override void CopyGeometryFrom(Entity source)
        {
            var b = (BlockReference)source;
            Transformation = (Transformation)b.Transformation.Clone();
        }
        public Point3D InsertionPoint { get { return Transformation * Point3D.Origin; } }
        /// <summary>With the workspace known, the box covers the block's entities.</summary>
        public override void Regen(RegenParams data)
        {
            if (data?.Design is devDept.Eyeshot.Control.Workspace w) UpdateBoundingBox(w.Blocks); else UpdateBoundingBox();
        }
        public override void TransformBy(Transformation t) { Transformation = t * Transformation; UpdateBoundingBox(); }
        protected internal override IEnumerable<Point3D> ExtentPoints() { yield return InsertionPoint; }
        /// <summary>Bounding box from the block's entities placed by this reference.</summary>
        public void UpdateBoundingBox(BlockKeyedCollection blocks)
        {
            var ents = Explode(blocks);
            foreach (var e in ents) e.UpdateBoundingBox();
            var pts = ents.Where(e => e.BoxMin != null).SelectMany(e => new[] { e.BoxMin, e.BoxMax }).ToList();
            if (pts.Count == 0) { UpdateBoundingBox(); return; }
            BoxMin = new Point3D(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z));
            BoxMax = new Point3D(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z));
        }
        /// <summary>Copies of the block's entities placed by this reference.</summary>
        public Entity[] Explode(BlockKeyedCollection blocks, bool nested = true, bool keepAttributes = false, object layers = null, bool copyEntityData = false)
        {
            var b = blocks?[BlockName];
            if (b == null) return new Entity[0];
            var res = new List<Entity>();
            foreach (var e in b.Entities)
            {
                if (nested && e is BlockReference br)
                {
                    foreach (var inner in br.Explode(blocks, true)) { inner.TransformBy(Transformation); res.Add(inner); }
                    continue;
                }
                var c = (Entity)e.Clone();
                c.TransformBy(Transformation);
                res.Add(c);
            }
            return res.ToArray();
        }
    }

    public class AttributeReference
    {
        public AttributeReference(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value?.ToString(); }
    }

    public enum drawingStyleType { Points, RoundNormalzed, Round }

    public class PointCloud : Entity
    {
        public drawingStyleType DrawingStyle { get; set; }
        public PointCloud(IEnumerable<Point3D> points) { Vertices = points.Select(p => (Point3D)p.Clone()).ToArray(); UpdateBoundingBox(); }
        public PointCloud(PointCloud another) { CopyFrom(another); }
    }

    /// <summary>A planar four-sided surface.</summary>
    public class Quad : Entity
    {
        public Quad(Point3D p0, Point3D p1, Point3D p2, Point3D p3) { Vertices = new[] { p0, p1, p2, p3 }; UpdateBoundingBox(); }
        public Quad(Quad another) { CopyFrom(another); }
        /// <summary>Rectangle in the XY plane with a corner at (x, y).</summary>
        public Quad(double x, double y, double width, double height) : this(new Point3D(x, y), new Point3D(x + width, y), new Point3D(x + width, y + height), new Point3D(x, y + height)) { }
        /// <summary>Two triangles over the four corners.</summary>
        public Mesh ConvertToMesh(double tol, double angle, Mesh.natureType nature, bool flag = true)
        {
            return new Mesh(Vertices.Select(p => (Point3D)p.Clone()).ToList(), new List<IndexTriangle> { new IndexTriangle(0, 1, 2), new IndexTriangle(0, 2, 3) }) { MeshNature = nature, Color = Color, ColorMethod = ColorMethod, LayerName = LayerName };
        }
    }

    /// <summary>A planar region bounded by closed curves (first the outer one).</summary>
    public class Region : Entity, IFace
    {
        public ICurve[] ContourList { get; set; }
        public Region(params ICurve[] contours) { ContourList = contours; UpdateBoundingBox(); }
        public Region(Region another) { CopyFrom(another); }
        protected override void CopyGeometryFrom(Entity source) { ContourList = ((Region)source).ContourList.Select(c => (ICurve)((Entity)c).Clone()).ToArray(); }
        protected internal override IEnumerable<Point3D> ExtentPoints() { return ContourList.OfType<Entity>().SelectMany(c => c.ExtentPoints()); }
        public override void TransformBy(Transformation t) { foreach (var c in ContourList.OfType<Entity>()) c.TransformBy(t); UpdateBoundingBox(); }
        public static Region CreateCircle(double x, double y, double radius) { return new Region(new Circle(new Point3D(x, y, 0), radius)); }
        public static Region CreatePolygon(params Point3D[] points) { var pts = points.ToList(); pts.Add((Point3D)points[0].Clone()); return new Region(new LinearPath(pts)); }
        Point3D[] Outline(double tol) { return ((CurveEntity)ContourList[0]).ConvertToLinearPath(tol > 0 ? tol : 0.01).Vertices; }
        /// <summary>Fan triangulation of the outer contour.</summary>
        public Mesh ConvertToMesh(double tol, double angle, Mesh.natureType nature, bool flag = true)
        {
            // Only the first contour is meshed here, so inner contours make no holes, unlike the
            // real library, where inner contours are cut out of the mesh.
            var m = Mesh.CreatePlanar(Outline(tol), null, nature);
            m.Color = Color; m.ColorMethod = ColorMethod; m.LayerName = LayerName;
            return m;
        }
        /// <summary>Prism made by sweeping the outer contour along (dx, dy, dz).</summary>
        public Brep ExtrudeAsBrep(double dx, double dy, double dz)
        {
            // Inner contours are ignored here, and the resulting Brep has only vertices and edges,
            // with an empty Faces array. The real extrusion yields a solid with faces and keeps
            // the region's holes.
            var bottom = Outline(0.01).ToList();
            if (bottom.Count > 1 && Point3D.Distance(bottom[0], bottom[bottom.Count - 1]) < 1e-12) bottom.RemoveAt(bottom.Count - 1);
            var d = new Vector3D(dx, dy, dz);
            var b = new Brep { Vertices = bottom.Concat(bottom.Select(p => p + d)).ToArray() };
            var edges = new List<Brep.Edge>();
            for (int i = 0; i < bottom.Count; i++)
            {
                var p = bottom[i]; var q = bottom[(i + 1) % bottom.Count];
                edges.Add(new Brep.Edge { Curve = new Line((Point3D)p.Clone(), (Point3D)q.Clone()) });
                edges.Add(new Brep.Edge { Curve = new Line(p + d, q + d) });
                edges.Add(new Brep.Edge { Curve = new Line((Point3D)p.Clone(), p + d) });
            }
            b.Edges = edges.ToArray();
            b.UpdateBoundingBox();
            return b;
        }
    }
}
