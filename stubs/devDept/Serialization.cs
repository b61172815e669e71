// Stand-in for devDept Eyeshot (devDept.Serialization): surrogates carry the entity data they are built from.
using System;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace devDept.Serialization
{
    public enum contentType { Geometry, Tessellation, GeometryAndTessellation, Drawing }

    /// <summary>Serializer of models; subclasses register their surrogate types.</summary>
    public class FileSerializer
    {
        public FileSerializer() { }
        public FileSerializer(contentType content) { ContentType = content; }
        public contentType ContentType { get; set; } = contentType.GeometryAndTessellation;
        /// <summary>The type model: which subtypes and fields each serialized type has.</summary>
        public TypeModel Model { get; } = new TypeModel();
        protected bool ModelIsCompiled() { return Model.IsCompiled; }
        /// <summary>Registers the surrogate types of the model (extended by subclasses).</summary>
        protected virtual void FillModel() { }
        /// <summary>The type to create for a serialized type name.</summary>
        protected virtual Type GetTypeForObject(string typeName) { return Type.GetType(typeName); }
    }

    public abstract class Surrogate<T> where T : class
    {
        protected Surrogate(T obj) { CopyDataFromObject(obj); }
        protected abstract T ConvertToObject();
        protected abstract void CopyDataFromObject(T obj);
        protected abstract void CopyDataToObject(T obj);
        public T ToObject() { var o = ConvertToObject(); CopyDataToObject(o); return o; }
    }

    /// <summary>Registry of serialized types: subtypes by tag and fields by number.</summary>
    public class TypeModel
    {
        readonly System.Collections.Generic.Dictionary<Type, MetaType> types = new System.Collections.Generic.Dictionary<Type, MetaType>();
        public bool IsCompiled { get; private set; }
        public void Compile() { IsCompiled = true; }
        public MetaType this[Type type]
        {
            get
            {
                if (!types.TryGetValue(type, out var m)) types[type] = m = new MetaType(type);
                return m;
            }
        }
    }

    public class MetaType
    {
        public MetaType(Type type) { Type = type; }
        public Type Type { get; }
        public System.Collections.Generic.Dictionary<int, Type> SubTypes { get; } = new System.Collections.Generic.Dictionary<int, Type>();
        public System.Collections.Generic.Dictionary<int, string> Fields { get; } = new System.Collections.Generic.Dictionary<int, string>();
        public bool UseConstructor { get; set; } = true;
        /// <summary>Registers a subtype under a tag; fails when the tag is taken by another type.</summary>
        public MetaType AddSubType(int tag, Type subType)
        {
            if (SubTypes.TryGetValue(tag, out var t) && t != subType) throw new ArgumentException("Tag " + tag + " of " + Type.Name + " is already used by " + t.Name);
            SubTypes[tag] = subType;
            return this;
        }
        /// <summary>Registers a member under a field number.</summary>
        public MetaType Add(int fieldNumber, string memberName)
        {
            if (Fields.TryGetValue(fieldNumber, out var n) && n != memberName) throw new ArgumentException("Field " + fieldNumber + " of " + Type.Name + " is already used by " + n);
            Fields[fieldNumber] = memberName;
            return this;
        }
    }

    public class EntitySurrogate : Surrogate<Entity>
    {
        public EntitySurrogate(Entity entity) : base(entity) { }
        public System.Drawing.Color Color;
        public colorMethodType ColorMethod;
        public string LayerName;
        public object EntityData;
        public bool Visible;
        protected override Entity ConvertToObject() { throw new NotSupportedException("abstract entity"); }
        protected override void CopyDataFromObject(Entity e) { Color = e.Color; ColorMethod = e.ColorMethod; LayerName = e.LayerName; EntityData = e.EntityData; Visible = e.Visible; }
        protected override void CopyDataToObject(Entity e) { CopyCommonTo(e); }
        /// <summary>Sets the common entity data carried by the surrogate.</summary>
        public void CopyCommonTo(Entity e) { e.Color = Color; e.ColorMethod = ColorMethod; e.LayerName = LayerName; e.EntityData = EntityData; e.Visible = Visible; }
    }

    public class LineSurrogate : EntitySurrogate
    {
        public LineSurrogate(Line line) : base(line) { }
        public Point3D StartPoint, EndPoint;
        protected override Entity ConvertToObject() { return new Line(StartPoint, EndPoint); }
        protected override void CopyDataFromObject(Entity e) { base.CopyDataFromObject(e); var l = (Line)e; StartPoint = l.StartPoint; EndPoint = l.EndPoint; }
    }

    public class LinearPathSurrogate : EntitySurrogate
    {
        public LinearPathSurrogate(LinearPath path) : base(path) { }
        public Point3D[] Vertices;
        protected override Entity ConvertToObject() { return new LinearPath(Vertices); }
        protected override void CopyDataFromObject(Entity e) { base.CopyDataFromObject(e); Vertices = ((LinearPath)e).Vertices; }
    }

    public class CircleSurrogate : EntitySurrogate
    {
        public CircleSurrogate(Circle circle) : base(circle) { }
        public Plane Plane;
        public double Radius;
        protected override Entity ConvertToObject() { return new Circle(Plane, Plane.Origin, Radius); }
        protected override void CopyDataFromObject(Entity e) { base.CopyDataFromObject(e); var c = (Circle)e; Plane = c.Plane; Radius = c.Radius; }
    }

    public class ArcSurrogate : CircleSurrogate
    {
        public ArcSurrogate(Arc arc) : base(arc) { }
        public double StartAngle, EndAngle;
        protected override Entity ConvertToObject() { return new Arc(Plane, Plane.Origin, Radius, StartAngle, EndAngle); }
        protected override void CopyDataFromObject(Entity e) { base.CopyDataFromObject(e); var a = (Arc)e; StartAngle = a.StartAngle; EndAngle = a.EndAngle; }
    }

    public class MeshSurrogate : EntitySurrogate
    {
        public MeshSurrogate(Mesh mesh) : base(mesh) { }
        public Point3D[] Vertices;
        public IndexTriangle[] Triangles;
        protected override Entity ConvertToObject() { return new Mesh(Vertices, Triangles); }
        protected override void CopyDataFromObject(Entity e) { base.CopyDataFromObject(e); var m = (Mesh)e; Vertices = m.Vertices; Triangles = m.Triangles; }
    }

    public class BrepSurrogate : EntitySurrogate
    {
        public BrepSurrogate(Brep brep) : base(brep) { }
        public Point3D[] Vertices;
        protected override Entity ConvertToObject() { return new Brep(this); }
        protected override void CopyDataFromObject(Entity e) { base.CopyDataFromObject(e); Vertices = ((Brep)e).Vertices; }
    }
}
