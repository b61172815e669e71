// Stand-in for devDept Eyeshot (devDept.Graphics): the render context is plain; every drawing call is a no-op.
using System;
using System.Collections.Generic;
using System.Drawing;
using devDept.Geometry;

namespace devDept.Graphics
{
    public enum depthStencilStateType { Default, None, DepthTestOff, DepthTestAlways, DepthTestLessEqual, DepthTestEqual }
    public enum blendStateType { NoBlend, Blend, MultiplicativeBlend, SumWhitAlpha }
    public enum rasterizerStateType { CCW_PolygonFill_CullFaceBack_PolygonOffset_1_1, FillFront, FillBack, FillFrontAndBack }
    public enum shaderType { NoLights, Flat, Standard, DoubleSizedTexturedLuminanceWithDepthCueWithClippingPlanes }
    public enum textureFilteringFunctionType { None, Linear, Mipmap }
    public enum rasterizerPolygonDrawingType { Point, Line, Fill }
    public enum rasterizerCullFaceType { None, Front, Back }

    public abstract class TextureBase : IDisposable
    {
        /// <summary>
        /// Dispose releases nothing in this stub, whereas an Eyeshot texture frees the graphics
        /// resource it holds when it is disposed.
        /// </summary>
        public void Dispose() { }
    }

    internal sealed class Texture : TextureBase { }

    /// <summary>A render context: keeps the colours and states set on it; drawing calls do nothing.</summary>
    public class RenderContextBase
    {
        depthStencilStateType depth; blendStateType blend; rasterizerStateType raster;
        readonly Stack<(rasterizerPolygonDrawingType, rasterizerCullFaceType)> rasterStack = new Stack<(rasterizerPolygonDrawingType, rasterizerCullFaceType)>();
        rasterizerPolygonDrawingType polygonMode = rasterizerPolygonDrawingType.Fill; rasterizerCullFaceType cullMode;
        bool lighting = true;

        public Color CurrentWireColor { get; private set; } = Color.Black;
        public Color CurrentDiffuseColor { get; private set; } = Color.Gray;

        public void SetColorWireframe(Color color, bool useAlpha = false) { CurrentWireColor = color; }
        /// <summary>
        /// Only the front colour is kept and useAlpha is ignored in this stub, whereas Eyeshot
        /// applies separate front and back diffuse colours when drawing.
        /// </summary>
        public void SetColorDiffuse(Color front, Color back, bool useAlpha = false) { CurrentDiffuseColor = front; }
        public depthStencilStateType SetState(depthStencilStateType state, bool force = false) { var old = depth; depth = state; return old; }
        public blendStateType SetState(blendStateType state, bool force = false) { var old = blend; blend = state; return old; }
        public rasterizerStateType SetState(rasterizerStateType state, bool force = false) { var old = raster; raster = state; return old; }
        public void SetRasterizerState(rasterizerPolygonDrawingType polygon, rasterizerCullFaceType cull) { polygonMode = polygon; cullMode = cull; }
        public void PushRasterizerState() { rasterStack.Push((polygonMode, cullMode)); }
        public void PopRasterizerState() { if (rasterStack.Count > 0) (polygonMode, cullMode) = rasterStack.Pop(); }
        /// <summary>Sets lighting; returns the previous setting.</summary>
        public bool SetLighting(bool on) { var old = lighting; lighting = on; return old; }
        public void EnableXOR(bool enable) { }
        public void EnableLineStipple(bool enable) { }
        public void SetLineStipple(int factor, short pattern, object camera) { }
        public void SetLineStipple(int factor, ushort pattern, object camera) { }
        shaderType shaderNow; readonly Stack<shaderType> shaderStack = new Stack<shaderType>();
        /// <summary>Sets the shader; returns whether it changed.</summary>
        public bool SetShader(shaderType shader, object parameters = null, bool force = false) { var changed = force || shader != shaderNow; shaderNow = shader; return changed; }
        public void MakeCurrent() { }
        public void PushShader() { shaderStack.Push(shaderNow); }
        public void PopShader() { if (shaderStack.Count > 0) shaderNow = shaderStack.Pop(); }
        float lineSize = 1;
        /// <summary>Sets the line width; returns the previous one.</summary>
        public float SetLineSize(float size, bool force = false, bool scale = false) { var old = lineSize; lineSize = size; return old; }
        public void ClearDynamicBuffers() { }
        /// <summary>
        /// Any non-null texture counts as set here, yet nothing is bound, unlike Eyeshot, which
        /// binds the texture for the drawing calls that follow.
        /// </summary>
        public bool SetTexture(TextureBase texture) { return texture != null; }
        public void CloseTexture(bool force) { }
        public TextureBase CreateTexture1D(object colors, textureFilteringFunctionType min, textureFilteringFunctionType mag, bool repeat, bool mipmap) { return new Texture(); }
        public TextureBase CreateTexture2D(object image, textureFilteringFunctionType min, textureFilteringFunctionType mag, bool repeat, bool mipmap, bool a = false, bool b = false) { return new Texture(); }

        public void DrawLine(Point3D p1, Point3D p2) { }
        public void DrawLine(Point2D p1, Point2D p2) { }
        public void DrawLine(Point p1, Point p2) { }
        public void DrawLine(PointF p1, PointF p2) { }
        public void DrawLines(Point3D[] points) { }
        public void DrawLines(IList<Point3D> points) { }
        public void DrawLineLoop(Point3D[] points) { }
        public void DrawLineStrip(Point3D[] points) { }
        public void DrawQuad(RectangleF rect) { }
        public void DrawQuad(Rectangle rect) { }
        public void DrawPoints(Point3D[] points) { }
        public void DrawPointsWithNormalsIndeterminate(Point3D[] points, object normals, int start, int count) { }
        public void DrawMulticolorPlainTriangles(object triangles, Point3D[] vertices, object normals, object colors) { }
        public void DrawMulticolorSmoothTriangles(object triangles, Point3D[] vertices, object normals, object colors) { }
        public void DrawRichPlainQuads(params object[] args) { }
        public void DrawTriangles(params object[] args) { }
    }
}

namespace devDept.Graphics.Rendering
{
    public class Shader
    {
    }
}
