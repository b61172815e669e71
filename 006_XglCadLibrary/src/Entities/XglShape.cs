/*
 * Builds boundary-representation solids from a shape parameter object, draws them, and carries
 * their data through Eyeshot serialization. The static Create picks a primitive by ShapeType. It
 * then rotates the primitive by Gamma, Alpha and Beta and moves it to Location. The public
 * constructor copies that result into itself. Draw and DrawSelected render surfaces through the
 * base Brep and edges through a private routine with lighting and culling off, chosen by
 * ShapeParts. Identity fields and every property are flattened into newline-separated text by Dump
 * and read back by Load, and the surrogate carries that text through CustomDataDescription.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TalsaFen.ModelGl;
using DevExpress.Utils.Extensions;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using devDept.Serialization;
using Region = devDept.Eyeshot.Entities.Region;
using Circle = devDept.Eyeshot.Entities.Circle;
using Line = devDept.Eyeshot.Entities.Line;
using System.Drawing;
using System.Text;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Entities
{
    /// <summary>
    /// A Brep solid that keeps its own shape parameters, identity numbers and edge color, and draws
    /// surfaces and edges separately.
    /// </summary>
    public class XglShape : Brep, IXglEntity
    {
        #region [ Declarations ]

        /// <summary>
        /// Stored and returned as is; no code in this class reads the two snap points.
        /// </summary>
        Point3D _initialSnap;
        Point3D _finalSnap;
        /// <summary>
        /// Stays Empty until a constructor, Clone or Load sets it; Draw uses it as the wireframe
        /// color for edges.
        /// </summary>
        private Color _colorEdge = Color.Empty;
        int _id;
        int _sourceId;
        int _parentId;
        int _groupId;
        XglShapeInfos _properties;

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// Create builds a fully positioned XglShape, and the base Brep copy constructor takes its
        /// geometry. Identity, a clone of the properties and the edge color are then set on this
        /// instance.
        /// </summary>
        public XglShape(XglShapeInfos properties, int id = 0) 
            : base(Create(properties, id), false)
        {
            ID = id;
            Properties = properties.Clone() as XglShapeInfos;
            ColorEdge = properties.EdgeColor;
        }

        /// <summary>
        /// Used by Create to wrap a freshly built Brep; the edge color is set there through the
        /// object initializer instead of here.
        /// </summary>
        protected XglShape(Brep another, XglShapeInfos properties, int id = 0)
            : base(another, false)
        {
            ID = id;
            Properties = properties.Clone() as XglShapeInfos;
        }

        /// <summary>
        /// Starts with an empty parameter object so that Load, reached through CopyDataToObject,
        /// has somewhere to write; with null Properties, Load would skip every property field.
        /// </summary>
        public XglShape(XglShapeSurrogate surrogate) : base(surrogate)
        {
            Properties = new XglShapeInfos();
        }

        /// <summary>
        /// Copies geometry only and gives the copy fresh, empty parameters; Clone fills in the
        /// rest.
        /// </summary>
        public XglShape(XglShape shape) : base(shape, false)
        {
            Properties = new XglShapeInfos();
        }

        #endregion

        #region [ Properties ]

        public Point3D InitialSnap
        {
            get { return _initialSnap; }
            set { _initialSnap = value; }
        }

        public Point3D FinalSnap
        {
            get { return _finalSnap; }
            set { _finalSnap = value; }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int SourceID
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }

        public int ParentID
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        public int GroupID
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        /// <summary>
        /// Round-trips the whole entity state as text through Dump and Load; the surrogate reads
        /// and writes it during serialization.
        /// </summary>
        public string CustomDataDescription
        {
            get { return Dump(); }
            set { Load(value); }
        }

        public string Dump()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(ID.ToString());
            builder.AppendLine(SourceID.ToString());
            builder.AppendLine(ParentID.ToString());
            builder.AppendLine(GroupID.ToString());
            // ARGB is stored as a signed int; opaque black, for example, writes -16777216.
            builder.AppendLine(ColorEdge.ToArgb().ToString());

            if (Properties != null)
            {
                builder.AppendLine(Properties.Name);
                builder.AppendLine(Properties.ShapeType.ToString());
                builder.AppendLine(Properties.ShapeParts.ToString());
                // Floats use the invariant culture so 1.5 is never written as 1,5, matching the
                // invariant parse in Load.
                builder.AppendLine((Properties.Location.X).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine((Properties.Location.Y).ToString(CultureInfo.InvariantCulture));
                builder.AppendLine((Properties.Location.Z).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine((Properties.Length).ToString(CultureInfo.InvariantCulture));
                builder.AppendLine((Properties.Width).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine((Properties.Height).ToString(CultureInfo.InvariantCulture));
                builder.AppendLine((Properties.Radius).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine((Properties.Alpha).ToString(CultureInfo.InvariantCulture));
                builder.AppendLine((Properties.Beta).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine((Properties.Gamma).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine((Properties.X1).ToString(CultureInfo.InvariantCulture));
                builder.AppendLine((Properties.X2).ToString(CultureInfo.InvariantCulture));

                builder.AppendLine(Properties.Division.ToString());
                builder.AppendLine(Properties.Visible.ToString());

                builder.AppendLine(Properties.IsSoilPart.ToString());

                builder.AppendLine(Properties.Color.ToArgb().ToString());
                builder.AppendLine(Properties.EdgeColor.ToArgb().ToString());

                builder.AppendLine(Properties.Stream);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Reads the layout written by Dump, by fixed index. A null string leaves the entity
        /// unchanged, and any malformed number, enum or bool throws from its Parse call.
        /// </summary>
        public void Load(string str)
        {
            if (str == null)
                return;
            // The split uses Environment.NewLine, the same separator AppendLine wrote.
            // StringSplitOptions.None keeps empty entries, so an empty Name stays at index 5 and
            // later indices do not shift.
            string[] elements = str.Split(new[] {Environment.NewLine}, StringSplitOptions.None);

            ID = int.Parse(elements[0]);
            SourceID = int.Parse(elements[1]);
            ParentID = int.Parse(elements[2]);
            GroupID = int.Parse(elements[3]);
            ColorEdge = Color.FromArgb(int.Parse(elements[4]));

            if (Properties != null)
            {
                // The property block is read only when the text has more than the five identity
                // lines and a parameter object exists to receive it.
                if (elements.Length > 5)
                {
                    Properties.Name = elements[5];
                    // Enum.Parse accepts the member names that ToString wrote in Dump.
                    Properties.ShapeType = (ShapeTypes)Enum.Parse(typeof(ShapeTypes), elements[6]);
                    Properties.ShapeParts = (ShapeParts)Enum.Parse(typeof(ShapeParts), elements[7]);
                    Properties.Location.X = float.Parse(elements[8], CultureInfo.InvariantCulture);
                    Properties.Location.Y = float.Parse(elements[9], CultureInfo.InvariantCulture);
                    Properties.Location.Z = float.Parse(elements[10], CultureInfo.InvariantCulture);
                    Properties.Length = float.Parse(elements[11], CultureInfo.InvariantCulture);
                    Properties.Width = float.Parse(elements[12], CultureInfo.InvariantCulture);
                    Properties.Height = float.Parse(elements[13], CultureInfo.InvariantCulture);
                    Properties.Radius = float.Parse(elements[14], CultureInfo.InvariantCulture);
                    Properties.Alpha = float.Parse(elements[15], CultureInfo.InvariantCulture);
                    Properties.Beta = float.Parse(elements[16], CultureInfo.InvariantCulture);
                    Properties.Gamma = float.Parse(elements[17], CultureInfo.InvariantCulture);
                    Properties.X1 = float.Parse(elements[18], CultureInfo.InvariantCulture);
                    Properties.X2 = float.Parse(elements[19], CultureInfo.InvariantCulture);
                    Properties.Division = (Division)Enum.Parse(typeof(Division), elements[20]);
                    // bool.Parse accepts the True/False text written by bool.ToString.
                    Properties.Visible = bool.Parse(elements[21]);
                    Properties.IsSoilPart = bool.Parse(elements[22]);
                    Properties.Color = Color.FromArgb(int.Parse(elements[23]));
                    Properties.EdgeColor = Color.FromArgb(int.Parse(elements[24]));
                    Properties.Stream = elements[25];
                }
            }
        }			

        /// <summary>
        /// The copy constructor supplies geometry and an empty parameter object. Identity, edge
        /// color and each parameter field are then copied one by one. When the source has no
        /// parameters, the clone ends with none either.
        /// </summary>
        public override object Clone()
        {
            XglShape clonedEntity = new XglShape(this);
            clonedEntity.ID = ID;
            clonedEntity.SourceID = SourceID;
            clonedEntity.ParentID = ParentID;
            clonedEntity.GroupID = GroupID;
            clonedEntity.ColorEdge = ColorEdge;

            if (Properties != null)
            {
                clonedEntity.Properties.Name = Properties.Name;
                clonedEntity.Properties.ShapeType = Properties.ShapeType;
                clonedEntity.Properties.ShapeParts = Properties.ShapeParts;
                clonedEntity.Properties.Location.X = Properties.Location.X;
                clonedEntity.Properties.Location.Y = Properties.Location.Y;
                clonedEntity.Properties.Location.Z = Properties.Location.Z;
                clonedEntity.Properties.Length = Properties.Length;
                clonedEntity.Properties.Width = Properties.Width;
                clonedEntity.Properties.Height = Properties.Height;
                clonedEntity.Properties.Radius = Properties.Radius;
                clonedEntity.Properties.Alpha = Properties.Alpha;
                clonedEntity.Properties.Beta = Properties.Beta;
                clonedEntity.Properties.Gamma = Properties.Gamma;
                clonedEntity.Properties.X1 = Properties.X1;
                clonedEntity.Properties.X2 = Properties.X2;
                clonedEntity.Properties.Division = Properties.Division;
                clonedEntity.Properties.Visible = Properties.Visible;
                clonedEntity.Properties.IsSoilPart = Properties.IsSoilPart;
                clonedEntity.Properties.Color = Properties.Color;
                clonedEntity.Properties.EdgeColor = Properties.EdgeColor;
                clonedEntity.Properties.Stream = Properties.Stream;
            } else
            {
                clonedEntity.Properties = null;
            }

            return clonedEntity;
        }

        /// <summary>
        /// Serialization goes through this surrogate, whose CopyDataFromObject captures Dump
        /// output.
        /// </summary>
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglShapeSurrogate(this);
        }

        public XglShapeInfos Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        public Color ColorEdge
        {
            get { return _colorEdge; }
            set { _colorEdge = value; }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Left empty so the base Brep draws no edges of its own. Edges appear only through the
        /// DrawEdges(data, color) overload below.
        /// </summary>
        protected override void DrawEdges(DrawParams data)
        {

        }

        /// <summary>
        /// When only edges are shown, the shader is set with lighting off and the previous lighting
        /// flag is put back afterwards. In every other case, including null data, the base shader
        /// is used unchanged.
        /// </summary>
        protected override void SetShader(DrawParams data)
        {
            if (data != null)
            {
                if (Properties.ShapeParts == ShapeParts.Edges)
                {
                    // Turns lights off, so color is not altered by lights / materials
                    var bkg = data.ShaderParams.Lighting;

                    data.ShaderParams.Lighting = false;

                    base.SetShader(data);

                    data.ShaderParams.Lighting = bkg;

                    return;
                }
            }

            base.SetShader(data);
        }

        protected override void DrawSelected(DrawParams data)
        {
            // Surfaces and edges are handled independently: Both draws the two, Surfaces only the
            // base faces, Edges only the custom wireframe.
            if (Properties.ShapeParts == ShapeParts.Both || Properties.ShapeParts == ShapeParts.Surfaces)
            {
                base.DrawSelected(data);
            }

            // Edge drawing needs data, because CustomInit and DrawEdges use its render context.
            if (data != null)
            {
                if (Properties.ShapeParts == ShapeParts.Both || Properties.ShapeParts == ShapeParts.Edges)
                {
                    CustomInit(data);
                    // Selected edges are drawn in gold instead of ColorEdge.
                    DrawEdges(data, Color.Gold);
                    Finish(data);
                }
            }
        }

        /// <summary>
        /// Same split as DrawSelected, but edges use ColorEdge.
        /// </summary>
        protected override void Draw(DrawParams data)
        {
            if (Properties.ShapeParts == ShapeParts.Both || Properties.ShapeParts == ShapeParts.Surfaces)
            {
                base.Draw(data);   
            }

            if (Properties.ShapeParts == ShapeParts.Both || Properties.ShapeParts == ShapeParts.Edges)
            {
                CustomInit(data);
                DrawEdges(data, ColorEdge);
                Finish(data);
            }
        }

        #endregion

        #region [ Helpers ]

        /// <summary>
        /// Pushes the rasterizer state before changing it, so Finish must follow to pop it. Fill
        /// mode with no face culling plus lighting off gives edges a flat, unshaded color.
        /// </summary>
        void CustomInit(DrawParams data)
        {
            data.RenderContext.PushRasterizerState();
            data.RenderContext.SetRasterizerState(rasterizerPolygonDrawingType.Fill, rasterizerCullFaceType.None);
            data.RenderContext.SetLighting(false);
        }

        /// <summary>
        /// Only edges whose curve is a Circle or a Line are drawn, and other curve types are
        /// skipped. The wire color is saved first and restored at the end so later drawing keeps
        /// its own color.
        /// </summary>
        void DrawEdges(DrawParams data, Color edgeColor)
        {
            // Backup wire color
            Color bkg = data.RenderContext.CurrentWireColor;

            // New wire color
            data.RenderContext.SetColorWireframe(edgeColor);

            // Draw edges
            for (int i = 0; i < Edges.Length; i++)
            {
                if (Edges[i].Curve is Circle)
                {
                    // Each circular edge is rebuilt as a new Circle from its center and radius and
                    // handed to DrawRenderContext with the model viewport.
                    DrawRenderContext.DrawEntity(new Circle(((Circle)Edges[i].Curve).Center, ((Circle)Edges[i].Curve).Radius), data.RenderContext, data.Viewport as ModelViewport, 0);
                } else if (Edges[i].Curve is Line)
                {
                    data.RenderContext.DrawLine(Edges[i].Curve.StartPoint, Edges[i].Curve.EndPoint);
                }
            }

            // Restore wire color
            data.RenderContext.SetColorWireframe(bkg);
        }

        /// <summary>
        /// Turns lighting back on and pops the state pushed by CustomInit.
        /// </summary>
        void Finish(DrawParams data)
        {
            bool tmp = data.RenderContext.SetLighting(true);
            data.RenderContext.PopRasterizerState();
        }

        #endregion

        #region [ Static Methods ]

        /// <summary>
        /// Builds a Brep for the requested type, then orients and places it. An unmatched type
        /// leaves brep null. Any exception while building is swallowed, and the method returns null
        /// when brep stays null.
        /// </summary>
        static XglShape Create(XglShapeInfos properties, int id)
        {
            XglShape shape = null;
            Brep brep = null;

            try
            {
                if (properties.ShapeType == ShapeTypes.Sphere)
                {
                    brep = CreateSphere(properties.Radius);
                }

                if (properties.ShapeType == ShapeTypes.Box)
                {
                    brep = CreateBox(properties.Length, properties.Width, properties.Height);
                }

                if (properties.ShapeType == ShapeTypes.Cylinder)
                {
                    brep = CreateCylinder(properties.Radius, properties.Height);
                }
                if (properties.ShapeType == ShapeTypes.Cone)
                {
                    brep = CreateCone(properties.Radius, properties.Height);
                }
                if (properties.ShapeType == ShapeTypes.TriangularPrism)
                {
                    // The triangle lies in the XZ plane, with its base from 0 to Length and apex
                    // at (X1, 0, Height), and is extruded Width along Y. Length 10, X1 4, Height 3
                    // and Width 2 give corners (0,0,0), (4,0,3) and (10,0,0), swept to y = 2.
                    brep = Region.CreatePolygon(new Point3D(0, 0, 0), new Point3D(properties.X1, 0, properties.Height), new Point3D(properties.Length, 0, 0)).ExtrudeAsBrep(0, properties.Width, 0);
                }

                // A box of the same size is cut by four planes, each through one base edge and an
                // apex centered over the base. Length 4, Width 2 and Height 3 put the apex at
                // (2,1,3), and the first plane passes through (0,0,0), (4,0,0) and (2,1,3).
                if (properties.ShapeType == ShapeTypes.Pyramid)
                {
                    Point3D[] points = new Point3D[]
                    {
                        new Point3D(0, 0, 0),
                        new Point3D(properties.Length, 0, 0),
                        new Point3D(properties.Length, properties.Width, 0),
                        new Point3D(0, properties.Width, 0),
                        new Point3D(0.5 * properties.Length, 0.5 * properties.Width, properties.Height)
                    };

                    brep = CreateBox(properties.Length, properties.Width, properties.Height);

                    Plane pla1 = new Plane(((Point2D)points[0]).Clone() as Point3D, ((Point2D)points[1]).Clone() as Point3D, ((Point2D)points[4]).Clone() as Point3D);
                    Plane pla2 = new Plane(((Point2D)points[1]).Clone() as Point3D, ((Point2D)points[2]).Clone() as Point3D, ((Point2D)points[4]).Clone() as Point3D);
                    Plane pla3 = new Plane(((Point2D)points[2]).Clone() as Point3D, ((Point2D)points[3]).Clone() as Point3D, ((Point2D)points[4]).Clone() as Point3D);
                    Plane pla4 = new Plane(((Point2D)points[3]).Clone() as Point3D, ((Point2D)points[0]).Clone() as Point3D, ((Point2D)points[4]).Clone() as Point3D);

                    booleanFailureType failure1 = brep.CutBy(pla1);
                    booleanFailureType failure2 = brep.CutBy(pla2);
                    booleanFailureType failure3 = brep.CutBy(pla3);
                    booleanFailureType failure4 = brep.CutBy(pla4);
                }
            }
            catch { }

            if (brep != null)
            {
                try
                {
                    // These axes track the shape's orientation, so each rotation turns about axes
                    // already moved by the earlier ones.
                    var axes = new Vector3D[]
                    {
                        Vector3D.AxisX, Vector3D.AxisY, Vector3D.AxisZ
                    };
                    // Angles arrive in degrees; 90 becomes π/2 radians. Rotation is about the
                    // origin, before translation, so the primitive turns about its own local
                    // origin.
                    var gammaRotation = (new Rotation(properties.Gamma*Math.PI/180, axes[2]));

                    shape = new XglShape(brep, properties, id)
                    {
                        ColorMethod = colorMethodType.byLayer,
                        Color = properties.Color,
                        ColorEdge = properties.EdgeColor,
                        Visible = properties.Visible,
                    };

                    // Gamma about Z comes first. With Gamma 90, the tracked X axis becomes world
                    // Y, so Alpha then turns about world Y.
                    shape.TransformBy(gammaRotation);

                    axes.ForEach(axis =>
                    {
                        axis.TransformBy(gammaRotation);
                    });

                    // Alpha turns about the X axis as moved by Gamma. Beta then turns about the Y
                    // axis as moved by both.
                    var alphaRotation = new Rotation(properties.Alpha*Math.PI/180, axes[0]);
                    shape.TransformBy(alphaRotation);
                    axes.ForEach(axis =>
                    {
                        axis.TransformBy(alphaRotation);
                    });
                    var betaRotation = new Rotation(properties.Beta*Math.PI/180, axes[1]);
                    shape.TransformBy(betaRotation);
                    axes.ForEach(axis =>
                    {
                        axis.TransformBy(betaRotation);
                    });

                    // Translation comes last, so Location is where the local origin ends up after
                    // rotating.
                    shape.Translate(properties.Location.X, properties.Location.Y, properties.Location.Z);
                }
                catch
                {
                    // Any failure during transformation discards the shape, so callers get null.
                    shape = null;
                }
            }

            return shape;
        }

        /// <summary>
        /// Keeps only XglShape entities of the draw box's model, in model order.
        /// </summary>
        public static List<XglShape> Shapes(XglDrawBox drawBox)
        {
            var entities = drawBox.CADFrame.Model.Entities;
            var allShapes = entities.Where(obj => obj is XglShape).ToList();

            List<XglShape> shapes = new List<XglShape>();

            foreach (var item in allShapes)
            {
                shapes.Add(item as XglShape);
            }

            return shapes;
        }

        /// <summary>
        /// Names are sorted with the default string comparer, and duplicates are kept.
        /// </summary>
        public static List<string> ShapeNames(XglDrawBox drawBox)
        {
            var names = new List<string>();
            foreach (var shape in Shapes(drawBox))
            {
                names.Add(shape.Properties.Name);
            }

            names.Sort();

            return names;
        }

        #endregion
    }

    /// <summary>
    /// Adds the Dump text to the Brep surrogate data, so the shape's identity and parameters
    /// survive serialization.
    /// </summary>
    public class XglShapeSurrogate : BrepSurrogate
    {
        public XglShapeSurrogate(XglShape shape)
            : base(shape)
        {
        }


        public string CustomDataDescription;

        /// <summary>
        /// The surrogate constructor gives the new shape empty parameters, and CopyDataToObject
        /// then fills them by assigning CustomDataDescription, which runs Load.
        /// </summary>
        protected override Entity ConvertToObject()
        {
            Entity entity = new XglShape(this);
            CopyDataToObject(entity);
            return entity;
        }


        /// <summary>
        /// The shape text is applied before the base copies its own data onto the entity.
        /// </summary>
        protected override void CopyDataToObject(Entity entity)
        {
            XglShape shape = entity as XglShape;
            if (shape != null)
            {
                shape.CustomDataDescription = CustomDataDescription;
            }

            base.CopyDataToObject(entity);
        }


        /// <summary>
        /// Reading CustomDataDescription runs Dump, so the stored text reflects the shape at
        /// conversion time.
        /// </summary>
        protected override void CopyDataFromObject(Entity entity)
        {
            XglShape shape = entity as XglShape;
            if (shape != null)
            {
                CustomDataDescription = shape.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);
        }
    }

}
