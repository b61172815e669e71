/*
 * Extends an Eyeshot mesh with four integer identifiers and an optional colour map that colours
 * the surface by one scalar value per vertex. Constructors take per-vertex colours, plain
 * geometry, or scalar values with a palette. The scalar path normalizes each value to a 0 to 1
 * texture coordinate and keeps the palette as the colour map. Compile builds a 1D texture from
 * that map, SetShader switches the shader to 1D texturing and saves its previous setting, and
 * Render binds the texture, draws, unbinds it and restores that setting. Dump and Load carry the
 * identifiers, transparency and colour map as text through the surrogate.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using devDept.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;


namespace XglCadLibrary.Entities
{
    /// <summary>
    /// Xgl Mesh
    /// </summary>
    public class XglMesh : Mesh, IXglEntity
    {
        #region FIELDS

        private int _ID;
        private int _SourceID;
        private int _ParentID;
        private int _GroupID;

        /// <summary>
        /// On by default. SetShader turns shader lighting on when this is true or when Transparency
        /// is non-zero.
        /// </summary>
        private bool _ShaderLigthing = true;
        private double _Transparency;
        /// <summary>
        /// Holds the shader's Texture1D setting saved in SetShader, so Render can put it back after
        /// drawing.
        /// </summary>
        private bool _Texture1D_Active;
        /// <summary>
        /// Set by the scalar-value constructors and by Load. It gates texture creation, texturing
        /// during drawing, texture disposal, whether Dump writes the colour map, and whether the
        /// Transparency setter picks white or black.
        /// </summary>
        private bool _HasColorMap;
        private Color[] _Colormap;
        private TextureBase _Texture1D;
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Xgl Mesh
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="triangles"></param>
        /// <param name="colors"></param>
        public XglMesh(List<Point3D> nodes, List<IndexTriangle> triangles, List<Color> colors, int id = 0) : base(Mesh.natureType.ShadedWithMaterial)
        {
            _ShaderLigthing = true;
            // Each vertex takes the colour at its node index, so colors needs at least as many
            // entries as nodes, or the indexing throws.
            Vertices = new PointRGB[nodes.Count];
            ID = id;
            for (int i = 0; i < nodes.Count; ++i)
                Vertices[i] = new PointRGB(nodes[i].X, nodes[i].Y, nodes[i].Z, colors[i].R, colors[i].G, colors[i].B);
            this.Triangles = triangles.ToArray();
            // With the ShadedWithMaterial nature, DrawEntity draws through
            // DrawMulticolorSmoothTriangles, using these per-vertex colours together with the
            // entity alpha.
            this.ColorMethod = colorMethodType.byEntity;
            this.Selectable = false;
        }

        /// <summary>
        /// Xgl Mesh
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="triangles"></param>
        /// <param name="id"></param>
        public XglMesh(List<Point3D> nodes, List<IndexTriangle> triangles, int id = 0) : base(Mesh.natureType.Plain)
        {
            _ShaderLigthing = true;
            ID = id;
            // Plain nature with bare points carries no colour map and no vertex colours, so
            // DrawEntity falls through to the base drawing.
            Vertices = new Point3D[nodes.Count];
            for (int i = 0; i < nodes.Count; ++i)
                Vertices[i] = new Point3D(nodes[i].X, nodes[i].Y, nodes[i].Z);
            this.Triangles = triangles.ToArray();
        }

        /// <summary>
        /// Xgl Mesh
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="triangles"></param>
        /// <param name="values"></param>
        /// <param name="palette"></param>
        /// <param name="id"></param>
        public XglMesh(List<Point3D> nodes, List<IndexTriangle> triangles, List<double> values, List<Color> palette, int id = 0)
            : base(Mesh.natureType.Shaded)
        {
            EntityMeshCreation(nodes, triangles, values, palette.ToArray(), id);
        }

        /// <summary>
        /// Xgl Mesh
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="triangles"></param>
        /// <param name="values"></param>
        /// <param name="palette"></param>
        /// <param name="id"></param>
        public XglMesh(List<Point3D> nodes, List<IndexTriangle> triangles, List<double> values, List<(Color, int)> palette, int id = 0)
        : base(Mesh.natureType.Shaded)
        {
            // Weights summing to exactly 10000 are expanded into a 10000-entry colour map; any
            // other sum uses the colours alone, one entry each. Example: (Red, 2500) and (Blue,
            // 7500) sum to 10000, so the map holds 2500 red entries followed by 7500 blue ones.
            if (palette.Sum(o => o.Item2) == 10000)
            {
                EntityMeshCreation(nodes, triangles, values, CreatePanColor(palette.ToArray()), id);
            }
            else // scalar color 
            {
                EntityMeshCreation(nodes, triangles, values, palette.Select(o => o.Item1).ToArray(), id);
            }
        }

        /// <summary>
        /// Xgl Mesh
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="scale"></param>
        /// <param name="id"></param>
        internal XglMesh(Mesh mesh, double scale = 1, int id = 0) : base(mesh, false)
        {
            ID = id;
            // The geometry comes from the given mesh, and the default scale of 1 leaves its size
            // unchanged.
            this.Scale(scale);
        }

        /// <summary>
        /// Xgl Mesh surrogate
        /// </summary>
        /// <param name="surrogate"></param>
        public XglMesh(XglMeshSurrogate surrogate) : base(surrogate)
        {

        }

        #endregion

        #region IXGLENTITY

        /// <summary>
        /// Set/get the id
        /// </summary>
        public int ID { get => _ID; set => _ID = value; }

        /// <summary>
        /// Set/get the sourceid
        /// </summary>
        public int SourceID { get => _SourceID; set => _SourceID = value; }

        /// <summary>
        /// Set/get the parentid
        /// </summary>
        public int ParentID { get => _ParentID; set => _ParentID = value; }

        /// <summary>
        /// Set/get the groupid
        /// </summary>
        public int GroupID { get => _GroupID; set => _GroupID = value; }

        /// <summary>
        /// Set/get the shader ligthing mode
        /// </summary>
        public bool ShaderLigthing { get => _ShaderLigthing; set => _ShaderLigthing = value; }

        /// <summary>
        /// Clone the entity
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new XglMesh(this);
        }

        /// <summary>
        /// Set/get the custom data
        /// </summary>
        public string CustomDataDescription
        {
            get { return Dump(); }
            set { Load(value); }
        }

        /// <summary>
        /// Dump this object to a string
        /// </summary>
        /// <returns></returns>
        public string Dump()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine(ID.ToString());
            str.AppendLine(SourceID.ToString());
            str.AppendLine(ParentID.ToString());
            str.AppendLine(GroupID.ToString());
            // Written with the invariant culture so Load parses the same decimal separator on any
            // machine.
            str.AppendLine(Transparency.ToString(CultureInfo.InvariantCulture));
            // bool.ToString writes True or False, which bool.Parse in Load accepts.
            str.AppendLine(_HasColorMap.ToString());
            if (_HasColorMap)
            {
                // The count comes before the ARGB values so Load knows how many lines to read; a
                // map from CreatePanColor writes 10000 colour lines.
                str.AppendLine(_Colormap.Count().ToString());
                foreach (Color color in _Colormap)
                    str.AppendLine(color.ToArgb().ToString());
            }
            return str.ToString();
        }

        public void Load(string str)
        {
            if (str == null)
                return;
            string[] obj = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            ID = int.Parse(obj[0]);
            SourceID = int.Parse(obj[1]);
            ParentID = int.Parse(obj[2]);
            GroupID = int.Parse(obj[3]);
            // The flag in element 5 is read before the transparency in element 4. The Transparency
            // setter recomputes the colour only when the parsed value differs from the current
            // one.
            _HasColorMap = bool.Parse(obj[5]);
            // Setting Transparency here also resets the entity colour, using the flag just read.
            Transparency = double.Parse(obj[4], CultureInfo.InvariantCulture);
            if (_HasColorMap)
            {
                // Element 6 holds the count and elements 7 onward the ARGB values; with a count of
                // 2 the colours are elements 7 and 8. Fewer elements than the count makes the
                // indexing throw.
                int count = int.Parse(obj[6]);
                _Colormap = new Color[count];
                for (int i = 0; i < count; i++)
                    _Colormap[i] = Color.FromArgb(int.Parse(obj[7 + i]));
            }
        }

        /// <summary>
        /// Convert to surrogate
        /// </summary>
        /// <returns></returns>
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglMeshSurrogate(this);
        }

        #endregion

        #region FUNCTIONS

        /// <summary>
        /// Shared by both scalar-value constructors. values needs one entry per node because
        /// TextureCoords is filled by vertex index, and an empty values list makes Max throw.
        /// </summary>
        private void EntityMeshCreation(List<Point3D> nodes, List<IndexTriangle> triangles, List<double> values, Color[] palette, int id)
        {
            ID = id;
            _HasColorMap = true;

            Vertices = nodes.ToArray();
            Triangles = new RichTriangle[triangles.Count];
            for (int i = 0; i < Triangles.Length; i++)
            {
                // The last three arguments repeat the vertex indices, so each corner uses the same
                // index in both sets.
                Triangles[i] = new RichTriangle(triangles[i].V1, triangles[i].V2, triangles[i].V3, triangles[i].V1, triangles[i].V2, triangles[i].V3);
            }

            _Colormap = palette;

            // min and max map each value onto a u coordinate from 0 to 1. For example, values 2, 4
            // and 6 give u of 0, 0.5 and 1, which are the start, middle and end of the colour map.
            double max = values.Max();
            double min = values.Min();

            TextureCoords = new PointF[Vertices.Length];
            // A range of 1e-10 or less would mean dividing by almost zero, so every vertex gets u
            // = 0 instead.
            if (max - min > 1e-10)
                for (int i = 0; i < Vertices.Length; i++)
                    base.TextureCoords[i] = new PointF((float)((values[i] - min) / (max - min)), 0.0f);
            else
                for (int i = 0; i < Vertices.Length; i++)
                    base.TextureCoords[i] = new PointF(0.0f, 0.0f);

            // White with byEntity colouring; the Transparency setter also keeps white whenever a
            // colour map is present.
            base.Color = Color.White;
            base.ColorMethod = colorMethodType.byEntity;

            base.Selectable = false;

            base.EdgeStyle = Mesh.edgeStyleType.HiddenInvisible;
        }               

        #region PROPERTIES

        public double Transparency
        {
            get { return _Transparency; }
            set
            {
                if (_Transparency != value)
                {
                    // Values above 1 and values below 0 both become 0. The comparison above skips
                    // this whole block when the value is unchanged.
                    _Transparency = value > 1.0 ? 0.0 : (value < 0.0 ? 0.0 : value);

                    // Alpha is (1 - transparency) * 255 cast to byte, so 0.25 gives 191.25, which
                    // becomes 191. The base colour is white with a colour map and black without
                    // one.
                    this.Color = Color.FromArgb((byte)((1.0 - _Transparency) * 255.0), _HasColorMap ? Color.White : Color.Black);
                }
            }
        }

        #endregion

        #region DrawEntity

        protected override void DrawEntity(RenderContextBase context, object myParams)
        {
            // Both multicolour draw calls take the entity alpha; every other mesh nature is drawn
            // by the base class.
            byte a = this.Color.A;
            switch (base.MeshNature)
            {
                case Mesh.natureType.MulticolorPlain:
                    context.DrawMulticolorPlainTriangles(base.Triangles, Vertices, base.Normals, a);
                    break;

                case Mesh.natureType.ShadedWithMaterial:
                    context.DrawMulticolorSmoothTriangles(base.Triangles, Vertices, base.Normals, a);
                    break;
                default:
                    base.DrawEntity(context, myParams);
                    break;
            }
        }

        #endregion

        private Color[] CreatePanColor(params (Color, int)[] palette)
        {
            // The constructor checks the same sum before calling. A total of 10000 is the full
            // map, so each weight unit is one entry.
            if (palette.Sum(o => o.Item2) != 10000)
                throw new Exception("!= 100 %");

            Color[] colorarray = new Color[10000];

            double count = 0;
            foreach (var itempalette in palette)
            {
                var percent = itempalette.Item2;
                var color = itempalette.Item1;
                // Each colour fills a run as long as its weight, starting where the previous run
                // ended. With non-negative weights, count reaches 10000 and every entry is set.
                for (double i = count; i < count + percent; i++)
                {
                    colorarray[(int)i] = color;
                }
                count += percent;
            }

            return colorarray;
        }

        #region RENDERING

        #region DX9

        /// <summary>
        /// Create texture 1D
        /// </summary>
        /// <param name="context"></param>
        private void CreateTextures(RenderContextBase context)
        {
            if (_Colormap != null)
            {
                // The previous texture is disposed first, so each Compile replaces it instead of
                // leaving the old one undisposed.
                if (_Texture1D != null)
                    _Texture1D.Dispose();
                // The colour map becomes a 1D texture, and the u coordinates from
                // EntityMeshCreation index into it.
                _Texture1D = context.CreateTexture1D(_Colormap, textureFilteringFunctionType.None, textureFilteringFunctionType.None, true, false);
            }
        }

        public override void Dispose()
        {
            // Compile only creates a texture for a colour-mapped mesh, so only that case has one
            // to dispose.
            if (_HasColorMap)
            {
                if (_Texture1D != null)
                    _Texture1D.Dispose();
            }            

            base.Dispose();
        }

        #endregion

        public override void Compile(CompileParams data)
        {
            if (_HasColorMap)
            {
                // Built from the current colour map, so a map restored by Load takes effect at the
                // next Compile.
                CreateTextures(data.RenderContext);
            }            

            base.Compile(data);
        }

        protected override void SetShader(DrawParams data)
        {
            if (_HasColorMap)
                if (data.ShaderParams != null)
                    if (!data.Selected)
                    {
                        // Saved so that Render can restore the shader's own setting once this mesh
                        // has been drawn.
                        _Texture1D_Active = data.ShaderParams.Texture1D;

                        data.ShaderParams.Texture1D = true;

                        // Lighting stays on for transparent meshes even when ShaderLigthing is
                        // false.
                        data.ShaderParams.Lighting = this.ShaderLigthing || this.Transparency != 0.0;
                    }

            base.SetShader(data);
        }

        /// <summary>
        /// Render the entity
        /// </summary>
        /// <param name="data"></param>
        protected override void Render(RenderParams data)
        {
            if (_HasColorMap)
                if (data.ShaderParams != null)
                    if (!data.Selected)
                    {
                        // Binds the colour map texture for the base render. Selected drawing skips
                        // both this and the shader switch in SetShader.
                        bool b = data.RenderContext.SetTexture(this._Texture1D);
                    }

            base.Render(data);

            // Uses the same three conditions as the binding above, so the texture is closed and
            // the flag restored only when they were set.
            if (_HasColorMap)
                if (data.ShaderParams != null)
                    if (!data.Selected)
                    {
                        // Unset texture by rendering context
                        data.RenderContext.CloseTexture(false);

                        // Restore shader texture 
                        data.ShaderParams.Texture1D = this._Texture1D_Active;
                    }
        }

        #endregion

        #endregion
    }
}
