// Stand-in for devDept Eyeshot (devDept.Eyeshot): layers, blocks, entity lists and work units; plain data.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;

namespace devDept.Eyeshot
{
    public enum actionType { None, SelectByPick, SelectByBox, SelectVisibleByPick, SelectVisibleByBox, DeselectByPick, DeselectByBox, SelectionBox, SelectionBoxEnclosed, SelectionPolygon, SelectionPolygonEnclosed, Zoom, Pan, Rotate, ZoomWindow }
    public enum selectionFilterType { Entity, Vertex, Edge, Face, Mesh }
    public enum viewportLayoutType { SingleTop, TwoHorizontal, TwoVertical, ThreeRight, ThreeTop, Quad, Stacked }

    public class RegenParams
    {
        public RegenParams(double chordalErr) { ChordalErr = chordalErr; }
        public RegenParams(double chordalErr, object design) { ChordalErr = chordalErr; Design = design; }
        public double ChordalErr { get; set; }
        public object Design { get; set; }
    }

    public class CompileParams
    {
        public CompileParams(object design) { Design = design; RenderContext = (design as devDept.Eyeshot.Control.Workspace)?.RenderContext; }
        public object Design { get; set; }
        public RenderContextBase RenderContext { get; set; }
    }

    public class RenderParams
    {
        public RenderContextBase RenderContext { get; set; }
        public ShaderParams ShaderParams { get; set; }
        public bool Selected { get; set; }
    }

    public class ShaderParams
    {
        public bool Texture1D { get; set; }
        public bool Lighting { get; set; } = true;
    }

    public class DrawSceneParams
    {
        public RenderContextBase RenderContext { get; set; }
        public devDept.Eyeshot.Control.Viewport Viewport { get; set; }
    }

    public class DrawParams
    {
        public RenderContextBase RenderContext { get; set; }
        public ShaderParams ShaderParams { get; set; }
        public bool Selected { get; set; }
        public object Viewport { get; set; }
    }

    public class Layer
    {
        public Layer(string name, Color color, string lineTypeName, float lineWeight, bool visible, bool locked) : this(name, color, lineTypeName) { LineWeight = lineWeight; Visible = visible; Locked = locked; }
        public Layer(string name, Color color, float lineWeight, string lineTypeName) : this(name, color, lineTypeName) { LineWeight = lineWeight; }
        public Layer(string name) { Name = name; }
        public Layer(string name, Color color) : this(name) { Color = color; }
        public Layer(string name, Color color, string lineTypeName) : this(name, color) { LineTypeName = lineTypeName; }
        public Layer(string name, Color color, bool visible) : this(name, color) { Visible = visible; }
        public string Name { get; set; }
        public Color Color { get; set; } = Color.Black;
        public bool Visible { get; set; } = true;
        public bool Locked { get; set; }
        public float LineWeight { get; set; } = 1;
        public string LineTypeName { get; set; }
        public int FragmentationFactor { get; set; }
        public colorMethodType CurrentLineWeightMethod { get; set; }
        public int ID { get; set; }
        public bool IsHidden { get { return !Visible; } }
        public bool IsHiddenOf3DView { get; set; }
        public object EntityData { get; set; }
        /// <summary>A shallow copy of the layer.</summary>
        public virtual object Clone() { return MemberwiseClone(); }
    }

    /// <summary>A list of items whose keys are their names (case-insensitive).</summary>
    public class NamedCollection<T> : Collection<T>
    {
        readonly Func<T, string> key;
        public NamedCollection(Func<T, string> key) { this.key = key; }
        public T this[string name]
        {
            get { return this.FirstOrDefault(x => string.Equals(key(x), name, StringComparison.OrdinalIgnoreCase)); }
        }
        public bool Contains(string name) { return this.Any(x => string.Equals(key(x), name, StringComparison.OrdinalIgnoreCase)); }
        public bool Remove(string name) { var x = this[name]; return x != null && Remove(x); }
        public bool TryGetValue(string name, out T value) { value = this[name]; return value != null; }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Add(i); }
        public void ForEach(Action<T> action) { foreach (var i in this.ToList()) action(i); }
        /// <summary>Adds the item and returns its index.</summary>
        public new int Add(T item) { base.Add(item); return Count - 1; }
    }

    public class LayerKeyedCollection : NamedCollection<Layer>
    {
        public LayerKeyedCollection() : base(l => l.Name) { }
        /// <summary>Adds a layer of that name and returns its index.</summary>
        public int Add(string name) { return Add(new Layer(name)); }
        public int Add(string name, Color color) { return Add(new Layer(name, color)); }
    }

    public class Block
    {
        public Block(string name) { Name = name; }
        public string Name { get; set; }
        public EntityList Entities { get; } = new EntityList();
        public Point3D BasePoint { get; set; } = Point3D.Origin;
        public linearUnitsType Units { get; set; } = linearUnitsType.Millimeters;
        public object Clone() { var b = new Block(Name) { BasePoint = (Point3D)BasePoint.Clone(), Units = Units }; b.Entities.AddRange(Entities.Select(x => (Entity)x.Clone())); return b; }
    }

    public class BlockKeyedCollection : NamedCollection<Block>
    {
        public BlockKeyedCollection() : base(b => b.Name) { }
    }

    public class TextStyle
    {
        public TextStyle(string name, string fontFamilyName, fontStyle style, double widthFactor = 1) { Name = name; FontFamilyName = fontFamilyName; Style = style; WidthFactor = widthFactor; }
        public string Name { get; set; }
        public string FontFamilyName { get; set; }
        public fontStyle Style { get; set; }
        public double WidthFactor { get; set; }
    }

    public class TextStyleKeyedCollection : NamedCollection<TextStyle>
    {
        public TextStyleKeyedCollection() : base(s => s.Name) { }
        public TextStyleKeyedCollection(IEnumerable<TextStyle> items) : this() { AddRange(items); }
    }

    public class LineType
    {
        public LineType(string name, float[] pattern) { Name = name; Pattern = pattern; }
        public string Name { get; set; }
        public float[] Pattern { get; set; }
        public string Description { get; set; }
    }

    public class LineTypeKeyedCollection : NamedCollection<LineType>
    {
        public LineTypeKeyedCollection() : base(t => t.Name) { }
        public LineTypeKeyedCollection(IEnumerable<LineType> items) : this() { AddRange(items); }
        public int Add(string name, float[] pattern) { return Add(new LineType(name, pattern)); }
    }

    /// <summary>The entities of a model or block.</summary>
    public class EntityList : List<Entity>
    {
        public EntityList() { }
        public EntityList(IEnumerable<Entity> items) : base(items) { }
        public void Add(Entity entity, string layerName) { entity.LayerName = layerName; Add(entity); }
        public void Add(Entity entity, Color color) { entity.Color = color; entity.ColorMethod = colorMethodType.byEntity; Add(entity); }
        public void Add(Entity entity, string layerName, Color color) { entity.LayerName = layerName; entity.Color = color; entity.ColorMethod = colorMethodType.byEntity; Add(entity); }
        public void AddRange(IEnumerable<Entity> items, string layerName) { foreach (var e in items) Add(e, layerName); }
        public void ClearSelection() { foreach (var e in this) e.Selected = false; }
        public void SelectAll() { foreach (var e in this) e.Selected = true; }
        /// <summary>The workspace the list belongs to (its blocks place block references).</summary>
        public devDept.Eyeshot.Control.Workspace Owner { get; internal set; }
        public void Regen() { foreach (var e in this) e.Regen(new RegenParams(Owner?.ChordalErr ?? 0.1, Owner)); }
        public IList<Entity> SelectedEntities() { return this.Where(e => e.Selected).ToList(); }
        public void DeleteSelected() { RemoveAll(e => e.Selected); }
        public void Regen(RegenOptions options) { Regen(); }
        public void Remove(IEnumerable<Entity> entities) { foreach (var e in entities.ToList()) Remove(e); }
        /// <summary>Bounding box of the visible entities (null when there is none).</summary>
        public void GetBoundingBox(out Point3D boxMin, out Point3D boxMax)
        {
            boxMin = boxMax = null;
            foreach (var e in this.Where(x => x.Visible))
            {
                if (e.BoxMin == null) e.UpdateBoundingBox();
                if (e.BoxMin == null) continue;
                if (boxMin == null) { boxMin = (Point3D)e.BoxMin.Clone(); boxMax = (Point3D)e.BoxMax.Clone(); continue; }
                for (int i = 0; i < 3; i++) { boxMin[i] = Math.Min(boxMin[i], e.BoxMin[i]); boxMax[i] = Math.Max(boxMax[i], e.BoxMax[i]); }
            }
        }
        public Point3D BoxMin { get { GetBoundingBox(out var a, out _); return a; } }
        public Point3D BoxMax { get { GetBoundingBox(out _, out var b); return b; } }
        /// <summary>Size of the bounding box (zero when empty).</summary>
        public Vector3D BoxSize { get { GetBoundingBox(out var a, out var b); return a == null ? new Vector3D() : b - a; } }
        public bool IsSelected { get { return this.Any(e => e.Selected); } }
    }
}

namespace devDept.Eyeshot
{
    public enum viewType { Top, Bottom, Front, Rear, Left, Right, Isometric, Trimetric, Dimetric, Other }
    public enum displayType { Wireframe, Shaded, Rendered, Flat, HiddenLines }
    public enum rendererType { Native, OpenGL, Direct3D }
    public enum shadowType { None, Playback, Realtime }
    public enum silhouettesDrawingType { None, LastFrame, Always }
    public enum coordinateSystemPositionType { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum originSymbolStyleType { Ball, CircleEmpty, CircleFull, Cross }
    public enum backgroundStyleType { Image, LinearGradient, PlainColor, CubicMap }
    public enum mouseButtonsZPR { None, Left, Middle, Right, XButton1, XButton2 }
    public enum modifierKeys { None, Shift, Ctrl, Alt }
    public enum fontStyle { Regular, Bold, Italic, BoldItalic }
    [Flags] public enum regenType { None = 0, CompileOnly = 1, TransformationTangentsColorsAndBoundary = 2, RegenAndCompile = 4 }

    /// <summary>The view cube of a viewport: plain settings; its screen area is kept so hit tests work.</summary>
    public class ViewCubeIcon
    {
        public bool Visible { get; set; } = true;
        public bool Lighting { get; set; }
        public bool ShowRing { get; set; } = true;
        public Color HighlightColor { get; set; }
        public coordinateSystemPositionType Position { get; set; } = coordinateSystemPositionType.TopRight;
        internal Rectangle Bounds { get; set; }
        public bool Contains(Point p) { return Visible && Bounds.Contains(p); }
    }

    public class BackgroundSettings
    {
        public backgroundStyleType StyleMode { get; set; }
        public Color TopColor { get; set; } = Color.White;
        public Color BottomColor { get; set; } = Color.White;
    }

    /// <summary>An entity picked by the user (with the sub-item index for faces and edges).</summary>
    public class SelectedItem
    {
        public SelectedItem(Entity item) { Item = item; }
        public Entity Item { get; }
        public int Index { get; set; } = -1;
        public int ShellIndex { get; set; }
    }
    public class SelectedFace : SelectedItem { public SelectedFace(Entity item, int index) : base(item) { Index = index; } }
    public class SelectedEdge : SelectedItem { public SelectedEdge(Entity item, int index) : base(item) { Index = index; } }
    public class SelectedVertex : SelectedItem { public SelectedVertex(Entity item, int index) : base(item) { Index = index; } }

    /// <summary>Colours for dimension previews.</summary>
    public class DimensionPreviewDrawParams
    {
        public DimensionPreviewDrawParams(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public static class UtilityEx
    {
        /// <summary>The linear dimension that a preview between two points shows (nothing is drawn): its line passes through the
        /// plane point under the mouse, or sits at the mid point when the mouse gives none.</summary>
        public static LinearDim DrawLinearDimPreview(devDept.Eyeshot.Control.Workspace workspace, Plane plane, Point3D first, Point3D second, Point mouse, DimensionPreviewDrawParams parameters)
        {
            Point3D pos = null;
            if (workspace != null && !mouse.IsEmpty) workspace.ScreenToPlane(mouse, plane, out pos);
            return new LinearDim(plane, first, second, pos ?? Point3D.MidPoint(first, second), 10);
        }
    }

    /// <summary>Settings of the progress bar shown while work runs (not drawn here).</summary>
    public class ProgressBarSettings
    {
        public double DrawScale { get; set; } = 1;
        public bool Visible { get; set; } = true;
    }

    /// <summary>Regeneration of entities run as a work unit.</summary>
    public class Regeneration : WorkUnit
    {
        public Regeneration(IList<Entity> entities, double chordalErr = 0.1) { Entities = entities; ChordalErr = chordalErr; }
        public IList<Entity> Entities { get; }
        public double ChordalErr { get; }
        protected override void Work() { foreach (var e in Entities) e.Regen(new RegenParams(ChordalErr)); }
    }

    public class Material
    {
        public Material(string name) { Name = name; }
        public string Name { get; set; }
        public Color Diffuse { get; set; } = Color.White;
    }

    public class MaterialKeyedCollection : NamedCollection<Material>
    {
        public MaterialKeyedCollection() : base(m => m.Name) { }
    }

    /// <summary>How entities are regenerated after a change.</summary>
    public class RegenOptions
    {
        public bool Async { get; set; }
        public regenType Mode { get; set; }
    }
}
