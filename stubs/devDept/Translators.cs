// Stand-in for devDept Eyeshot (devDept.Eyeshot.Translators): file readers and writers. STL and OBJ are written (and STL read) for real;
// the native format, DWG/DXF, STEP and IGES have no engine here and fail with NotSupportedException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;

namespace devDept.Eyeshot.Translators
{
    public abstract class ReadFileAsync : WorkUnit
    {
        protected ReadFileAsync(string fileName) { FileName = fileName; }
        protected ReadFileAsync(Stream stream) { Stream = stream; }
        public string FileName { get; }
        public Stream Stream { get; }
        public Entity[] Entities { get; protected set; } = new Entity[0];
        public LayerKeyedCollection Layers { get; } = new LayerKeyedCollection();
        public BlockKeyedCollection Blocks { get; } = new BlockKeyedCollection();
        public linearUnitsType Units { get; protected set; } = linearUnitsType.Millimeters;
        /// <summary>True when the file was read.</summary>
        public bool Result { get; protected set; }
        /// <summary>Adds what was read to the workspace (entities, layers, blocks).</summary>
        public void AddTo(Workspace workspace, RegenOptions options = null)
        {
            foreach (var l in Layers) if (!workspace.Layers.Contains(l.Name)) workspace.Layers.Add(l);
            foreach (var b in Blocks) if (!workspace.Blocks.Contains(b.Name)) workspace.Blocks.Add(b);
            workspace.Entities.AddRange(Entities);
        }
        protected Stream OpenRead() { return Stream ?? File.OpenRead(FileName); }
        /// <summary>Adds the layers read to the collection.</summary>
        public void FillLayers(Workspace workspace) { foreach (var l in Layers) if (!workspace.Layers.Contains(l.Name)) workspace.Layers.Add(l); }
        /// <summary>Adds the blocks read to the collection.</summary>
        public void FillBlocks(Workspace workspace) { foreach (var b in Blocks) if (!workspace.Blocks.Contains(b.Name)) workspace.Blocks.Add(b); }
        /// <summary>
        /// An empty body: nothing is added here, whereas Eyeshot's reader adds the materials it
        /// read to the workspace.
        /// </summary>
        public void FillMaterials(Workspace workspace) { }
    }

    public abstract class WriteFileAsync : WorkUnit
    {
        protected WriteFileAsync(WriteParams parameters, string fileName) { Params = parameters; FileName = fileName; }
        protected WriteFileAsync(WriteParams parameters, Stream stream) { Params = parameters; Stream = stream; }
        public WriteParams Params { get; }
        public string FileName { get; }
        public Stream Stream { get; }
        public bool Result { get; protected set; }
        /// <summary>Writes through the stream given, or a new file (closed afterwards).</summary>
        protected void WithStream(Action<Stream> write)
        {
            if (Stream != null) { write(Stream); Stream.Flush(); }
            else using (var fs = File.Create(FileName)) write(fs);
            Result = true;
        }
        /// <summary>Triangles of the meshes and quads to write, with block references exploded.</summary>
        protected IEnumerable<Point3D[]> Triangles()
        {
            foreach (var e in Params.AllEntities())
            {
                if (e is Mesh m) foreach (var t in m.Triangles) yield return new[] { m.Vertices[t.V1], m.Vertices[t.V2], m.Vertices[t.V3] };
                else if (e is Quad q) { var v = q.Vertices; yield return new[] { v[0], v[1], v[2] }; yield return new[] { v[0], v[2], v[3] }; }
            }
        }
    }

    /// <summary>What to write: the entities of a workspace (or given lists).</summary>
    public class WriteParams
    {
        public WriteParams(Workspace workspace, bool selectedOnly = false, bool flag = false) { Workspace = workspace; SelectedOnly = selectedOnly; }
        public Workspace Workspace { get; }
        public bool SelectedOnly { get; set; }
        internal virtual IEnumerable<Entity> Source() { return Workspace.Entities.Where(e => !SelectedOnly || e.Selected); }
        internal IEnumerable<Entity> AllEntities()
        {
            var blocks = Workspace?.Blocks;
            foreach (var e in Source())
            {
                if (e is BlockReference br) { foreach (var x in br.Explode(blocks)) yield return x; }
                else yield return e;
            }
        }
    }
    public class WriteParamsWithUnits : WriteParams { public WriteParamsWithUnits(Workspace workspace, bool selectedOnly = false, bool flag = false) : base(workspace, selectedOnly, flag) { } }
    public class WriteParamsWithMaterials : WriteParamsWithUnits { public WriteParamsWithMaterials(Workspace workspace, bool selectedOnly = false, bool flag = false) : base(workspace, selectedOnly, flag) { } }

    /// <summary>Model parts for the native-format writer.</summary>
    public class WriteFileParams : WriteParams
    {
        public WriteFileParams(EntityList entities, LayerKeyedCollection layers, BlockKeyedCollection blocks, MaterialKeyedCollection materials, TextStyleKeyedCollection textStyles, LineTypeKeyedCollection lineTypes) : base(null)
        {
            Entities = entities; Layers = layers; Blocks = blocks; Materials = materials; TextStyles = textStyles; LineTypes = lineTypes;
        }
        public WriteFileParams(EntityList entities, LayerKeyedCollection layers, BlockKeyedCollection blocks, MaterialKeyedCollection materials, TextStyleKeyedCollection textStyles, LineTypeKeyedCollection lineTypes,
            contentType content, serializationType serialization, linearUnitsType units, bool flag, object tag, object extra)
            : this(entities, layers, blocks, materials, textStyles, lineTypes) { Content = content; SerializationMode = serialization; Units = units; Tag = tag; }
        public contentType Content { get; set; } = contentType.GeometryAndTessellation;
        public linearUnitsType Units { get; set; }
        public EntityList Entities { get; }
        public LayerKeyedCollection Layers { get; }
        public BlockKeyedCollection Blocks { get; }
        public MaterialKeyedCollection Materials { get; }
        public TextStyleKeyedCollection TextStyles { get; }
        public LineTypeKeyedCollection LineTypes { get; }
        public serializationType SerializationMode { get; set; }
        public object Tag { get; set; }
        internal override IEnumerable<Entity> Source() { return Entities ?? Enumerable.Empty<Entity>(); }
    }

    public enum serializationType { Binary, Xml }

    /// <summary>STL writer: triangles of meshes and quads, ASCII or binary.</summary>
    public class WriteSTL : WriteFileAsync
    {
        readonly bool ascii;
        public WriteSTL(WriteParams parameters, string fileName, bool ascii = false) : base(parameters, fileName) { this.ascii = ascii; }
        public WriteSTL(WriteParams parameters, Stream stream, bool ascii = false) : base(parameters, stream) { this.ascii = ascii; }
        protected override void Work()
        {
            var tris = Triangles().ToList();
            WithStream(s =>
            {
                if (ascii)
                {
                    var w = new StreamWriter(s, new UTF8Encoding(false));
                    w.WriteLine("solid model");
                    foreach (var t in tris)
                    {
                        var n = Normal(t);
                        w.WriteLine("facet normal " + F(n.X) + " " + F(n.Y) + " " + F(n.Z));
                        w.WriteLine("outer loop");
                        foreach (var p in t) w.WriteLine("vertex " + F(p.X) + " " + F(p.Y) + " " + F(p.Z));
                        w.WriteLine("endloop");
                        w.WriteLine("endfacet");
                    }
                    w.WriteLine("endsolid model");
                    w.Flush();
                }
                else
                {
                    var w = new BinaryWriter(s);
                    w.Write(new byte[80]);
                    w.Write((uint)tris.Count);
                    foreach (var t in tris)
                    {
                        var n = Normal(t);
                        foreach (var v in new Point3D[] { n, t[0], t[1], t[2] }) { w.Write((float)v.X); w.Write((float)v.Y); w.Write((float)v.Z); }
                        w.Write((ushort)0);
                    }
                    w.Flush();
                }
            });
        }
        static Vector3D Normal(Point3D[] t) { var n = Vector3D.Cross(t[1] - t[0], t[2] - t[0]); n.Normalize(); return n; }
        static string F(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }
    }

    /// <summary>OBJ writer: mesh and quad faces, and curves as polylines.</summary>
    public class WriteOBJ : WriteFileAsync
    {
        public WriteOBJ(WriteParams parameters, string fileName) : base(parameters, fileName) { }
        public WriteOBJ(WriteParams parameters, Stream stream) : base(parameters, stream) { }
        protected override void Work()
        {
            WithStream(s =>
            {
                var w = new StreamWriter(s, new UTF8Encoding(false));
                int next = 1;
                foreach (var e in Params.AllEntities())
                {
                    Point3D[] pts; List<int[]> faces = new List<int[]>(); bool line = false;
                    if (e is Mesh m) { pts = m.Vertices; faces = m.Triangles.Select(t => new[] { t.V1, t.V2, t.V3 }).ToList(); }
                    else if (e is Quad q) { pts = q.Vertices; faces.Add(new[] { 0, 1, 2, 3 }); }
                    else if (e is CurveEntity c) { pts = c.ConvertToLinearPath(0.01).Vertices; line = true; }
                    else continue;
                    foreach (var p in pts) w.WriteLine("v " + F(p.X) + " " + F(p.Y) + " " + F(p.Z));
                    if (line) w.WriteLine("l " + string.Join(" ", Enumerable.Range(next, pts.Length)));
                    foreach (var f in faces) w.WriteLine("f " + string.Join(" ", f.Select(i => i + next)));
                    next += pts.Length;
                }
                w.Flush();
            });
        }
        static string F(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }
    }

    /// <summary>A writer whose file format has no engine here.</summary>
    public abstract class UnsupportedWriter : WriteFileAsync
    {
        protected UnsupportedWriter(WriteParams p, string fileName) : base(p, fileName) { }
        protected UnsupportedWriter(WriteParams p, Stream stream) : base(p, stream) { }
        protected override void Work() { throw new NotSupportedException(GetType().Name + ": this file format cannot be written here."); }
    }
    public class WriteSTEP : UnsupportedWriter { public WriteSTEP(WriteParams p, string fileName) : base(p, fileName) { } public WriteSTEP(WriteParams p, Stream stream) : base(p, stream) { } }
    public class WriteIGES : UnsupportedWriter { public WriteIGES(WriteParams p, string fileName) : base(p, fileName) { } public WriteIGES(WriteParams p, Stream stream) : base(p, stream) { } }
    public class WriteAutodesk : UnsupportedWriter { public WriteAutodesk(WriteParams p, string fileName) : base(p, fileName) { } }
    /// <summary>
    /// Eyeshot's WritePDF and WriteWebGL write PDF and WebGL output, while here, as with the
    /// formats named above, Work always throws NotSupportedException.
    /// </summary>
    public class WritePDF : UnsupportedWriter { public WritePDF(WriteParams p, string fileName) : base(p, fileName) { } }
    public class WriteWebGL : UnsupportedWriter { public WriteWebGL(WriteParams p, string fileName) : base(p, fileName) { } }
    /// <summary>Native-format writer.</summary>
    public class WriteFile : UnsupportedWriter
    {
        public WriteFile(WriteFileParams p, string fileName, FileSerializer serializer = null) : base(p, fileName) { }
        public WriteFile(WriteFileParams p, Stream stream, FileSerializer serializer = null) : base(p, stream) { }
    }

    /// <summary>STL reader (ASCII and binary): one mesh.</summary>
    public class ReadSTL : ReadFileAsync
    {
        public ReadSTL(string fileName) : base(fileName) { }
        public ReadSTL(Stream stream) : base(stream) { }
        protected override void Work()
        {
            byte[] data;
            using (var ms = new MemoryStream()) { var s = OpenRead(); s.CopyTo(ms); if (Stream == null) s.Dispose(); data = ms.ToArray(); }
            var pts = new List<Point3D>();
            bool binary = data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length;
            if (binary)
            {
                uint n = BitConverter.ToUInt32(data, 80);
                for (int i = 0; i < n; i++)
                    for (int k = 1; k <= 3; k++)
                    {
                        int o = 84 + 50 * i + 12 * k;
                        pts.Add(new Point3D(BitConverter.ToSingle(data, o), BitConverter.ToSingle(data, o + 4), BitConverter.ToSingle(data, o + 8)));
                    }
            }
            else
            {
                foreach (var line in Encoding.UTF8.GetString(data).Split('\n'))
                {
                    var t = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (t.Length == 4 && t[0] == "vertex")
                        pts.Add(new Point3D(double.Parse(t[1], CultureInfo.InvariantCulture), double.Parse(t[2], CultureInfo.InvariantCulture), double.Parse(t[3], CultureInfo.InvariantCulture)));
                }
            }
            var tris = Enumerable.Range(0, pts.Count / 3).Select(i => new IndexTriangle(3 * i, 3 * i + 1, 3 * i + 2)).ToList();
            Entities = new Entity[] { new Mesh(pts, tris) };
            Result = true;
        }
    }

    /// <summary>A reader whose file format has no engine here.</summary>
    public abstract class UnsupportedReader : ReadFileAsync
    {
        protected UnsupportedReader(string fileName) : base(fileName) { }
        protected UnsupportedReader(Stream stream) : base(stream) { }
        protected override void Work() { throw new NotSupportedException(GetType().Name + ": this file format cannot be read here."); }
    }
    /// <summary>
    /// Reading OBJ fails here as well, unlike Eyeshot's ReadOBJ, which reads the file's geometry.
    /// Only ReadSTL reads in this stub.
    /// </summary>
    public class ReadOBJ : UnsupportedReader { public ReadOBJ(string fileName) : base(fileName) { } }
    public class ReadSTEP : UnsupportedReader { public ReadSTEP(string fileName, bool flag = false) : base(fileName) { } public ReadSTEP(Stream stream, bool flag = false) : base(stream) { } }
    public class ReadIGES : UnsupportedReader { public ReadIGES(string fileName, bool flag = false) : base(fileName) { } public ReadIGES(Stream stream, bool flag = false) : base(stream) { } }
    /// <summary>
    /// IFC and JT reading throws here too, whereas Eyeshot's ReadIFC and ReadJT read those formats.
    /// </summary>
    public class ReadIFC : UnsupportedReader { public ReadIFC(string fileName, int flag = 0) : base(fileName) { } public ReadIFC(Stream stream, bool flag = false) : base(stream) { } }
    public class ReadJT : UnsupportedReader { public ReadJT(string fileName, bool flag = false) : base(fileName) { } public ReadJT(Stream stream, bool flag = false) : base(stream) { } }
    /// <summary>DWG/DXF reader.</summary>
    public class ReadAutodesk : UnsupportedReader
    {
        public ReadAutodesk(string fileName) : base(fileName) { }
        public ReadAutodesk(string fileName, string password, bool fixErrors, bool skipProxies) : base(fileName) { }
    }
    /// <summary>Native-format reader.</summary>
    public class ReadFile : UnsupportedReader
    {
        public ReadFile(string fileName, FileSerializer serializer = null, bool flag = false) : base(fileName) { }
        public ReadFile(Stream stream, FileSerializer serializer = null, bool flag = false) : base(stream) { }
        public byte[] GetThumbnail() { throw new NotSupportedException("ReadFile: the native file format cannot be read here."); }
    }
}
