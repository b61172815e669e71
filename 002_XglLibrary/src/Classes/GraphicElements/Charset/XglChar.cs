/*
 * Holds one glyph: its Symbol, its Width, a two-dimensional float Map and the OpenGL primitive
 * Mode used to draw it, which is GL_LINE_STRIP unless set otherwise.
 */
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.GraphicElements.Charset
{
    public class XglChar
    {
        public char Symbol { get; set; } = new();
        public float Width { get; set; } = new();

        public float[,] Map { get; set; }

        public GLMode Mode { get; set; } = GLMode.GL_LINE_STRIP;
    }
}
