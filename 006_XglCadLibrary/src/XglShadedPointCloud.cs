using System.Collections.Generic;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;

namespace XglCadLibrary
{
    /// <summary>
    /// Classe per la gestione delle nuvole di punti
    /// </summary>
    public class  XglShadedPointCloud:PointCloud
    {
        private bool _lighting;
        private Vector3D[] _normals;
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="points">punti della nuvole</param>
        /// <param name="normals">normali ai punti</param>
        /// <param name="lineWeight">spessore</param>
        public XglShadedPointCloud(IList<Point3D> points, Vector3D[] normals = null, bool lighton=true,float lineWeight=10) : base(points)
        {
            if (normals == null)
            {
                // With no normals given, every point faces +Z, one normal per point.
                normals = new Vector3D[points.Count];
                for (int i = 0; i < points.Count; i++)
                    normals[i] = Vector3D.AxisZ;
            }
            Lighting = lighton;
            Normals = normals;
            ColorMethod = colorMethodType.byEntity;
            LineWeightMethod = colorMethodType.byLayer;
            LineWeight = lineWeight;
        }
        /// <summary>
        /// accesso alle normali ai punti
        /// </summary>
        public Vector3D[] Normals
        {
            get { return _normals; }
            set { _normals = value; }
        }
        /// <summary>
        /// accesso alla proprietà _lighting
        /// </summary>
        bool Lighting
        {
            get { return _lighting; }
            set { _lighting = value; }
        }
        /// <summary>
        /// override della funzione SetShader della classe padre
        /// </summary>
        protected override void SetShader(DrawParams data)
        {
            // The lighting flag is pushed into the shader params on every draw, so a change to
            // Lighting takes effect on the next frame.
            data.ShaderParams.Lighting = Lighting;
            DrawingStyle = drawingStyleType.RoundNormalzed;
            base.SetShader(data);
        }
        /// <summary>
        /// override della funzione per inserire le normali nel disegno
        /// </summary>
        protected override void DrawEntity(RenderContextBase context, object myParams)
        {
            // The points are drawn with their normals so that lit shading varies per point.
            context.DrawPointsWithNormalsIndeterminate(Vertices, Normals, 0, Vertices.Length);
        }
        /// <summary>
        /// override per la gestione degli elementi selezionati
        /// </summary>
        protected override void DrawSelected(DrawParams data)
        {
            // The diffuse colour is set from the current wire colour before the base draw, so
            // points are shaded in the entity's wire colour.
            data.RenderContext.SetColorDiffuse(data.RenderContext.CurrentWireColor, data.RenderContext.CurrentWireColor, false);
            base.DrawSelected(data);
        }
        /// <summary>
        /// override della funzione di disegno
        /// </summary>
        protected override void Draw(DrawParams data)
        {
            data.RenderContext.SetColorDiffuse(data.RenderContext.CurrentWireColor, data.RenderContext.CurrentWireColor, false);
            base.Draw(data);
        }
        /// <summary>
        /// override funzione clono
        /// </summary>
        public override object Clone()
        {
            // The clone receives the same Normals array reference, so the copy and the original
            // share their normals. Lighting and LineWeight are carried over explicitly.
            return new XglShadedPointCloud(base.Vertices, Normals, Lighting,this.LineWeight)
            {
                ColorMethod = this.ColorMethod,
                LayerName = this.LayerName,
                Color = this.Color
            };
        }

    }
}
